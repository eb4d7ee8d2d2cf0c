using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;

namespace prironor.Client.Common.Services
{
    /// <summary>
    /// Opens a member or group record window over the window that asks for it, as the workspace
    /// lists' Edit button does: the record is locked while its window is open. A member opened
    /// from inside another record gets that record's id as reference data, so the tab that links
    /// the two leaves the link as it is.
    /// </summary>
    [Export(typeof(IRemoteRecordService))]
    public class RemoteRecordService : MtServiceBase, IRemoteRecordService
    {
        [ImportingConstructor]
        public RemoteRecordService(IViewService viewSvc, ISecurityService securitySvc)
        {
            ViewSvc = viewSvc;
            SecuritySvc = securitySvc;
        }

        private IViewService ViewSvc { get; }
        private ISecurityService SecuritySvc { get; }

        public DialogResult OpenMember(int memberId, Form parentForm, string recordName = null, string emailAddress = null)
        {
            return OpenRecord(WorkspaceTypeEnum.Members, memberId, parentForm, recordName, emailAddress, null);
        }

        public DialogResult OpenGroup(int groupId, Form parentForm, string recordName = null, string emailAddress = null)
        {
            return OpenRecord(WorkspaceTypeEnum.Groups, groupId, parentForm, recordName, emailAddress, null);
        }

        /// <summary>
        /// The opened member's relationship tab is locked against adding and deleting.
        /// </summary>
        public DialogResult OpenMemberInMember(int parentMemberId, int memberId, Form parentForm, string recordName = null, string emailAddress = null)
        {
            return OpenRecord(WorkspaceTypeEnum.Members, memberId, parentForm, recordName, emailAddress, ReferenceDataType.RelationshipType, parentMemberId);
        }

        /// <summary>
        /// The opened member's membership of the parent group cannot be edited or deleted there.
        /// </summary>
        public DialogResult OpenMemberInGroup(int parentGroupId, int memberId, Form parentForm, string recordName = null, string emailAddress = null)
        {
            return OpenRecord(WorkspaceTypeEnum.Members, memberId, parentForm, recordName, emailAddress, ReferenceDataType.MemberGroupRel, parentGroupId);
        }

        /// <summary>
        /// The opened member's attendance at the parent activity cannot be edited or deleted there.
        /// </summary>
        public DialogResult OpenMemberInActivity(int parentActivityId, int memberId, Form parentForm, string recordName = null, string emailAddress = null)
        {
            return OpenRecord(WorkspaceTypeEnum.Members, memberId, parentForm, recordName, emailAddress, ReferenceDataType.PreselectedActivityId, parentActivityId);
        }

        private DialogResult OpenRecord(WorkspaceTypeEnum workspaceType, int recordId, Form parentForm, string recordName, string emailAddress,
            ReferenceDataType? parentKey, int parentRecordId = 0)
        {
            if (recordId <= 0) return DialogResult.Cancel;

            var record = new WorkspaceListDto { RecordId = recordId, SearchName = recordName, EmailAddress = emailAddress };
            var viewData = new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record });
            if (parentKey.HasValue)
            {
                viewData.ReferenceData = new Dictionary<ReferenceDataType, IDto> { { parentKey.Value, new RecordInRecordDto(parentRecordId) } };
            }

            var viewKey = workspaceType == WorkspaceTypeEnum.Groups
                ? ExportKeys.EditGroup
                : ExportKeys.GetEditMember(ApplicationService.IsReducedScreenHeight);

            Log.Debug($"Opening {workspaceType} record {recordName} ({recordId}) remotely.");

            if (!SecuritySvc.LockRecord(workspaceType, recordId, recordName)) return DialogResult.Cancel;
            try
            {
                return ViewSvc.OpenDialogWithParm(viewKey, viewData, parentForm);
            }
            finally
            {
                SecuritySvc.UnlockRecord(workspaceType, recordId);
            }
        }
    }
}
