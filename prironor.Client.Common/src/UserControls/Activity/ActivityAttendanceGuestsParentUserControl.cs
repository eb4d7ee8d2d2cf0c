/*
 * Builds a list-maintenance screen for the guests of one activity attendee. It checks for a
 * ViewDataAttendeeGuestMaintDto and passes it to a new ActivityAttendanceGuestsParentViewModel.
 * Only when that view model initializes without error does it bind the view model, take the window
 * title from the attendee's name, set up the buttons and set the grid's sort.
 */
using System.ComponentModel.Composition;
using prironor.Client.Common.ViewModels.Activity;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;

namespace prironor.Client.Common.UserControls.Activity
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ActivityAttendanceGuestsParentUserControl : MtListMaintParentUserControl
    {
        public ActivityAttendanceGuestsParentUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        private IListMaintParentViewModel<ActivityGuestDto> SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // When the args do not pass the check for a ViewDataAttendeeGuestMaintDto, an
            // invalid-argument error is returned before any view model is created.
            if (!CheckArgs(args, typeof(ViewDataAttendeeGuestMaintDto)))
            {
                return new prironor.Shared.Results.AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var viewData = (ViewDataAttendeeGuestMaintDto)args[0];
            SourceVm = new ActivityAttendanceGuestsParentViewModel(VmSvcPkg, viewData);
            var result = SourceVm.Initialize(this);
            // On an initialize error the result is returned as is, so the view model is never
            // bound and the title, buttons and sort stay unset.
            if (result.IsError)
            {
                return result;
            }
            SetSourceViewModel(SourceVm, true);

            this.WindowTitle = $"Attendance Guests ({viewData.AttendeeName})";
            SetupButtons();
            this.gvList.SetSort<ActivityGuestDto>();

            return result;
        }

        private void SetupButtons()
        {
            // Add, edit and delete are all allowed, and each button carries its own security key
            // to SetVisibleButtons.
            var visible = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AddSecurityKeyword = SecurityKey.ActivityAttendanceAddGuest,
                EditSecurityKeyword = SecurityKey.ActivityAttendanceEditGuest,
                DeleteSecurityKeyword = SecurityKey.ActivityAttendanceDeleteGuest
            };
            SetVisibleButtons(visible);
        }
    }
}
