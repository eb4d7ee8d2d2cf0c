/*
 * Routes saving, cancelling and the debug property view of a list-maintenance child control to the
 * view model that the derived control returns from GetSourceViewModel. The base version of that
 * method throws, so all three paths need a derived override.
 */
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Shared.Base
{
    public partial class MtListMaintChildUserControl : MtUserControlBase, IListMaintChildUserControl
    {
        public MtListMaintChildUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The debug dto is the view model's active record.
        /// </summary>
        protected override IDto GetDebugPropertyDto()
        {
            var vm = GetSourceViewModel();
            return vm.GetActiveRecord();
        }

        public override bool SaveChanges()
        {
            // ValidateChildren runs the child controls' validation; if it fails, false is returned
            // before the view model is asked to save.
            if (!ValidateChildren())
                return false;

            var vm = GetSourceViewModel();
            return vm.SaveChanges();
        }

        public override void CancelChanges()
        {
            var vm = GetSourceViewModel();
            // Cancel is skipped unless the view model is in edit mode.
            if (!vm.IsEditMode)
                return;

            vm.CancelChanges();
        }

        /// <summary>
        /// Each derived control returns the view model it edits through.
        /// </summary>
        public virtual IListMaintChildViewModelBase GetSourceViewModel()
        {
            throw new System.NotImplementedException(GetType().Name + " must override GetSourceViewModel.");
        }

        /// <summary>
        /// Called by derived controls that subscribe it to the view model's OnRecordToEditChanged
        /// event; the base does nothing.
        /// </summary>
        protected virtual void SourceVm_OnRecordToEditChanged(object sender, System.EventArgs e)
        {
        }

        #region IUserControl methods
        /// <summary>
        /// Passes the interface's Size straight through to the control's own Size.
        /// </summary>
        System.Drawing.Size IListMaintChildUserControl.Size
        {
            get => base.Size;
            set => base.Size = value;
        }
        #endregion

    }
}
