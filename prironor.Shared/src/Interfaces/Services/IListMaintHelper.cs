using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using System.Windows.Forms;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Helper for list maintenance screens that pairs a parent grid control with its child edit
    /// control.
    /// </summary>
    public interface IListMaintHelper
    {
        /// <summary>
        /// Links the parent grid double-click event that launches the child in edit mode to the child
        /// control's multiselect close and abandon changes actions
        /// </summary>
        IResult LinkParentAndChild<T>(IListMaintParentUserControl parent, IListMaintChildUserControl child, bool refreshRow = true) where T : class, IDto;
    }
}
