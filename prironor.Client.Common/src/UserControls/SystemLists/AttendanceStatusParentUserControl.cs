/*
 * Sets up the attendance status list screen. `InitializeStart` gets a merge service from the MEF
 * container and builds the parent view model with it. If the view model's `Initialize` reports an
 * error, that result is returned at once. Only after a successful start is the view model handed
 * to the base class, the button bar set up and the grid sort applied. `[Export]` with `NonShared`
 * makes MEF create a new instance for each import.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using prironor.Mef;
using prironor.Enum;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;

using prironor.Client.Common.ViewModels.SystemLists;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export()]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AttendanceStatusParentUserControl : MtListMaintParentUserControl
    {
        public AttendanceStatusParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Declared through the list interface and assigned only in `InitializeStart`, so it is
        /// null until then.
        /// </summary>
        private IListMaintParentViewModel<AttendanceStatusListDto> SourceVm { get; set; }

        #region Initialization

        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeStart(Object[] args)
        {
            // The view model receives the merge service, which fits the merge button enabled in
            // `SetupButtons`.
            IMergeService mergeService = MefService.GetExportedValue<IMergeService>();


            SourceVm = new AttendanceStatusParentViewModel(VmSvcPkg, mergeService);
            var result = SourceVm.Initialize(this);

            // Returning here skips the base-class wiring, buttons and sort, so nothing is bound to
            // a view model that failed to start.
            if (result.IsError)
            {
                return result;
            }

            SetSourceViewModel<AttendanceStatusListDto>(SourceVm, true);

            SetupButtons();

            gvList.SetSort<AttendanceStatusListDto>();
            return result;
        }

        private void SetupButtons()
        {
            // Copy is checked against the Add key and Merge against the Edit key, so a user with
            // Add rights alone can copy but not merge.
            var btnSettingsDto = new ListMaintButtonBarSettingsDto()
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AllowMerge = true,

                AddSecurityKeyword = SecurityKey.AdminSystemListAttendanceStatusAdd,
                EditSecurityKeyword = SecurityKey.AdminSystemListAttendanceStatusEdit,
                DeleteSecurityKeyword = SecurityKey.AdminSystemListAttendanceStatusDelete,
                CopySecurityKeyword = SecurityKey.AdminSystemListAttendanceStatusAdd,
                MergeSecurityKeyword = SecurityKey.AdminSystemListAttendanceStatusEdit
            };
            SetVisibleButtons(btnSettingsDto);
        }
        #endregion
    }
}
