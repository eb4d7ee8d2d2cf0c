using System;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using AgileObjects.AgileMapper;
using AgileObjects.AgileMapper.Extensions;
using prironor.Mvvm.Messenging;
using prironor.Shared.Interfaces.Exceptions;



namespace prironor.Shared.Base
{
    /// <summary>
    /// MtListMaintParentRemoteViewModel is the basis for all view models which maintain a list of data from the Core
    /// </summary>
    public abstract class MtListMaintParentRemoteViewModel<T> : MtListMaintParentViewModel<T>
        where T : class, IDtoRemote, new()
    {
        private BindingList<T> _masterRecordList;

        protected MtListMaintParentRemoteViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        /// <summary>
        /// This is the master list which contains clones of all records which is stored and modified in the datatabase
        /// </summary>
        public BindingList<T> MasterRecordList
        {
            get { return _masterRecordList; }
            set
            {
                SetValue(ref _masterRecordList, value);
                // Only records not soft-deleted reach the editable list, and they go over as deep
                // clones, so edits in RecordList leave the master copy unchanged until cloned
                // back.
                var bindingList = new BindingList<T>(MasterRecordList.Where(p => !p.IsDeleted).ToList());
                RecordList = Mapper.DeepClone(bindingList);
            }
        }

        protected event EventHandler<T> OnChangesClonedToMaster;

        public override void DeleteRecord()
        {
            if (SelectedRecords == null) return;
            if (!InputSvc.DeleteRecord(SelectedRecords.Count)) return;

            // This walks SelectedRecords while removing from RecordList, so the two collections
            // have to stay separate instances.
            var recordsToRemove = SelectedRecords;
            foreach (var record in recordsToRemove)
            {
                // A committed record is only flagged as deleted and cloned back, so the master
                // list still carries it for the database delete.
                if (record.IsLinkedToDatabase)
                {
                    record.IsDeleted = true;
                    CloneChangesToMasterRecordList(record);

                    //master list does not remove any records
                }
                else //brand new record not yet committed to database
                {
                    // A record never committed has nothing to delete in the database, so it is
                    // dropped from the master list entirely.
                    var masterRecord = GetMasterRecordByGuid(record);

                    if (masterRecord != null)
                        MasterRecordList.Remove(masterRecord);
                }

                RecordList.Remove(record);

                if (record == SelectedRecord)
                    SelectedRecord = null;
            }
        }

        /// <summary>
        /// Records are matched by PlaceholderGuid rather than reference, because RecordList and
        /// MasterRecordList hold different clone objects.
        /// </summary>
        protected void CloneChangesToMasterRecordList(T recordToClone)
        {
            var masterRecord = GetMasterRecordByGuid(recordToClone);

            if (masterRecord != null)
            {
                //a matching record was found in the master list, map the clone over it
                recordToClone.Map().Over(masterRecord);
            }
            else
            {
                // A deleted record with no master match is never added, so a soft delete cannot
                // put a record into the master list.
                if (!recordToClone.IsDeleted)
                {
                    var addedRecord = MasterRecordList.AddNew(); //a matching record was not found, add the cloned record
                    recordToClone.Map().Over(addedRecord);
                }
            }

            // Subscribers are raised for every clone-back, including deletions and records that
            // were not added.
            OnChangesClonedToMaster?.Invoke(this, recordToClone);
        }

        private T GetMasterRecordByGuid(T recordToFind)
        {
            // The first match wins, so each PlaceholderGuid has to be unique within the master
            // list.
            return MasterRecordList.FirstOrDefault(p => p.PlaceholderGuid == recordToFind.PlaceholderGuid);
        }


    }
}
