namespace prironor.Client.Common.UserControls.Frame
{
    using prironor.Client.Common.ViewModels.Frame;
    using prironor.Mef;
    using prironor.Shared.DTOs.Settings;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.Services;
    using prironor.Shared.Interfaces.ViewModels;
    using prironor.Shared.Results;
    using prironor.Shared.Services;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// LockedRecordsUserControl
    /// </summary>
    public partial class LockedRecordsUserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LockedRecordsUserControl"/> class.
        /// </summary>
        public LockedRecordsUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();
        }

        #region Private Properties

        /// <summary>
        /// Gets or sets the Source ViewModel
        /// </summary>
        private LockedRecordsViewModel SourceVm { get; set; }

        #endregion

        #region MtUserControlBase Override Methods

        /// <summary>
        /// Required developer override to manually create columns.
        /// </summary>
        /// <param name="args">Parameters sent in when the control was created</param>
        /// <returns>IResult</returns>
        protected override IResult InitializeStart(object[] args)
        {
            // setup the grid
            this.gvMain.MultiSelect = false;
            // The designer turns AutoGenerateColumns off, so these columns built from
            // RecordLockDto are the only ones the grid shows. With MultiSelect off, at most one
            // lock is selected at a time.
            this.gvMain.CreateColumns<RecordLockDto>();

            // instantiate ViewModel
            ISecurityService securityService = MefService.GetExportedValue<ISecurityService>();
            this.SourceVm = new LockedRecordsViewModel(VmSvcPkg, securityService);

            // initialize the viewmodel
            IResult result = this.SourceVm.Initialize(this);

            // setup buttons based on methodology
            this.SetupButtons();

            // Buttons are set up even when view model initialization fails, and that result is
            // passed back unchanged.
            return result;
        }

        /// <summary>
        /// Required developer override.  Setup all Data Bindings in this method.
        /// </summary>
        /// <returns>IResult</returns>
        protected override IResult InitializeDataBindings()
        {
            // setup the binding between the grid and viewmodel (ex: lblDescription, "Text", SourceVm, () => SourceVm.Description)
            BindingService.Set(
                this.gvMain,
                "DataSource",
                this.SourceVm,
                () => this.SourceVm.RecordLockList,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            // selection
            this.gvMain.SelectionChanged += (s, e) => { this.SourceVm.ListSelectionChanged(this.gvMain.SelectedRows); };

            // button binding
            BindingService.SetOneWay(this.btnUnlock, "Enabled", this.SourceVm, () => this.SourceVm.IsUnlockEnabled);

            return new Ok();
        }

        /// <summary>
        /// Developer overridden SaveChanges method.
        /// <returns>bool</returns>
        /// </summary>
        public override bool SaveChanges()
        {
            // Nothing is held here for saving, because the unlock button releases a lock directly.
            // So save always reports success.
            return true;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Set all the button attributes and events
        /// </summary>
        private void SetupButtons()
        {
            // unlock button
            this.btnUnlock.Image = Resources.Images.ButtonUnlock24;
            // The image and tooltip set here replace the designer's placeholder image and empty
            // tooltip.
            this.btnUnlock.ToolTipText = "Unlock the selected record to make it available again. Be sure the record is not in use before removing a lock.";
            // The handler is attached to ClickSecure. The keyword below replaces the designer's
            // SecurityKey.None with DO_UNLOCK_RECORDS, so releasing a lock is tied to that key.
            this.btnUnlock.ClickSecure += (s, e) => { this.SourceVm.UnlockRecord(); };
            this.btnUnlock.SecurityKeyword = prironor.Enum.SecurityKey.DO_UNLOCK_RECORDS;
        }

        #endregion
    }
}
