/*
 * Loads the full record of every activity into a bindable list and allows Use only while exactly
 * one row is selected. OnInitialize reads the activity list, then fetches each full record by its
 * ActivityId. Any exception aborts the load with a DbError. After initialization resets
 * IsSaveEnabled to false, only ListSelectionChanged can turn it on again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels.FrontDesk
{
    /// <summary>
    /// The activities the unattended front desk can switch to; Use is enabled once exactly one is
    /// selected.
    /// </summary>
    public class UnattendedChangeActivityViewModel : MtViewModelBase
    {
        private BindingList<ActivityDto> _recordList;
        private bool _isSaveEnabled;

        public UnattendedChangeActivityViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public BindingList<ActivityDto> RecordList
        {
            get => _recordList;
            set => SetValue(ref _recordList, value);
        }

        public bool IsSaveEnabled
        {
            get => _isSaveEnabled;
            set => SetValue(ref _isSaveEnabled, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            // The list is built locally and assigned only after every read has succeeded, so a
            // failure part way never leaves RecordList half filled.
            var list = new BindingList<ActivityDto>();
            try
            {
                // The activity list names every activity; each one's full record is read for the
                // grid.
                foreach (var activity in DataSvc.GetCollection<ActivityListDto>())
                {
                    var dto = DataSvc.Get<ActivityDto>(activity.ActivityId);
                    // A null result is skipped, so the grid can hold fewer rows than the activity
                    // list names.
                    if (dto != null)
                        list.Add(dto);
                }
            }
            catch (Exception ex)
            {
                // One failing read discards every record already read, and the method returns
                // before RecordList or IsSaveEnabled is touched.
                return new DbError(ex);
            }

            RecordList = list;
            IsSaveEnabled = false;
            return new Ok();
        }

        public void ListSelectionChanged(List<ActivityDto> selections)
        {
            // A null selection and a multiple selection both disable Use; for example, two
            // selected rows give a Count of 2, so the result is false.
            IsSaveEnabled = selections != null && selections.Count == 1;
        }
    }
}
