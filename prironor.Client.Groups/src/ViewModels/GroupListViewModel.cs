using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Notifications;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.DataAccess.DataCommands.Procs;

namespace prironor.Client.Groups.ViewModels
{
    /// <summary>
    /// A new instance is created for each import, so every opened group list keeps its own
    /// selection and criteria.
    /// </summary>
    [Export("GroupListView", typeof(IWorkspaceListViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GroupListViewModel : WorkspaceListViewModel
    {
        #region Constructor

        [ImportingConstructor]
        public GroupListViewModel(VmServicePkg svcPkg, ISearchCriteriaService searchCriteriaSvc) :
            base(svcPkg, WorkspaceTypeEnum.Group, MessageToken.ActiveWorkspaceScreenUpdated, searchCriteriaSvc)
        {
            WorkspaceImage = Images.MenuTabGroups;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the selected record and refreshes the workspace list with the new record.
        /// </summary>
        public override void CopySelectedRecord()
        {
            if (SelectedRecord == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            // Defaults for the copy dialog; the dialog may change these fields before the copy
            // command reads the same object.
            var workData = new CopyGroupDto()
            {
                OldGroupId = SelectedRecord.RecordId,
                NameBeingCopied = SelectedRecord.SearchName,
                IsCurrentAddressOnly = true,
                IsIncludeRelationships = true,
                NewGroupName = string.Empty
            };
            var viewData = new ViewDataTDto<CopyGroupDto>(workData);
            var result = ViewSvc.OpenDialogWithParm("CopyGroupView", viewData, ParentForm);
            // A cancelled dialog returns before any data command runs.
            if (result == DialogResult.Cancel)
                return;

            // A successful return from below contains the group id of the new name
            var opResult = DataSvc.Command(new CopyGroupCommand(workData));

            if (opResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(opResult);
            }
            else
            {
                // On success, the copy command's return value is taken as the new group's id.
                var recordId = (int)opResult.OkReturnValue;

                // The new row reuses the key column and view of the record it was copied from.
                var workspaceListData = new WorkspaceListDto
                {
                    PkColumnId = SelectedRecord.PkColumnId,
                    RecordId = recordId,
                    ViewId = SelectedRecord.ViewId,

                    // There is no need to place this in the changed collection, since it will
                    // be refreshed from the database to view the change
                    IsLinkedToDatabase = true
                };
                RefreshListRecord(workspaceListData);
            }
        }

        /// <summary>
        /// Handles all edit-related saving and database updates.
        /// </summary>
        public override void EditSelectedRecord()
        {
            if (SelectedRecord == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            // When the lock cannot be taken, the edit dialog is not opened.
            if (!LockRecord(CurrentRecordId, SelectedRecord.SearchName))
                return;

            var viewData = new ViewDataEditDto<WorkspaceListDto>(SelectedRecord, MainListData);
            var res = ViewSvc.OpenDialogWithParm("GroupRecordView", viewData, ParentForm);

            // Unlocks right after the dialog closes, before the list refresh, whatever result the
            // dialog gave.
            UnlockRecord(CurrentRecordId);

            // Simulate a dynamic query refresh on the new search result to see 
            // that the selected record still meets the origianl query criteria
            if (SelectedRecord.IsWorkspaceListRowRefreshNeeded)
                RefreshListRecord(SelectedRecord);

            // Retry from the record dialog starts a new add right after this edit.
            if (res == DialogResult.Retry)
                AddRecord();
        }

        /// <summary>
        /// Handles the creation of a new record.
        /// </summary>
        public override void AddRecord()
        {
            // A new row needs a view id, so adding without an active view is refused.
            if (ActiveView == null)
            {
                Messenger.Default.Send(new NotificationWarningMessage("No view exists for displaying data. Please create a new view or contact support."));
                return;
            }
            
            // The new row carries the current criteria key so the refresh can test it against the
            // active search.
            var workData = new WorkspaceListDto
            {
                CriteriaKey = CurrentCriteriaKey,
                ViewId = ActiveView.ViewId
            };

            var viewData = new ViewDataEditDto<WorkspaceListDto>(workData, MainListData);
            var res = ViewSvc.OpenDialogWithParm("GroupRecordView", viewData, ParentForm);

            // Simulate a dynamic query refresh on the new search result to see 
            // that the selected record still meets the origianl query criteria
            if (workData.IsWorkspaceListRowRefreshNeeded)
                RefreshListRecord(workData);

            // Retry means add another record, so the add dialog opens again; each further Retry
            // adds another level of recursion.
            if (res == DialogResult.Retry)
                AddRecord();
        }

        /// <summary>
        /// Opens the email form and assigns the selected entities to the email recipient list.
        /// </summary>
        public override void SendEmail()
        {
            // Only a null collection is caught here; an empty selection still reaches the prompt.
            if (SelectedRecords == null)
            {
                Messenger.Default.Send(new NotificationNothingSelected("record"));
                return;
            }

            var result = InputSvc.YesNoCancel("Include email addresses for all group members?\n\nChoose Yes for all members, or No to use the contact email for the group.", true);
            // Default mode; the Yes branch switches it to GroupMember so the email view knows the
            // recipients are members.
            var currentMode = WorkspaceTypeEnum.Group;
            var recipients = new List<EmailRecipientDto>();

            switch (result)
            {
                case PromptResultTypeEnum.Yes:
                    if (SelectedRecords != null)
                    {
                        // Retrieve all members for every selected group and add to the email list.
                        // A member already in the list is not added a second time.
                        foreach (var workspace in SelectedRecords)
                        {
                            System.ComponentModel.BindingList<GroupMembershipDto> members;
                            try
                            {
                                // One lookup per selected group; the first load error is handled
                                // and the send is cancelled without opening the email view.
                                members = DataSvc.GetCollection<GroupMembershipDto>(workspace.RecordId);
                            }
                            catch (Exception ex)
                            {
                                ExceptionSvc.HandleException(ex);
                                return;
                            }

                            if (members != null)
                            {
                                foreach (var member in members)
                                {
                                    // Members are matched by MemberId, so a person in several
                                    // selected groups is emailed once, under the first group's
                                    // name and address.
                                    if (recipients.FirstOrDefault(p => p.RecordId == member.MemberId) == null)
                                    {
                                        recipients.Add(new EmailRecipientDto
                                        {
                                            RecordId = member.MemberId,
                                            ToName = member.MemberName,
                                            ToAddress = member.EmailAddress,
                                            IsError = false
                                        });
                                    }
                                }
                            }
                        }
                    }

                    currentMode = WorkspaceTypeEnum.GroupMember;
                    break;

                case PromptResultTypeEnum.No: // Email Group
                    // May return null; that case is reported below and the email view is not
                    // opened.
                    recipients = GetEmailRecipients();
                    currentMode = WorkspaceTypeEnum.Group;
                    break;

                case PromptResultTypeEnum.Cancel:
                    return; // Abort

                default:
                    return;
            }

            if (recipients != null)
            {
                var emailViewData = new ViewDataTDto<IEnumerable<EmailRecipientDto>>(recipients, currentMode);
                ViewSvc.OpenDialogWithParm("EmailView", emailViewData, ParentForm);
            }
            else
            {
                Messenger.Default.Send(new NotificationOkMessage("No email recipient list could be created. Please contact support."));
            }
        }


        #endregion
    }
}
