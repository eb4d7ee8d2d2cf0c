using System;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels.FrontDesk
{
    /// <summary>
    /// Attendees of one front desk activity, split into those still checked in and those checked
    /// out. IsTodayOnly limits both lists to today's attendance and reloads them when changed.
    /// </summary>
    public class FrontDeskActivitySummaryDetailViewModel : MtViewModelBase
    {
        private readonly int _activityId;
        private bool _isTodayOnly = true;
        private BindingList<FrontDeskAttendanceSummaryDto> _checkInList;
        private BindingList<FrontDeskAttendanceSummaryDto> _checkOutList;

        public FrontDeskActivitySummaryDetailViewModel(VmServicePkg svcPkg, int activityId) : base(svcPkg)
        {
            _activityId = activityId;
        }

        /// <summary>
        /// Raised after each load with the number of rows in each list.
        /// </summary>
        public event EventHandler<FrontDeskAttendanceLoadedEventArgs> OnAttendanceLoaded;

        public BindingList<FrontDeskAttendanceSummaryDto> CheckInList
        {
            get => _checkInList;
            set => SetValue(ref _checkInList, value);
        }

        public BindingList<FrontDeskAttendanceSummaryDto> CheckOutList
        {
            get => _checkOutList;
            set => SetValue(ref _checkOutList, value);
        }

        public bool IsTodayOnly
        {
            get => _isTodayOnly;
            set
            {
                if (!SetValue(ref _isTodayOnly, value))
                    return;

                if (IsInitComplete)
                {
                    var result = LoadAttendance();
                    if (result.IsError)
                        ExceptionSvc.HandleErrorResult(result);
                }
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            return LoadAttendance();
        }

        private IResult LoadAttendance()
        {
            BindingList<FrontDeskAttendanceSummaryDto> list;
            try
            {
                // The procedure takes the date to limit to, or null for every date.
                DateTime? limitToDate = IsTodayOnly ? DateTime.Today : null;
                list = DataSvc.GetCollection<FrontDeskAttendanceSummaryDto>(_activityId, limitToDate);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // An attendee without an end date is still checked in.
            CheckInList = new BindingList<FrontDeskAttendanceSummaryDto>(list.Where(p => p.AttendanceEndDate == null).ToList());
            CheckOutList = new BindingList<FrontDeskAttendanceSummaryDto>(list.Where(p => p.AttendanceEndDate != null).ToList());

            OnAttendanceLoaded?.Invoke(this, new FrontDeskAttendanceLoadedEventArgs(CheckInList.Count, CheckOutList.Count));
            return new Ok();
        }
    }
}
