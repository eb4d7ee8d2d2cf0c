using System.ComponentModel.Composition;
using System.Windows.Forms;
using Container = System.ComponentModel.Container;
using IContainer = System.ComponentModel.IContainer;
using IResult = prironor.Shared.Interfaces.Exceptions.IResult;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// Non-shared MEF export: each import creates a new control with its own interest-status view
    /// model.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class StatusInterestParentUserControl : MtListMaintParentUserControl
    {
        #region Variables
        private IContainer components = null;
        #endregion

        #region Properties
        /// <summary>
        /// The primary ViewModel that we will bind the UI to.
        /// </summary>
        private IListMaintParentViewModel<StatusInterestListDto> SourceVm { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default Visual Studio Designer constructor
        /// </summary>
        public StatusInterestParentUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }
        #endregion

        #region Overrides
        protected override IResult InitializeStart(object[] args)
        {
            // Init ViewModel
            SourceVm = new StatusInterestParentViewModel(VmSvcPkg);

            // If the view model reports an error during initialization, the method stops here,
            // before binding, button setup or sorting.
            IResult r = SourceVm.Initialize(this);
            if (r.IsError) return r;

            // Binding must come after a successful Initialize so the grid attaches to a view model
            // that is ready.
            SetSourceViewModel(SourceVm);
            // The button bar is set up only after the view model is bound.
            SetupButtons();
            // Sorting is applied last, once the grid holds interest-status list items.
            gvList.SetSort<StatusInterestListDto>();
            // Returns the Initialize result unchanged when it is not an error.
            return r;           
        }

        #endregion
        #region Methods
        /// <summary>
        /// Initialize the button bar on the UI for add,edit & delete actions
        /// </summary>
        private void SetupButtons()
        {
            // Add, edit and delete each check their own interest-status security key; copy is
            // always disabled.
            ListMaintButtonBarSettingsDto buttonSettings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = false,
                AddSecurityKeyword = SecurityKey.StatusInterestAdd,
                EditSecurityKeyword = SecurityKey.StatusInterestEdit,
                DeleteSecurityKeyword = SecurityKey.StatusInterestDelete,
            };

            SetVisibleButtons(buttonSettings);
        }
        #endregion

        #region Dispose logic
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; the base class still
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.None;
        }
        #endregion
        #endregion
    }
}
