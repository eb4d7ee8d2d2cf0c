using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;

namespace prironor.Client.Common.Services
{
    /// <summary>
    /// Checks seasonal address ranges held as day-of-year numbers, with each range inclusive at
    /// both ends.
    /// </summary>
    [Export(typeof(IAddressDateRangeService))]
    public class AddressDateRangeService : MtServiceBase, IAddressDateRangeService
    {
        #region Constructor and properties

        private readonly BindingList<DayOfYearListDto> _dayOfYearList;

        [ImportingConstructor]
        public AddressDateRangeService(IDataService dataSvc)
        {
            // The day list is loaded once at construction and is used only to turn a failing day
            // number into a month and day text.
            _dayOfYearList = dataSvc.GetCollection<DayOfYearListDto>();
        }
        #endregion

        /// <summary>
        /// Validates the specified collection of date ranges and ensures that 1) no date range overlaps another and 
        /// 2) if requested to do so, there are no gaps in the date range coverage. Displays appropriate error message(s) if 
        /// these situations occur.
        /// </summary>
        /// <param name="recordList">An enumerable list of address date ranges to examine</param>
        /// <param name="checkForGaps">True to check for gaps in which no address is valid, false for batch editing which shouldn't leave a gap</param>
        /// <returns>True if the date ranges are valid, false if not</returns>
        public bool ValidateRanges(IEnumerable<IDto> recordList, bool checkForGaps = false)
        {
            // The whole sequence must be typed as AddressDateRangeDto; anything else throws before
            // any checking is done.
            if (!(recordList is IEnumerable<AddressDateRangeDto>)) throw new ArgumentException($"Range validation must " +
                $"receive an enumerable list of {nameof(AddressDateRangeDto)}", nameof(recordList));

            var rl = ((IEnumerable<AddressDateRangeDto>)recordList).ToList();
            // Checks every day of the list (1 to 366: it numbers the days of a leap year).
            for (short i = 1; i <= _dayOfYearList.Count; i++)
            {
                var j = i; // Local copy or the next expression blows up
                // Deleted rows are skipped. A range whose From is greater than its To covers no
                // day in this test, so a range that wraps past year end shows up as a gap or an
                // overlap.
                var count = rl.Count(p => p.IsDeleted == false && p.FromDayOfYear <= j && p.ToDayOfYear >= j);
                switch (count)
                {
                    case 0:
                        if (checkForGaps)
                        {
                            // First throws if the day list has no entry for this day.
                            var dayOfYear = _dayOfYearList.First(p => p.DayOfYear == j).MonthDayDisplay;
                            Messenger.Default.Send(new NotificationOkMessage($"{dayOfYear} does not fall into any date range, so no address will be current on that day. " +
                                $"Please double-check and correct the date range settings to ensure all days of the year are covered by a range."));
                            // Stops at the first failing day, so only one message is shown per
                            // call.
                            return false;
                        }
                        break;
                    case 1:
                        // Okay; no error condition for this day of the year
                        break;
                    // Overlaps are always reported, whether or not gap checking is requested.
                    default:
                        var dayOfYear2 = _dayOfYearList.First(p => p.DayOfYear == j).MonthDayDisplay;
                        Messenger.Default.Send(new NotificationOkMessage($"{dayOfYear2} will fall into multiple date ranges. " +
                            $"Please double-check and correct the date range settings to ensure no ranges overlap."));
                        return false;
                }
            }

            return true;
        }

    }
}
