/*
 * Shows a read-only summary of one facility activity: its details, posting totals and attendance
 * counts. InitializeStart reads the activity id from its arguments and builds the view model.
 * InitializeDataBindings then wires each display field one-way to that view model's summary DTO,
 * so the start step must run first. The Details button hands off to the view model.
 */
using System.Windows.Forms;
using prironor.Client.Activities.ViewModels.FrontDesk;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Activities.UserControls.FrontDesk
{
	public partial class FrontDeskActivitySummaryUserControl : MtUserControlBase
	{
		public FrontDeskActivitySummaryUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		/// <summary>
		/// Assigned only in InitializeStart and null until then, so the bindings and the click
		/// handler depend on that step having run.
		/// </summary>
		private FrontDeskActivitySummaryViewModel SourceVm { get; set; }
		
		protected override IResult InitializeStart(object[] args)
		{
			// If CheckArgs rejects the arguments, an error result is returned instead of throwing,
			// and SourceVm stays unset.
			if (!CheckArgs(args, typeof(ViewDataTDto<int>)))
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // The cast relies on the check above having accepted args[0] as a ViewDataTDto<int>.
            int facilityActivityId = ((ViewDataTDto<int>)args[0]).Value;
            
            SourceVm = new FrontDeskActivitySummaryViewModel(this.VmSvcPkg, facilityActivityId);
            // The view model's own initialization result becomes this method's result, so its
            // failure reaches the caller.
            return SourceVm.Initialize(this);
		}

		protected override IResult InitializeDataBindings()
		{
            // Values flow only from the DTO to the controls, which matches the read-only controls.
            BindingService.SetOneWay(tbActivity, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.ActivityName);
            BindingService.SetOneWay(tbLocation, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.ActivityLocation);
            BindingService.SetOneWay(tbActivityType, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.ActivityTypeName);
            BindingService.SetOneWay(emStartDate, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.ActivityStartDate);
            BindingService.SetOneWay(emEndDate, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.ActivityEndDate);
            BindingService.SetOneWay(tbCapacity, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.Capacity);
            BindingService.SetOneWay(tbOverbook, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.IsAllowOverbookingText);
            BindingService.SetOneWay(tbEnforceDates, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.IsEnforceDatesText);            
            BindingService.SetOneWay(tbDescription, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.ActivityDescription);
            
            BindingService.SetOneWay(emCredits, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.CreditBalance);
            BindingService.SetOneWay(emDebits, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.DebitBalance);
            BindingService.SetOneWay(emBalance, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.Total);
            
            BindingService.SetOneWay(emUniqueCount, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.UniqueAttendanceCount);
            BindingService.SetOneWay(emTotalCount, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.TotalAttendanceCount);
            BindingService.SetOneWay(emGuestCount, "Text", SourceVm.SummaryDto, () => SourceVm.SummaryDto.GuestCount);
            
            btnDetails.ClickSecure += (e, p) => SourceVm.OpenDetails();

            return new Ok();
		}
		
		/// <summary>
		/// Always reports success without writing anything.
		/// </summary>
		public override bool SaveChanges()
		{
			return true;
		}
    }
}
