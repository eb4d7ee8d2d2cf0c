using System;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels.FrontDesk
{
    /// <summary>
    /// Summary of one front desk activity: its settings, balances and attendance counts, read once
    /// when the view opens.
    /// </summary>
    public class FrontDeskActivitySummaryViewModel : MtViewModelBase
    {
        private readonly int _activityId;

        public FrontDeskActivitySummaryViewModel(VmServicePkg svcPkg, int activityId) : base(svcPkg)
        {
            _activityId = activityId;
        }

        public FrontDeskActivitySummaryDto SummaryDto { get; private set; }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                SummaryDto = DataSvc.Get<FrontDeskActivitySummaryDto>(_activityId);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // A missing summary row still gives the bindings an object to read.
            if (SummaryDto == null)
                SummaryDto = new FrontDeskActivitySummaryDto();

            return new Ok();
        }

        /// <summary>
        /// Opens the check-in and check-out detail of the same activity.
        /// </summary>
        public void OpenDetails()
        {
            ViewSvc.OpenDialogWithParm("FrontDeskActivitySummaryDetailView", new ViewDataTDto<int>(_activityId), ParentForm);
        }
    }
}
