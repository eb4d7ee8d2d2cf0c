/*
 * Fills a Telerik command bar and its strip element for the given workspace type.
 */
using System.ComponentModel.Composition;
using prironor.Enum;
using Telerik.WinControls.UI;

namespace prironor.Shared.Interfaces.Services
{
    public interface ICommandBarService
    {
        void SetupCommandBar(WorkspaceTypeEnum workspaceType, RadCommandBar commandBar, CommandBarStripElement strip);
    }
}
