/*
 * A workspace window tied to a ribbon, with a settable location and size, a name, and Show and
 * Activate calls. SetWorkspaceInfo supplies the workspace type and message token.
 */
using System.ComponentModel.Composition;
using System.Drawing;
using prironor.Enum;
using Telerik.WinControls.UI;

namespace prironor.Shared.Interfaces.Controls
{
    public interface IWorkspace
    {
        RibbonNameEnum WorkspaceRibbon { get; }
        Point Location { get; set; }
        Size Size { get; set; }
        string Name { get; }
        void SetWorkspaceInfo(WorkspaceTypeEnum workspaceType, MessageToken messageToken);
        void Show();
        void Activate();
    }
}
