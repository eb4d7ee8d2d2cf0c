using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.DTOs.Activities;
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
    /// The activity list's jobs behind the Activities tab: add, edit, copy and delete an activity.
    /// NonShared: every list keeps its own
    /// selection and criteria.
    /// </summary>
    [Export("ActivityListView", typeof(IWorkspaceListViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActivityListViewModel : WorkspaceListViewModel
    {
        #region Constructor

        [ImportingConstructor]
        public ActivityListViewModel(VmServicePkg svcPkg, ISearchCriteriaService searchCriteriaSvc) :
            base(svcPkg, WorkspaceTypeEnum.Activity, MessageToken.ActivityWorkspace, searchCriteriaSvc)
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

        public override void AddRecord()
        {
            if (ActiveView == null)
            {
                Messenger.Default.Send(new NotificationWarningMessage("No view exists for displaying data. Please create a new view or contact support."));
                return;
            }

            var workData = new WorkspaceListDto { CriteriaKey = CurrentCriteriaKey, ViewId = ActiveView.ViewId };
            var res = ViewSvc.OpenDialogWithParm(RecordViewKey, new ViewDataEditDto<WorkspaceListDto>(workData, MainListData), ParentForm);

            if (workData.IsWorkspaceListRowRefreshNeeded)
                RefreshListRecord(workData);

            // Retry means save and add another.
            if (res == DialogResult.Retry)
                AddRecord();
        }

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
        /// Asks for the new name and what to take along, copies the activity and lists the copy.
        /// </summary>
        public override void CopySelectedRecord()
        {
            if (SelectedRecord == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            var copyData = new CopyActivityDto { OldActivityId = SelectedRecord.RecordId, NewName = "Copy of " + SelectedRecord.SearchName };
            if (ViewSvc.OpenDialogWithParm(ExportKeys.CopyActivityView, new ViewDataTDto<CopyActivityDto>(copyData), ParentForm) == DialogResult.Cancel)
                return;

            var result = DataSvc.Command(new CopyActivityCommand(copyData));
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            RefreshListRecord(new WorkspaceListDto
            {
                PkColumnId = SelectedRecord.PkColumnId,
                RecordId = (int)result.OkReturnValue,
                ViewId = SelectedRecord.ViewId,
                IsLinkedToDatabase = true
            });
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

        #endregion
    }
}
