/*
 * Explicitly implements the shell view interfaces by forwarding Close and FindForm to the form's
 * own Form methods of the same name.
 */
using System.Windows.Forms;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.ServerUtility.Views {
    public partial class ServerUtilityView : IMtView, IMtViewModelParent {
        #region IMtView Members

        void IMtView.Close() => Close();

        #endregion

        #region Implementation of IMtViewModelParent

        Form IMtViewModelParent.FindForm() => FindForm();

        #endregion
    }
}
