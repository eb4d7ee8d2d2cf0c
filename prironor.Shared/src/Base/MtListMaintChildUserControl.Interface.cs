using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using System.Windows.Forms;

namespace prironor.Shared.Base
{
    /// <summary>
    /// Adapters and Facades that will let us access of the UI form the ViewModel.
    /// 
    /// 
    /// This uses the Skeleton Pattern which uses the Facade Pattern and Adpater Pattern to allow full access from
    /// a base class or interface to the derived class.
    /// 
    /// It this way we are able to call and use the derived classes without knowing about their type.
    /// 
    ///  
    /// </summary>
    public partial class MtListMaintChildUserControl : IMtUserControl, IMtViewModelParent
    {
        #region IMtUserControl overrides
        /// <summary>
        /// Each explicit member forwards to the inherited control member, so callers holding only
        /// the interface act on the real control.
        /// </summary>
        string IMtUserControl.Name { get => Name; set => Name = value; }

        void IMtUserControl.Show()
        {
            Show();
        }

        void IMtUserControl.Hide()
        {
            Hide();
        }

        System.Drawing.Point IMtUserControl.Location 
        {
            get => base.Location;
            set => base.Location = value;
        }

        Padding IMtUserControl.Margin 
        {
            get => base.Margin; 
            set => base.Margin = value; 
        }

        void IMtUserControl.SuspendLayout()
        {
            SuspendLayout();
        }

        void IMtUserControl.ResumeLayout()
        {
            ResumeLayout();
        }

        /// <summary>
        /// Passing false resumes layout without forcing an immediate layout pass.
        /// </summary>
        void IMtUserControl.ResumeLayout(bool performLayout)
        {
            ResumeLayout(performLayout);
        }
        #endregion

        #region IMtViewModelParent Methods
        /// <summary>
        /// Lets the view model reach the hosting form without knowing this control's type; FindForm
        /// returns null while the control is not yet placed on a form.
        /// </summary>
        Form IMtViewModelParent.FindForm()
        {
            return FindForm();
        }
        #endregion
    }
}
