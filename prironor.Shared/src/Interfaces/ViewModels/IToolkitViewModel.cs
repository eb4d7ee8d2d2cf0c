/*
 * View model for a single toolkit tool, identified by ToolkitToolType. It browses for a file, runs
 * or resets the tool, and exposes the outcome as message, image and visibility, with SetResult
 * taking a success flag and text.
 */
using System.Drawing;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Interfaces.ViewModels
{
    public interface IToolkitViewModel
    {
        string ResultMessage { get; set; }
        Image ResultImage { get; set; }
        ToolkitToolType ToolType { get; }
        bool IsResultsVisible { get; set; }

        void SetResult(bool isSuccessful, string resultText);
        void ClearResults();
        void ResetTool();
        void RunTool();
        void BrowseForFile();
        IResult Initialize(IMtViewModelParent parent);
    }
}
