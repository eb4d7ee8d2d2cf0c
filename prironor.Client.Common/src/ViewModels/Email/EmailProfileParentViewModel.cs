using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Email
{
    /// <inheritdoc cref="MtListMaintParentViewModel" />
    /// <summary>
    /// The Email Profile Parent ViewModel
    /// </summary>
    public class EmailProfileParentViewModel : MtListMaintParentViewModel<EmailProfileDto>,
        IListMaintParentViewModel<EmailProfileDto>, IListMaintParentBaseViewModel
    {
        /// <inheritdoc />
        ///<summary>
        /// Constructor
        ///</summary>
        ///<param name="svcPkg"></param>
        public EmailProfileParentViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

        /// <summary>
        /// Fired after a record deletion and after a save. Main window needs to know to refresh the profile dropdown.
        /// </summary>
        public event EventHandler<IEnumerable<EmailProfileDto>> OnChangesMade;

        /// <summary>
        /// Event handler for attempted edit / delete of a global record that does not belong to the user and the user is not an admin
        /// </summary>
        public event EventHandler OnGlobalProfileNotEditable;

        /// <inheritdoc />
        /// <summary>
        /// Initialization
        /// </summary>
        /// <returns></returns>
        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // Loads the profiles for the current user id; which shared profiles come back
                // depends on the data service.
                BindingList<EmailProfileDto> records = DataSvc.GetCollection<EmailProfileDto>(DataSvc.CurrentUserId);
                RecordList = records;
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            SelectedRecord = RecordList?.FirstOrDefault();
            return new Ok();
        }

        /// <inheritdoc />
        /// <summary>
        /// Prevents editing a global profile owned by another user unless the current user is an admin
        /// </summary>
        public override void EditRecord()
        {
            if (SelectedRecord == null)
                return;

            // A global profile may be changed only by its owner or an admin; other users get the
            // not-editable event instead of edit mode.
            if (SelectedRecord.IsGlobal && !DataSvc.CurrentUserIsAdmin && SelectedRecord.UserSecId != DataSvc.CurrentUserId)
            {
                OnGlobalProfileNotEditable?.Invoke(this, null);
                return;
            }

            base.EditRecord();
        }

        /// <inheritdoc />
        /// <summary>
        /// Prevents deleting a global profile owned by another user unless the current user is an admin
        /// </summary>
        public override void DeleteRecord()
        {
            if (SelectedRecords == null)
                return;

            // The same ownership rule as editing applies to deletion, to each profile chosen.
            if (SelectedRecords.Any(r => r.IsGlobal && !DataSvc.CurrentUserIsAdmin && r.UserSecId != DataSvc.CurrentUserId))
            {
                OnGlobalProfileNotEditable?.Invoke(this, null);
                return;
            }

            base.DeleteRecord();
            // Listeners receive a snapshot copy of the remaining profiles so they can refresh the
            // profile dropdown.
            OnChangesMade?.Invoke(this, RecordList.ToList());
        }

        public override void SaveReady()
        {
            // A new profile is assigned to the current user before its first save; existing
            // profiles keep their owner.
            if (!SelectedRecord.IsLinkedToDatabase)
            {
                SelectedRecord.UserSecId = DataSvc.CurrentUserId;
            }

            IResult result = DataSvc.Update(SelectedRecord);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }

            // The change event is raised even when the update failed, so listeners reload the list
            // either way.
            OnChangesMade?.Invoke(this, RecordList.ToList());
        }

    }
}
