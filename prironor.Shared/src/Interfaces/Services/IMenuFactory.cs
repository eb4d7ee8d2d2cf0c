using System.Collections.Generic;
using prironor.Enum;
using prironor.Shared.Interfaces.Controls;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Factory to create and provide menu items to other parts of the application
    /// </summary>
    public interface IMenuFactory
    {
        /// <summary>
        /// Menu dropdown from the tab for Add, Edit, Delete, Merge, Export and Exit actions on a list maint
        /// </summary>
        List<IMtMenuItemBase> GetWorkspaceRecordTabMenuItems(WorkspaceTypeEnum workspaceType);
    }
}
