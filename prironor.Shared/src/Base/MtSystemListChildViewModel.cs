/*
 * Holds the editing rules that child view models for system list records share. Before a save, a
 * subclass can check the edited record against the loaded RecordList for a clashing display value,
 * and can pass the default flag over from the old default record. When the edited record changes,
 * RecordToEditChanged resets the view, runs the SetupRecord hook, restores list selections and
 * marks the record clean, in that order.
 */
using prironor.Shared.Interfaces.Dtos;
using System.Linq;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Theme;

namespace prironor.Shared.Base
{
    /// <summary>
    /// <para>Manages a view which allows editing of a data via the CUD methods contained in the IMtDataService</para>
    /// </summary>
    public abstract class MtSystemListChildViewModel<T> : MtListMaintChildViewModel<T>
        where T : class, ISystemListRecordDto, new()
    {
        protected MtSystemListChildViewModel(VmServicePkg svcPkg) : base(svcPkg) { }


        /// <summary>
        /// A clash is another record with the same display value but a different data value.
        /// Comparing data values keeps the edited record from matching itself. Example: editing
        /// display "Red" with data value 5 clashes with a stored "Red" whose data value is 7. With
        /// no clash this returns true.
        /// </summary>
        protected virtual bool CheckForDuplicate(bool isDupeAllowed = true)
        {
            var duplicateRecord = RecordList.FirstOrDefault(p => p.DisplayValueProperty == RecordToEdit.DisplayValueProperty && !(p.DataValueProperty == RecordToEdit.DataValueProperty));
            if (duplicateRecord != null)
            {
                // When duplicates are allowed, the user's answer to the prompt decides the save.
                // Otherwise a failure notification is sent and the save is refused.
                if (isDupeAllowed)
                    return InputSvc.SaveDuplicate();

                var msg = new NotificationSaveFailureRecordAlreadyExists($"record");
                Messenger.Default.Send(msg);
                return false;
            }

            return true;
        }

        protected virtual IResult FindAndRemoveOldDefault()
        {
            // The handover runs only when the edited record is being made the default.
            if (!RecordToEdit.IsDefaultProperty) return new Ok();

            // Only the first other record that still holds the default flag is cleared. The result
            // of its update is returned so the caller can stop the save if the update fails.
            var oldDefault = RecordList.FirstOrDefault(p => p.IsDefaultProperty && !(p.DataValueProperty == RecordToEdit.DataValueProperty));
            if (oldDefault == null) return new Ok();

            oldDefault.IsDefaultProperty = false;
            return DataSvc.Update(oldDefault); ;
        }
        protected void RecordToEditChanged()
        {
            Reset();

            // Reset still runs for a null record, so the view is cleared even when nothing is
            // selected.
            if (RecordToEdit == null) return;

            // Records not yet linked to the database are set up as new.
            if (!RecordToEdit.IsLinkedToDatabase)
            {
                SetupRecord(isNew: true); //intended placement for initialization, once per record for new record.
            }
            else
            {
                SetupRecord(isNew: false); //set pointers, once per record
            }
                             

            SetListSelections(); //this must occur last
            RecordToEdit?.SetClean(); // this must also occur last  

        }


        /// <summary>
        /// An empty hook that subclasses override to initialise the record or set its references.
        /// It runs once each time RecordToEdit changes.
        /// </summary>
        protected virtual void SetupRecord(bool isNew) { }

    }


}
