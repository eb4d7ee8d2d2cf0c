using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Notifications;
using prironor.Shared.Services;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// The activity list workspace, as the member and group lists have theirs. NonShared: every
    /// opened list keeps its own selection and criteria.
    /// </summary>
    [Export("ActivityListView", typeof(IWorkspaceListViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActivityListViewModel : WorkspaceListViewModel
    {
        #region Constructor

        [ImportingConstructor]
        public ActivityListViewModel(VmServicePkg svcPkg, ISearchCriteriaService searchCriteriaSvc) :
            base(svcPkg, WorkspaceTypeEnum.Activity, MessageToken.MainToken, searchCriteriaSvc)
        {
            WorkspaceImage = Images.MenuTabActivities;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The record window of the edition: all its tabs in the Professional edition, the general
        /// tab in the Standard one.
        /// </summary>
        private static string RecordViewKey => ApplicationService.IsProfessionalVersion ? ExportKeys.EditActivity : ExportKeys.EditActivityStd;

        /// <summary>
        /// Copies the selected activity as the copy dialog sets it and shows the new one in the list.
        /// </summary>
        public override void CopySelectedRecord()
        {
            if (SelectedRecord == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            var workData = new CopyActivityDto { OldActivityId = SelectedRecord.RecordId, NewName = SelectedRecord.SearchName };
            if (ViewSvc.OpenDialogWithParm(ExportKeys.CopyActivityView, new ViewDataTDto<CopyActivityDto>(workData), ParentForm) == DialogResult.Cancel)
                return;

            var result = DataSvc.Command(new CopyActivityCommand(workData));
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            // The new row reuses the key column and view of the activity it was copied from.
            RefreshListRecord(new WorkspaceListDto
            {
                PkColumnId = SelectedRecord.PkColumnId,
                RecordId = (int)result.OkReturnValue,
                ViewId = SelectedRecord.ViewId,
                IsLinkedToDatabase = true
            });
        }

        /// <summary>
        /// Opens the selected activity, locked for other users while it is open.
        /// </summary>
        public override void EditSelectedRecord()
        {
            if (SelectedRecord == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            if (!LockRecord(CurrentRecordId, SelectedRecord.SearchName))
                return;

            var res = ViewSvc.OpenDialogWithParm(RecordViewKey, new ViewDataEditDto<WorkspaceListDto>(SelectedRecord, MainListData), ParentForm);

            UnlockRecord(CurrentRecordId);

            if (SelectedRecord.IsWorkspaceListRowRefreshNeeded)
                RefreshListRecord(SelectedRecord);

            if (res == DialogResult.Retry)
                AddRecord();
        }

        /// <summary>
        /// Opens a new activity; a saved one is shown in the list.
        /// </summary>
        public override void AddRecord()
        {
            if (ActiveView == null)
            {
                Messenger.Default.Send(new NotificationWarningMessage("No view exists for displaying data. Please create a new view or contact support."));
                return;
            }

            var workData = new WorkspaceListDto
            {
                CriteriaKey = CurrentCriteriaKey,
                ViewId = ActiveView.ViewId
            };

            var res = ViewSvc.OpenDialogWithParm(RecordViewKey, new ViewDataEditDto<WorkspaceListDto>(workData, MainListData), ParentForm);

            if (workData.IsWorkspaceListRowRefreshNeeded)
                RefreshListRecord(workData);

            // Retry means add another activity.
            if (res == DialogResult.Retry)
                AddRecord();
        }

        /// <summary>
        /// Deletes the selected activities (with their attendance) after one confirmation.
        /// </summary>
        public override int DeleteSelectedRecords()
        {
            if (SelectedRecords == null || !SelectedRecords.Any())
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return 0;
            }

            if (!InputSvc.DeleteRecords(SelectedRecords.Count))
                return 0;

            var count = 0;
            foreach (var record in SelectedRecords.ToList())
            {
                var result = DataSvc.Delete(new ActivityDto { ActivityId = record.RecordId });
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    break;
                }

                count++;
                MainListData.Remove(record);
            }

            return count;
        }

        /// <summary>
        /// E-mails the attendees of the selected activities, as the group list e-mails a group's
        /// members.
        /// </summary>
        public override void SendEmail()
        {
            if (SelectedRecords == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            var recipients = GetEmailListRecords().Select(a => new EmailRecipientDto { RecordId = a.RecordId, ToName = a.SearchName, ToAddress = a.EmailAddress, IsError = false }).ToList();
            ViewSvc.OpenDialogWithParm("EmailView", new ViewDataTDto<IEnumerable<EmailRecipientDto>>(recipients, WorkspaceTypeEnum.Membership), ParentForm);
        }

        /// <summary>
        /// The attendees of the selected activities, each once: the member, or the member's friend or
        /// family member who attended, at the attendee's own address.
        /// </summary>
        public override List<WorkspaceListDto> GetEmailListRecords()
        {
            var attendees = new List<WorkspaceListDto>();
            try
            {
                foreach (var attendance in (SelectedRecords ?? new List<WorkspaceListDto>())
                    .SelectMany(a => DataSvc.GetCollection<ActivityAttendanceDto>(a.RecordId))
                    .GroupBy(a => new { a.AttendanceMemberId, a.AttendancePersonId }).Select(g => g.First()))
                {
                    attendees.Add(new WorkspaceListDto { RecordId = attendance.AttendanceMemberId, SearchName = attendance.AttendeeName, EmailAddress = attendance.AttendeeEmail });
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }

            return attendees;
        }

        #endregion
    }
}
