/*
 * Shows a front-desk activity's attendance in two read-only grids, one for check-ins and one for
 * check-outs, with a today-only toggle. InitializeStart creates the view model from the activity
 * id, and InitializeDataBindings then binds the grids and toggle to it, so it depends on SourceVm
 * already being set. The view model's attendance-loaded event renames the two tabs with their
 * counts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Client.Activities.ViewModels.FrontDesk;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Activities.UserControls.FrontDesk
{
  public partial class FrontDeskActivitySummaryDetailUserControl : MtUserControlBase
  {
    public FrontDeskActivitySummaryDetailUserControl() {
      InitializeComponent();
      SetTransparentBackground();
    }

    private FrontDeskActivitySummaryDetailViewModel SourceVm { get; set; }

    protected override IResult InitializeStart(object[] args) {
      // The only accepted argument is a ViewDataTDto<int> holding the activity id; anything else
      // returns an error before any view model exists.
      if (!CheckArgs(args, new[] { typeof(ViewDataTDto<int>) }))
        return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
      var frontDeskActivityId = ((ViewDataTDto<int>) args[0]).Value;
      // The designer turns off AutoGenerateColumns, so the columns must be built from the DTO
      // here.
      gvCheckIn.CreateColumns<FrontDeskAttendanceSummaryDto>();
      gvCheckOut.CreateColumns<FrontDeskAttendanceSummaryDto>();
      SourceVm = new FrontDeskActivitySummaryDetailViewModel(VmSvcPkg, frontDeskActivityId);
      // Subscribing before Initialize means a load raised during initialization still updates the
      // tab captions.
      SourceVm.OnAttendanceLoaded += SourceVm_OnAttendanceLoaded;
      return SourceVm.Initialize(this);
    }

    protected override IResult InitializeDataBindings() {
      BindingService.Set<BindingList<FrontDeskAttendanceSummaryDto>>(gvCheckIn, "DataSource", SourceVm, () => SourceVm.CheckInList, DataSourceUpdateMode.OnPropertyChanged, true);
      BindingService.Set<BindingList<FrontDeskAttendanceSummaryDto>>(gvCheckOut, "DataSource", SourceVm, () => SourceVm.CheckOutList, DataSourceUpdateMode.OnPropertyChanged, true);
      BindingService.Set<bool>(tgTodayOnly, "Value", SourceVm, () => SourceVm.IsTodayOnly, DataSourceUpdateMode.OnPropertyChanged, true);
      return new Ok();
    }

    /// <summary>
    /// Nothing here is edited, so saving always reports success.
    /// </summary>
    public override bool SaveChanges() {
      return true;
    }

    private void SourceVm_OnAttendanceLoaded(object sender, FrontDeskAttendanceLoadedEventArgs e) {
      // With 5 attendees checked in, the tab reads "Checked-In: 5", replacing the designer
      // caption.
      pageCheckIn.Text = $"Checked-In: {e.CheckedInCount}";
      pageCheckOut.Text = $"Checked-Out: {e.CheckedOutCount}";
    }
  }
}
