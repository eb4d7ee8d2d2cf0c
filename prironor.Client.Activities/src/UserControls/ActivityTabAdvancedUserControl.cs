/*
 * Hosts three sub-grids (attendance limits, automatic postings and check-in/out reports) as one
 * record tab section. They share one ActivityDataContainer, one dirty flag and one save or cancel.
 * InitializeStart must run first: it stores the container and the host's save/close buttons, and
 * stops if the activity has no id yet. It then initializes each grid and hooks that grid's change
 * event to CheckForDirty. Activate binds the Save button's Enabled state to IsSomethingDirty, so
 * the button follows what CheckForDirty computes.
 */
using prironor.Client.Activities.Services;
using prironor.Client.Common.Services;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace prironor.Client.Activities.UserControls
{
    [System.ComponentModel.Composition.Export, System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class ActivityTabAdvancedUserControl : MtUserControlBase, IMtWorkspaceRecordTabSection
    {

        #region member variables

        /// <summary>
        /// Activity data handed to every sub-grid's Initialize; it is set only in InitializeStart.
        /// </summary>
        private ActivityDataContainer _activityData;
        private bool _isSomethingDirty = false;
        /// <summary>
        /// Stays null until InitializeStart stores it, and Activate dereferences it.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        #endregion

        #region constructors

        public ActivityTabAdvancedUserControl() : base()
        {
            // This call is required by the designer.
            InitializeComponent();

        #endregion

        }
        #region properties

        public string WindowTitle => "Advanced Settings";
        public bool IsSomethingDirty
        {
            get => _isSomethingDirty;
            set => base.SetValue(ref _isSomethingDirty, value, nameof(IsSomethingDirty));
        }
        #endregion

        #region methods
        protected override IResult InitializeStart(object[] args)
        {

            // arg parameters 
            if (base.CheckArgs(args, new Type[] { typeof(ActivityDataContainer), typeof(SaveCloseUserControl) }) == false)
            {
                // Returned when CheckArgs rejects the args against the expected types, an
                // ActivityDataContainer first and a SaveCloseUserControl second.
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            // save the arguments
            _activityData = (ActivityDataContainer)args[0];
            _saveCloseButtons = (SaveCloseUserControl)args[1];
            this.Text = WindowTitle;

            // verify the activity has been created
            if (_activityData.GeneralData.ActivityId == 0)
            {
                // An ActivityId of 0 makes this method ask for the parent to be saved first. It
                // returns Cancel rather than an error, and no sub-grid is initialized.
                Messenger.Default.Send(new NotificationSaveParentFirstMessage());
                return new Cancel("");
            }

            // Each step returns on its first error, so a failure in the limits grid leaves
            // postings and reports uninitialized and without change handlers.
            IResult result = InitializeAttendanceLimits();
            if (result.IsError)
            { return result; }

            result = InitializeAutoPosts();
            if (result.IsError)
            { return result; }

            result = InitializeReports();
            if (result.IsError)
            { return result; }

            return new Ok();

        }
        public override bool SaveChanges()
        {
            // Saves run in the order limits, postings, reports. A failed save skips the later
            // grids and leaves IsSomethingDirty unchanged.
            bool success = ucAttendanceLimit.SaveChanges();
            if (success)
            {
                success = ucAutoPost.SaveChanges();
            }
            if (success)
            {
                success = ucReports.SaveChanges();
            }
            if (success)
            {
                this.IsSomethingDirty = false;
            }
            return success;
        }
        public override void CancelChanges()
        {
            // All three grids are cancelled unconditionally, and the flag is cleared without
            // asking them for pending changes.
            ucAttendanceLimit.CancelChanges();
            ucAutoPost.CancelChanges();
            ucReports.CancelChanges();
            IsSomethingDirty = false;
        }
        public IMtUserControl GetPrimaryUserControl() => this;
        /// <summary>
        /// Always reports valid; this section runs no checks of its own.
        /// </summary>
        public bool ValidateChanges() => true;
        public void Activate()
        {
            // Clearing any existing binding first means repeated activation does not stack
            // bindings on the Save button.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.SetOneWay(_saveCloseButtons.SaveButton,
                            nameof(Enabled), this, () => IsSomethingDirty);

        }
        private IResult InitializeAttendanceLimits()
        {
            // initialize the attendance limits
            IResult result = ucAttendanceLimit.Initialize(new object[] { _activityData });
            if (result.IsError)
            { return result; }

            // register this controls event listener
            ucAttendanceLimit.OnChangesMade += (o, e) => CheckForDirty();
            return result;

        }

        private IResult InitializeAutoPosts()
        {
            // initialize the automatic postings
            IResult result = ucAutoPost.Initialize(new object[] { _activityData });
            if (result.IsError)
            { return result; }

            // register this controls event listener
            ucAutoPost.OnChangesMade += (o, e) => CheckForDirty();
            return result;

        }
        private IResult InitializeReports()
        {
            // initialize the reports
            IResult result = ucReports.Initialize(new object[] { _activityData });
            if (result.IsError)
            { return result; }

            // register this controls event listener
            ucReports.OnChangesMade += (o, e) => CheckForDirty();
            return result;

        }

        /// <summary>
        /// Recomputes the flag from all three grids instead of toggling it. If postings and limits
        /// were both edited and limits were then reverted, postings still reports pending changes,
        /// so the flag stays true.
        /// </summary>
        private void CheckForDirty()
        {
            // determine if any subcontrol has made changes
            if (this.ucAutoPost.ChangesPending() ||
                this.ucAttendanceLimit.ChangesPending() ||
                this.ucReports.ChangesPending())
            {
                IsSomethingDirty = true;
            }
            else
            {
                this.IsSomethingDirty = false;
            }
        }
        #endregion
    }
}
