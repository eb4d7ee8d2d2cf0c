/*
 * Keeps the date ranges of one address in a master list, which is the address's own
 * AddressDateRanges collection. When an edited range is ready to save, a range that wraps past
 * year end is split into two ranges. The first ends on the picklist's last day, and the edited
 * range is changed to start on day 1. The ranges are then validated. Each change that is cloned to
 * the master list marks the address as dirty.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;
using DTOs = prironor.Shared.DTOs;

namespace prironor.Client.Common.ViewModels.Address
{
    public class AddressDateRangeParentViewModel : MtListMaintParentRemoteViewModel<AddressDateRangeDto>
    {
        #region Fields and Properties

        private readonly AddressDto _addressData;
        private BindingList<DTOs.Picklists.DayOfYearListDto> _dayOfYearList;
        private readonly IAddressDateRangeService _addressDateRangeSvc;

        #endregion

        #region Constructor and Initializers

        public AddressDateRangeParentViewModel(DTOs.General.VmServicePkg svcPkg, AddressDto addressDto, IAddressDateRangeService dateRangeService )
            : base(svcPkg)
        {
            _addressData = addressDto;
            _addressDateRangeSvc = dateRangeService;
        }

        #endregion

        #region Public Methods

        protected override IResult OnInitialize(object[] args)
        {
            MasterRecordList = _addressData.AddressDateRanges;
            // SelectedRecord is null when the address has no ranges, and SaveReady then does
            // nothing.
            SelectedRecord = RecordList?.FirstOrDefault();
            // The handler is removed before it is added, so initializing more than once does not
            // attach it twice.
            OnChangesClonedToMaster -= AddressDateRangeParentViewModel_OnChangesClonedToMaster;
            OnChangesClonedToMaster += AddressDateRangeParentViewModel_OnChangesClonedToMaster;

            return new Ok();
        }

        public override void SaveReady()
        {
            if (SelectedRecord == null) return;
            try
            {
                // When a split happens, SplitWrappedDates has already cloned both records, so the
                // selected record is cloned only when no split occurs.
                if (!SplitWrappedDates()) CloneChangesToMasterRecordList(SelectedRecord);
                // Only an exception stops the save here. The catch hands it to ExceptionSvc and
                // skips SetClean, so the record is not marked clean.
                _addressDateRangeSvc.ValidateRanges(RecordList, false);
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                return;
            }

            SelectedRecord.SetClean();
        }

        #endregion

        #region Private Methods

        private void AddressDateRangeParentViewModel_OnChangesClonedToMaster(object sender, AddressDateRangeDto e)
        {
            _addressData.IsDirty = true;
            // nameof gives only "IsDirty", so the change is raised on this view model under that
            // name.
            RaisePropertyChanged(nameof(_addressData.IsDirty));
        }

        /// <summary>
        /// Returns false, and changes nothing, when the start day is on or before the end day. For
        /// example, a range from day 300 to day 40 becomes a new range from 300 to the list's last
        /// day, while the edited record becomes 1 to 40.
        /// </summary>
        private bool SplitWrappedDates()
        {
            if (SelectedRecord.FromDayOfYear <= SelectedRecord.ToDayOfYear) return false;

            var wrappedRecord = SelectedRecord;

            // The picklist is fetched the first time a split happens and reused after that.
            if (_dayOfYearList == null) _dayOfYearList = DataSvc.GetCollection<DTOs.Picklists.DayOfYearListDto>();
            var firstDay = _dayOfYearList.First(p => p.DayOfYear == wrappedRecord.FromDayOfYear);
            // The list's last day (31 December, day 366 of the leap year the list numbers) ends the
            // first part. First throws if the start day is missing from the list.
            var lastDay = _dayOfYearList.First(p => p.DayOfYear == _dayOfYearList.Max(d => d.DayOfYear));
            // IsLinkedToDatabase is false, which marks this range as new rather than one loaded
            // from storage.
            var unwrappedRecord = new AddressDateRangeDto
            {
                AddressId = _addressData.AddressId,
                WorkspaceTypeId = _addressData.WorkspaceTypeId,
                FromDayOfYear = firstDay.DayOfYear,
                ToDayOfYear = lastDay.DayOfYear,
                FromDisplayValue = firstDay.MonthDayDisplay,
                FromDisplayValueAbbr = firstDay.MonthDayDisplayAbbr,
                ToDisplayValue = lastDay.MonthDayDisplay,
                ToDisplayValueAbbr = lastDay.MonthDayDisplayAbbr,
                IsLinkedToDatabase = false,
                IsDeleted = false,
                IsDirty = true
            };
            // The new part is added and cloned to the master list before the original record is
            // changed, so both parts reach the master list.
            RecordList.Add(unwrappedRecord);
            unwrappedRecord.SetDirty();

            CloneChangesToMasterRecordList(unwrappedRecord);

            var startOfYearRecord = _dayOfYearList.First(p => p.DayOfYear == 1);
            // Only the start day changes, so the edited record keeps its original end day.
            wrappedRecord.FromDayOfYear = startOfYearRecord.DayOfYear;
            wrappedRecord.FromDisplayValue = startOfYearRecord.MonthDayDisplay;
            wrappedRecord.FromDisplayValueAbbr = startOfYearRecord.MonthDayDisplayAbbr;
            wrappedRecord.IsDirty = true;
            CloneChangesToMasterRecordList(wrappedRecord);

            return true;
        }

        #endregion

    }
}
