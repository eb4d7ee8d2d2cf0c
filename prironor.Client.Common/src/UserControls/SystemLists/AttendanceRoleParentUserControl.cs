using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// List panel for attendance roles; NonShared gives each screen its own instance and its own
    /// view model.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AttendanceRoleParentUserControl : MtListMaintParentUserControl
    {
        #region Member Variables

        private IContainer components;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AttendanceRoleParentUserControl()
        {
            // Builds the components container so that Dispose has something to release.
            InitializeComponent();
            // for theming
            SetTransparentBackground();

        }

        #endregion

        #region Properties

        /// <summary>
        /// Local copy of the View Model for easier access
        /// </summary>
        private IListMaintParentViewModel<AttendanceRoleListDto> SourceVm { get; set; }

        #endregion

        #region Interface Implementations

        #region Initialization Methods


        /// <summary>
        /// Initialize core functionality in the user control
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // Mef import the merge service
            var mergeService = MefService.GetExportedValue<IMergeService>();

            // create the view model
            SourceVm = new AttendanceRoleParentViewModel(VmSvcPkg, mergeService);

            // call the viewmodels initialize to see it can initialize
            var result = SourceVm.Initialize(this);
            // On failure the base class never receives the view model, and no buttons or grid
            // sorting are set up.
            if (result.IsError) { return result; }

            //  generic initialize method that will map the class's abstract classes and object to this classes which should
            // concreted versions for these abstract classes
            // Map these objects from the Abstract classes -> to the current implementation objects

            SetSourceViewModel(SourceVm);

            //--------------------------------------------------------------------------------
            // Set up the buttons - Assign the security keywords
            SetupButtons();

            // call the grid's set up method to setup user columns
            gvList.SetSort<AttendanceRoleListDto>();

            // The successful result from Initialize is passed up unchanged.
            return result;
        }

        #endregion

        #region UI Setups
        /// <summary>
        /// Setup the record list button bar button restrictions for this user control's security keywords
        /// </summary>
        private void SetupButtons()
        {
            // All five actions are offered, but each is gated by a key. Copy reuses the Add key
            // because it creates a record, and Merge reuses the Edit key, so anyone allowed to
            // edit can also merge.
            var settings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AllowMerge = true,

                AddSecurityKeyword = SecurityKey.AttendanceRoleAdd,
                EditSecurityKeyword = SecurityKey.AttendanceRoleEdit,
                DeleteSecurityKeyword = SecurityKey.AttendanceRoleDelete,
                CopySecurityKeyword = SecurityKey.AttendanceRoleAdd,
                MergeSecurityKeyword = SecurityKey.AttendanceRoleEdit
            };

            // The base class decides visibility from these settings and the user's permissions, so
            // changing a key here changes who sees that button.
            SetVisibleButtons(settings);
        }

        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container only owns designer-created components; the base class releases the
            // rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Empty designer layout; the list grid (gvList) and the button bar come from the base
        /// class.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
