using System;
using System.Windows.Forms;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;

namespace prironor.Shared.Interfaces.ViewModels
{
    /// <summary>
    /// Interface required for the ListMaint Controls:
    /// The ListParent UI must be the type of IListMaintParentUserControl
    /// The ListChild UI must be the type of IListMaintChildUserControl or can use the InternalListChildFormControl base class.
    /// </summary>
    public interface IMtViewModelParent
    {
        /// <summary>
        /// Validates child controls recursively
        /// </summary>
        /// <returns>Returns false if any of the child controls fail validation</returns>
        bool ValidateChildren();

        /// <summary>
        /// Method used to access UI thread in order to access elements such as BindingList<>.
        /// </summary>
        /// <param name="action"></param>
        void ChangeUiThread(Action action);

        /// <summary>
        /// Used to force a refresh of the form data / grid
        /// </summary>
        void Refresh();
        /// <summary>
        /// Returns the form that hosts the control, as on a Windows Forms Control.
        /// </summary>
        Form FindForm();
    }
}
