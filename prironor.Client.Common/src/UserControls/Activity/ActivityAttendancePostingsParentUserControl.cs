/*
 * Shows and maintains the list of attendance postings for one attendee. InitializeStart accepts a
 * single view-data argument and builds the list view model from it. It then registers that view
 * model with the base control, titles the window with the attendee's name, and sets up the add,
 * edit and delete buttons and the grid sort.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Shared.Base;
using prironor.Client.Common.ViewModels.Activity;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;
using prironor.Shared.Results;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Extensions;

namespace prironor.Client.Common.UserControls.Activity
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ActivityAttendancePostingsParentUserControl : MtListMaintParentUserControl
    {
        #region Constructor
        public ActivityAttendancePostingsParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }
        #endregion

        #region Fields
        #endregion

        #region Properties
        /// <summary>The source vm</summary>
        IListMaintParentViewModel<prironor.Shared.DTOs.Activities.ActivityPostingDto> SourceVm { get; set; }
        #endregion

        #region Initialization Methods
        /// <summary>The initialize start</summary>
        /// <param name="args">The args</param>
        /// <returns>An i result</returns>
        protected override IResult InitializeStart(object[] args)
        {
            IResult retval;
            // Any argument set other than the attendee-postings view data ends start-up with an
            // invalid-argument error.
            if (!CheckArgs(args, typeof(prironor.Shared.DTOs.ViewData.ViewDataAttendeePostingsMaintDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var vd = (prironor.Shared.DTOs.ViewData.ViewDataAttendeePostingsMaintDto)args[0];
            // The view data goes to the view model, so the list is tied to the attendee it
            // describes.
            SourceVm = new ActivityAttendancePostingsParentViewModel(VmSvcPkg, vd);

            retval = SourceVm.Initialize(this);
            if (retval.IsError)
            {
                return retval;
            }

            // The view model is registered only after it has initialized without error.
            SetSourceViewModel(SourceVm, true);
            // For an attendee name "X", the title is "Attendance Postings (X)"; a null name gives
            // "Attendance Postings ()".
            WindowTitle = "Attendance Postings (" + vd.AttendeeName + ")";

            SetupButtons();
            // The grid sort is set for the posting type shown in the list.
            gvList.SetSort<prironor.Shared.DTOs.Activities.ActivityPostingDto>();

            return retval;
        }
        /// <summary>The setup buttons</summary>
        private void SetupButtons()
        {
            // All three actions are allowed here, but each is still gated by its own security key,
            // and SetVisibleButtons applies the set.
            prironor.Shared.DTOs.Settings.ListMaintButtonBarSettingsDto buttonSettings = new prironor.Shared.DTOs.Settings.ListMaintButtonBarSettingsDto();
            {
                buttonSettings.AllowAdd = true;
                buttonSettings.AllowEdit = true;
                buttonSettings.AllowDelete = true;
                buttonSettings.AddSecurityKeyword = Enum.SecurityKey.ActivityAttendancePostingsMaintChildAdd;
                buttonSettings.EditSecurityKeyword = Enum.SecurityKey.ActivityAttendancePostingsMaintChildEdit;
                buttonSettings.DeleteSecurityKeyword = Enum.SecurityKey.ActivityAttendancePostingsMaintChildDelete;
            };
            SetVisibleButtons(buttonSettings);
        }
        #endregion
    }
}
