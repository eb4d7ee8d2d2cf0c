using System.ComponentModel.Composition;
using System.Windows.Forms;
using Container = System.ComponentModel.Container;
using IContainer = System.ComponentModel.IContainer;
using IResult = prironor.Shared.Interfaces.Exceptions.IResult;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// Exported to MEF as a non-shared part, so every import receives its own control instance and
    /// view model instead of sharing one list between open screens.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class StatusAutoPostParentUserControl : MtListMaintParentUserControl
    {
        #region Variables
        private IContainer components = null;
        #endregion

        #region Properties
        /// <summary>
        /// The primary ViewModel that we will bind the UI to.
        /// </summary>
        private IListMaintParentViewModel<StatusAutoPostListDto> SourceVm { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default Visual Studio Designer constructor
        /// </summary>
        public StatusAutoPostParentUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }
        #endregion

        #region Overrides
        protected override IResult InitializeStart(object[] args)
        {
            // Init ViewModel
            SourceVm = new StatusAutoPostParentViewModel(VmSvcPkg);

            // The view model is initialized before it is bound; if initialization reports an
            // error, the method returns at once and the control is left without a source view
            // model, buttons or sort.
            IResult r = SourceVm.Initialize(this);
            if (r.IsError) return r;

            // Binding must follow a successful Initialize so the list is attached to a view model
            // that has already loaded its state.
            SetSourceViewModel(SourceVm);
            // Buttons are configured after the view model is bound, so the button bar is set up
            // against the live source.
            SetupButtons();
            // Sorting is applied last, once the grid is bound to the auto-post list items.
            gvList.SetSort<StatusAutoPostListDto>();
            // Carries the result from Initialize, so the caller sees the same success status when
            // no error occurred.
            return r;            // return overall pass/fail status
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initialize the button bar on the UI for add,edit & delete actions
        /// </summary>
        private void SetupButtons()
        {
            // Add, edit and delete are enabled, each guarded by its own auto-post security key,
            // and copy is always off for this list.
            ListMaintButtonBarSettingsDto buttonSettings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = false,
                AddSecurityKeyword = SecurityKey.StatusAutoPostAdd,
                EditSecurityKeyword = SecurityKey.StatusAutoPostEdit,
                DeleteSecurityKeyword = SecurityKey.StatusAutoPostDelete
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
            // The components container is only disposed on an explicit Dispose call, not during
            // finalization.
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
            this.AutoScaleMode = AutoScaleMode.None;
        }
        #endregion
        #endregion
    }
}
