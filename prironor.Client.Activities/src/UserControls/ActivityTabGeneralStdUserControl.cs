/*
 * Provides the General tab section of an activity record, which edits one ActivityDataContainer
 * shared with its host. InitializeStart takes that container and the host's save/close buttons and
 * builds an ActivityGeneralViewModel over the container. Name, description, capacity and the three
 * toggles bind straight to the container's DTO, while the type list, the type selection and the
 * summary go through the view model. SaveChanges refreshes the dirty checks, does nothing when the
 * record is clean, validates, saves under a wait cursor, then refreshes again. Activate reloads
 * totals and rebinds the host's Save button to the container's IsAnyDirty.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.Services;
using prironor.Client.Activities.ViewModels;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Activities.UserControls
{
    /// <summary>
    /// The General tab of an activity: name, description, type, capacity and the attendance
    /// rules. Its Save button is enabled while the activity has changes.
    /// </summary>
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActivityTabGeneralStdUserControl : MtUserControlBase, IMtWorkspaceRecordTabSection
    {
        /// <summary>
        /// Supplied by the host as the second argument. Only its SaveButton is used, in Activate.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public ActivityTabGeneralStdUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// A default that the host may overwrite.
        /// </summary>
        public string WindowTitle { get; set; } = "General Info";

        private ActivityGeneralViewModel SourceVm { get; set; }
        /// <summary>
        /// The shared record state. Its ActivityData DTO receives most of the edits, and its
        /// IsAnyDirty decides whether saving does anything.
        /// </summary>
        private ActivityDataContainer ActivityData { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // The casts below take args[0] as the container and args[1] as the buttons, so the
            // arguments must come in that order.
            if (!CheckArgs(args, typeof(ActivityDataContainer), typeof(ISaveCloseButtonControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            ActivityData = (ActivityDataContainer)args[0];
            _saveCloseButtons = (ISaveCloseButtonControl)args[1];

            // The view model works on the same container the bindings edit, so it sees every
            // change made in the controls.
            SourceVm = new ActivityGeneralViewModel(VmSvcPkg, ActivityData);
            return SourceVm.Initialize(this);
        }

        /// <summary>
        /// The debug view shows the raw activity DTO.
        /// </summary>
        protected override IDto GetDebugPropertyDto()
        {
            return ActivityData.ActivityData;
        }

        protected override IResult InitializeDataBindings()
        {
            var activity = ActivityData.ActivityData;
            // Edits from these controls land on the DTO itself, not on the view model.
            BindingService.Set(tbName, nameof(TextBox.Text), activity, () => activity.ActivityName);
            BindingService.Set(tbDescription, nameof(TextBox.Text), activity, () => activity.ActivityDescription);
            BindingService.Set(ddActivityType, nameof(MtComboBox.DataSource), SourceVm, () => SourceVm.ActivityTypeList);
            ddActivityType.DisplayMember = nameof(ActivityTypeListDto.DisplayValueProperty);
            BindingService.Set(ddActivityType, nameof(MtComboBox.SelectedValue), SourceVm, () => SourceVm.SelectedActivityType);
            BindingService.Set(spCapacity, nameof(MtSpinControl.Value), activity, () => activity.Capacity);
            BindingService.Set(tgEnforceDates, nameof(MtToggle.Value), activity, () => activity.IsEnforceDates);
            BindingService.Set(tgOverbook, nameof(MtToggle.Value), activity, () => activity.IsOverbookAllowed);
            BindingService.Set(tgAttendanceExempt, nameof(MtToggle.Value), activity, () => activity.IsAttendanceExempt);
            // One-way only: the summary is display text from the view model and is never written
            // back.
            BindingService.SetOneWay(lblSummary, nameof(MtLabel.Text), SourceVm, () => SourceVm.SummaryText);
            return new Ok();
        }

        /// <summary>
        /// Two rules: the name must not be empty or whitespace (for example, "  " fails), and an
        /// activity type must be selected.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            rules.Add(new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => !string.IsNullOrWhiteSpace(tbName.Text)
            });
            rules.Add(new ValidationRule
            {
                TargetControl = ddActivityType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddActivityType.SelectedItem != null
            });
            return new Ok();
        }

        /// <summary>
        /// Returns true with no work when nothing is dirty. Returns false when the view model does
        /// not allow saving, or when its save fails, in which case it also sends
        /// NotificationSaveFailure. Returns true after a successful save.
        /// </summary>
        public override bool SaveChanges()
        {
            // Refreshing first lets IsAnyDirty reflect the latest edits before deciding whether to
            // save.
            ActivityData.RefreshDirtyChecks();
            if (!ActivityData.IsAnyDirty)
                return true;

            // This check looks only at SourceVm.IsSaveAllowed.
            if (!ValidateChanges())
                return false;

            // The using block restores the cursor on both exits, including the early return on
            // failure.
            using (new CursorWait())
            {
                if (!SourceVm.SaveChanges())
                {
                    Messenger.Default.Send(new NotificationSaveFailure());
                    return false;
                }
            }

            // Recomputing after the save lets IsAnyDirty, which Activate bound to the Save button,
            // turn false and disable the button.
            ActivityData.RefreshDirtyChecks();
            return true;
        }

        public bool ValidateChanges()
        {
            return SourceVm.IsSaveAllowed;
        }

        /// <summary>
        /// The dirty checks are refreshed after the view model reverts, so the Save button state
        /// follows the reverted values.
        /// </summary>
        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
            ActivityData.RefreshDirtyChecks();
        }

        public IMtUserControl GetPrimaryUserControl()
        {
            return this;
        }

        public void Activate()
        {
            // The other tabs may have recorded attendance or postings meanwhile.
            SourceVm.LoadTotals();
            // The button is shared across activations, so its old binding is removed before a new
            // one is added; without this, bindings would pile up.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(Enabled), ActivityData, () => ActivityData.IsAnyDirty);
        }

        public override void SetInitialCursorPosition()
        {
            tbName.Focus();
        }

        #region Component Designer generated code

        private IContainer components;
        private MtLabel lblName;
        private MtTextBoxControl tbName;
        private MtLabel lblDescription;
        private MtTextBoxControl tbDescription;
        private MtLabel lblActivityType;
        private MtComboBox ddActivityType;
        private MtLabel lblCapacity;
        private MtSpinControl spCapacity;
        private MtLabel lblEnforceDates;
        private MtToggle tgEnforceDates;
        private MtLabel lblOverbook;
        private MtToggle tgOverbook;
        private MtLabel lblAttendanceExempt;
        private MtToggle tgAttendanceExempt;
        private MtLabel lblSummary;

        /// <summary>
        /// Releases the designer container before the base class disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are 26 px apart (10, 36, ...), except that the description box is 60 px tall, so
        /// the type row starts at 36 + 60 + 6 = 102.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblName = new MtLabel();
            tbName = new MtTextBoxControl();
            lblDescription = new MtLabel();
            tbDescription = new MtTextBoxControl();
            lblActivityType = new MtLabel();
            ddActivityType = new MtComboBox();
            lblCapacity = new MtLabel();
            spCapacity = new MtSpinControl();
            lblEnforceDates = new MtLabel();
            tgEnforceDates = new MtToggle();
            lblOverbook = new MtLabel();
            tgOverbook = new MtToggle();
            lblAttendanceExempt = new MtLabel();
            tgAttendanceExempt = new MtToggle();
            lblSummary = new MtLabel();
            SuspendLayout();
            SetLabel(lblName, "lblName", "Activity Name", 10);
            tbName.Location = new Point(135, 10);
            tbName.MaxLength = 50;
            tbName.Name = "tbName";
            tbName.Size = new Size(300, 20);
            tbName.TabIndex = 0;
            SetLabel(lblDescription, "lblDescription", "Description", 36);
            tbDescription.Location = new Point(135, 36);
            tbDescription.Multiline = true;
            tbDescription.Name = "tbDescription";
            tbDescription.Size = new Size(300, 60);
            tbDescription.TabIndex = 1;
            SetLabel(lblActivityType, "lblActivityType", "Activity Type", 102);
            ddActivityType.Location = new Point(135, 102);
            ddActivityType.Name = "ddActivityType";
            ddActivityType.Size = new Size(200, 20);
            ddActivityType.TabIndex = 2;
            SetLabel(lblCapacity, "lblCapacity", "Capacity", 128);
            spCapacity.Location = new Point(135, 128);
            spCapacity.Maximum = 999999;
            spCapacity.Name = "spCapacity";
            spCapacity.Size = new Size(80, 20);
            spCapacity.TabIndex = 3;
            SetLabel(lblEnforceDates, "lblEnforceDates", "Enforce Dates", 154);
            SetToggle(tgEnforceDates, "tgEnforceDates", 154, 4);
            SetLabel(lblOverbook, "lblOverbook", "Allow Overbooking", 180);
            SetToggle(tgOverbook, "tgOverbook", 180, 5);
            SetLabel(lblAttendanceExempt, "lblAttendanceExempt", "Exempt from Limits", 206);
            SetToggle(tgAttendanceExempt, "tgAttendanceExempt", 206, 6);
            lblSummary.AutoSize = false;
            lblSummary.Location = new Point(135, 236);
            lblSummary.Name = "lblSummary";
            lblSummary.Size = new Size(540, 40);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.AddRange(new Control[]
            {
                lblName, tbName, lblDescription, tbDescription, lblActivityType, ddActivityType, lblCapacity, spCapacity,
                lblEnforceDates, tgEnforceDates, lblOverbook, tgOverbook, lblAttendanceExempt, tgAttendanceExempt, lblSummary
            });
            Name = "ActivityTabGeneralStdUserControl";
            Size = new Size(682, 293);
            ResumeLayout(false);
        }

        /// <summary>
        /// Labels span x = 4 to 129, right-aligned, so their text ends just left of the input
        /// column at x = 135.
        /// </summary>
        private static void SetLabel(MtLabel label, string name, string text, int top)
        {
            label.AutoSize = false;
            label.Location = new Point(4, top);
            label.Name = name;
            label.Size = new Size(125, 20);
            label.Text = text;
            label.TextAlignment = ContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Toggles sit in the same x = 135 column as the other inputs and show YES/NO.
        /// </summary>
        private static void SetToggle(MtToggle toggle, string name, int top, int tabIndex)
        {
            toggle.Location = new Point(135, top);
            toggle.Name = name;
            toggle.OffText = "NO";
            toggle.OnText = "YES";
            toggle.Size = new Size(50, 20);
            toggle.TabIndex = tabIndex;
        }

        #endregion
    }
}
