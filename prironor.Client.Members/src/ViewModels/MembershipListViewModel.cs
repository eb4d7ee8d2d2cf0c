/*
 * Drives the membership workspace list. It is exported to MEF under "MembershipListView" as an
 * IWorkspaceListViewModel, with a new instance per import. Add and copy first run
 * GetAllowNewMemberCommand with the license helper and stop silently when it returns false. Add,
 * edit and copy each open a dialog through ViewSvc and then refresh the affected row through
 * RefreshListRecord. Delete reads the member delete-mode preference on first use, caches it in
 * _deleteMode, and then either hands off to the base hard delete or soft-deletes each selected
 * record with SoftDeleteMemberCommand.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Services;

namespace prironor.Client.Members.ViewModels
{
    [Export("MembershipListView", typeof(IWorkspaceListViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MembershipListViewModel : WorkspaceListViewModel
    {
        #region constructors

        [ImportingConstructor]
        public MembershipListViewModel(VmServicePkg svcPkg, ILicenseHelperService licenseHelperService, ISearchCriteriaService searchCriteriaSvc) :
            base(svcPkg, WorkspaceTypeEnum.Membership, MessageToken.SelectedRibbonMenu, searchCriteriaSvc)
        {
            WorkspaceImage = Images.MenuTabMembers;
            _licenseHelperSvc = licenseHelperService;
        }

        #endregion

        #region fields

        private readonly ILicenseHelperService _licenseHelperSvc;
        /// <summary>
        /// Starts at Unknown, the enum's zero value, and is set by SetDeleteMode on the first
        /// delete. After that it is never re-read, so a later change to the preference does not
        /// affect this instance.
        /// </summary>
        private DeleteModeEnum _deleteMode;

        #endregion

        #region methods

        /// <summary>
        /// Handle the copying of the selected record. Needed to process the extra dialog.
        /// </summary>
        public override void CopySelectedRecord()
        {
            if (SelectedRecord == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            var result = DataSvc.Command(new GetAllowNewMemberCommand(_licenseHelperSvc));
            // OkReturnValue is cast straight to bool. A false result ends the copy without any
            // message.
            if (!(bool)result.OkReturnValue)
                return;

            // The same dto object goes to the dialog and then to CopyMemberCommand, so whatever
            // its properties hold after the dialog closes is what gets copied.
            var dto = new CopyMemberDto
            {
                OldMemberId = SelectedRecord.RecordId,
                NameBeingCopied = SelectedRecord.SearchName,
                IsCurrentAddressOnly = true,
                IsIncludeRelationships = true,
                IsIncludeNewRecordPostings = true
            };

            ViewDataTDto<CopyMemberDto> newParm = new ViewDataTDto<CopyMemberDto>(dto);

            var dialogResult = ViewSvc.OpenDialogWithParm("CopyMemberView", newParm, ParentForm);
            if (dialogResult == DialogResult.Cancel)
                return;
            
            result = DataSvc.Command(new CopyMemberCommand(dto));
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            int newMemberId = (int)result.OkReturnValue;

            // The new row reuses the source row's PkColumnId and ViewId, with the id returned by
            // CopyMemberCommand as its RecordId.
            WorkspaceListDto newRecord = new WorkspaceListDto
            {
                PkColumnId = SelectedRecord.PkColumnId,
                RecordId = newMemberId,
                IsLinkedToDatabase = true,
                ViewId = SelectedRecord.ViewId
            };

            RefreshListRecord(newRecord);
        }

        public override void AddRecord()
        {
            if (ActiveView == null)
            {
                Messenger.Default.Send(new NotificationWarningMessage("No view exists for displaying data. Please create a new view or contact support."));
                return;
            }

            var result = DataSvc.Command(new GetAllowNewMemberCommand(_licenseHelperSvc));
            if (!(bool)result.OkReturnValue)
                return;

            WorkspaceListDto dto = new WorkspaceListDto
            {
                CriteriaKey = CurrentCriteriaKey,
                ViewId = ActiveView.ViewId
            };
            // The new row starts with only the current criteria key and view id. The dialog
            // receives it together with MainListData.
            ViewDataEditDto<WorkspaceListDto> newParm = new ViewDataEditDto<WorkspaceListDto>(dto, MainListData);

            var dialogResult = ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight), newParm, ParentForm);
            
            // The refresh flag is checked whatever button closed the dialog, so changes saved
            // before a cancel still reach the list.
            if (dto.IsWorkspaceListRowRefreshNeeded)
                RefreshListRecord(dto);

            // Retry starts a fresh add by calling AddRecord again, which nests one more call on
            // the stack for each repeated Retry.
            if (dialogResult == DialogResult.Retry)
                AddRecord();
        }

        public override void EditSelectedRecord()
        {
            if (SelectedRecord == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            // The record is locked before the dialog opens and unlocked as soon as it closes. If
            // the lock fails, no dialog is shown.
            if (!LockRecord(CurrentRecordId, SelectedRecord.SearchName))
                return;

            ViewDataEditDto<WorkspaceListDto> newParm = new ViewDataEditDto<WorkspaceListDto>(SelectedRecord, MainListData);

            var dialogResult = ViewSvc.OpenDialogWithParm(ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight), newParm, ParentForm);

            UnlockRecord(CurrentRecordId);

            if (SelectedRecord.IsWorkspaceListRowRefreshNeeded)
                RefreshListRecord(SelectedRecord);

            // A Retry result from the edit dialog starts a new add, not another edit.
            if (dialogResult == DialogResult.Retry)
                AddRecord();
        }

        public override int DeleteSelectedRecords()
        {
            if (SelectedRecords == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return 0;
            }

            // An empty selection returns 0 without the "nothing selected" notice that a null
            // selection gets.
            if (!SelectedRecords.Any())
                return 0;

            if (_deleteMode == DeleteModeEnum.Unknown)
                SetDeleteMode();

            if (_deleteMode == DeleteModeEnum.Delete)
                return base.DeleteSelectedRecords();
            if (_deleteMode == DeleteModeEnum.ChangeStatus)
                return SoftDeleteSelectedRecords();
            return 0;
        }

        /// <summary>
        /// Handle the sent email request from a workspace. Most likely workspace is active.
        /// </summary>
        public override void SendEmail()
        {
            if (SelectedRecords == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            // get the selected email recipients
            var emailRecipients = GetEmailRecipients();
            if (emailRecipients != null)
            {
                var newParm = new ViewDataTDto<IEnumerable<EmailRecipientDto>>(emailRecipients, WorkspaceTypeEnum.Membership);
                // open the email window
                ViewSvc.OpenDialogWithParm("EmailView", newParm, ParentForm);
                return;
            }

            Messenger.Default.Send(new NotificationOkMessage("No email recipient list could be created. Please contact support."));
        }

        /// <summary>
        /// Handle the request to soft delete the selected records. We are using date/time style columns.
        /// </summary>
        /// <returns>The number of SelectedRecords records deleted.</returns>
        private int SoftDeleteSelectedRecords()
        {
            int returnValue = 0;
            // Asks for confirmation, passing the number of selected records. Declining returns 0
            // before any command runs.
            var result = InputSvc.SoftDeleteMemberRecords(SelectedRecords.Count);

            if (!result)
                return 0;

            // The busy indicator is turned off in the finally block, so it is cleared even if a
            // command or refresh throws.
            SetBusyOn(true);

            try
            {
                // The result of each command is checked, so the count includes only records
                // deleted without error. A failed record is reported and skipped.
                foreach (var selectedWorkspace in SelectedRecords)
                {
                    var deleteResult = DataSvc.Command(new SoftDeleteMemberCommand(selectedWorkspace.RecordId));
                    if (deleteResult.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(deleteResult);
                        continue;
                    }
                    returnValue++;
                    RefreshListRecord(selectedWorkspace);
                }
            }
            finally
            {
                SetBusyOff();
            }

            return returnValue;
        }

        /// <summary>
        /// Get the database pref and determine which delete option we are using.
        /// </summary>
        private void SetDeleteMode()
        {
            // "DELETE" gives Delete and "MOVE" gives ChangeStatus. Any other value, including
            // null, falls to default and also gives Delete.
            var pref = DataSvc.GetPreference(Preference.MemberDeleteMode);
            switch (pref.PreferenceValue)
            {
                case "DELETE":
                    _deleteMode = DeleteModeEnum.Delete;
                    return;
                case "MOVE":
                    _deleteMode = DeleteModeEnum.ChangeStatus;
                    return;
                default:
                    _deleteMode = DeleteModeEnum.Delete;
                    return;
            }
        }

        #endregion

        #region enums
        /// <summary>
        /// Unknown is 0 so that the uninitialized _deleteMode field means the preference has not
        /// been read yet.
        /// </summary>
        private enum DeleteModeEnum
        {
            /// <summary>
            /// Unknown and not initialized".
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// Move records to the group identified in the "Member delete mode" preference.
            /// </summary>
            ChangeStatus = 1,
            /// <summary>
            /// Delete records.
            /// </summary>  
            Delete = 2
        }
        #endregion
    }
}
