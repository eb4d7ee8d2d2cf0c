/*
 * A menu item that also carries a settable workspace type.
 */
using prironor.Enum;

namespace prironor.Shared.Interfaces.Controls
{
    public interface IWorkspaceButtonInfo : IMtMenuItemBase
    {
        WorkspaceTypeEnum WorkspaceType { get; set; }
    }
}
