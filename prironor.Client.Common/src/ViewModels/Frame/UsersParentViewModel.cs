/*
 * Holds the user list for the users screen, loaded with the AllUsers view. Deleting asks once for
 * the whole selection, then deletes each saved user from the database and marks it hidden and
 * inactive. OnRefreshUserListNeeded asks the view to reload after each deleted user and after
 * every save.
 */
using System;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class UsersParentViewModel : MtListMaintParentViewModel<UserSecDto>
    {
        public event EventHandler OnRefreshUserListNeeded;
        public UsersParentViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                RecordList = DataSvc.GetCollection<UserSecDto>((int) UserListView.AllUsers);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }
            return new Ok();
        }

        public override void DeleteRecord()
        {
            if (SelectedRecords == null)  return;
            // The user confirms once, shown the count of selected users.
            if (!InputSvc.DeleteRecord(SelectedRecords.Count)) return;

            foreach (var finRecord in SelectedRecords)
            {
                // Users that were never saved skip the database call but are still hidden and
                // deactivated.
                if (finRecord.IsLinkedToDatabase)
                {
                    var result = DataSvc.Delete(finRecord);
                    // A failed delete stops the loop; users before it stay deleted and the rest
                    // are left untouched.
                    if (result.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(result);
                        return;
                    }
                }

                finRecord.IsHidden = true;
                finRecord.IsActive = false;
                OnRefreshUserListNeeded?.Invoke(this, null);
            }
        }
        public override void SaveCompleted()
        {
            OnRefreshUserListNeeded?.Invoke(this, null);
        }
    }
}
