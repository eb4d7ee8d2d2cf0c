/*
 * Copy-activity dialog together with the user control it hosts. The form lays out the control and
 * makes itself a fixed dialog. Its InitializeForm accepts only a ViewDataTDto<CopyActivityDto> and
 * hands that view data and MainButtonBar to the control. It then switches to popup OK/Cancel mode
 * and makes the control primary. The control binds the name box and the two toggles to the DTO and
 * enables Save from the DTO's IsDirty. It validates that the name is not blank and does nothing
 * more on OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Activities.Views
{
    /// <summary>
    /// Asks for the name of an activity's copy and whether its attendance and postings go along.
    /// The activity list's Copy opens it with a ViewDataTDto&lt;CopyActivityDto&gt;; OK leaves the
    /// choices in that DTO for the copy command.
    /// </summary>
    [Export("CopyActivityView", typeof(Form)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class CopyActivityView : ViewDialogBase
    {
        private CopyActivityUserControl ucCopyActivity;

        public CopyActivityView()
        {
            ucCopyActivity = new CopyActivityUserControl { Location = new Point(6, 7), Name = "ucCopyActivity", Size = new Size(494, 92), TabIndex = 1 };
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            MainButtonBar.Location = new Point(265, 107);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(507, 145);
            Controls.Add(ucCopyActivity);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CopyActivityView";
            Controls.SetChildIndex(MainButtonBar, 0);
            Controls.SetChildIndex(ucCopyActivity, 0);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            ControlModService.SetFixedDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // A null or differently typed view data returns AppErrorInvalidArg before the control
            // is initialised.
            if (!(viewDataParm is ViewDataTDto<CopyActivityDto> copyData))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // The arguments arrive in this order: the view data, then the button bar.
            // CopyActivityUserControl.InitializeStart expects exactly that order.
            var result = ucCopyActivity.Initialize(copyData, MainButtonBar);
            if (result.IsError)
                return result;

            SetOkCancelMode(OkCancelMode.PopupDialog);
            SetPrimaryUserControl(ucCopyActivity);
            Text = "Copy Activity";
            LogOpenCloseEvent(EventLogArea.Interface, Text);
            // Only a non-error control result reaches this point, and it is passed back as the
            // form's result.
            return result;
        }
    }

    /// <summary>
    /// The new name and the two choices of an activity copy, bound to the CopyActivityDto.
    /// </summary>
    public class CopyActivityUserControl : MtUserControlBase
    {
        /// <summary>
        /// This is the Value held by the caller's view data, so the two-way bindings write the
        /// user's input into that same object.
        /// </summary>
        private CopyActivityDto _copySettings;
        /// <summary>
        /// Button bar of the hosting form; only its Save button's Enabled state is bound.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        private MtTextBoxControl tbNewName;
        private MtToggle tgCopyAttendance;
        private MtToggle tgCopyPostings;

        public CopyActivityUserControl()
        {
            // MaxLength caps the typed name at 255 characters.
            tbNewName = new MtTextBoxControl { Location = new Point(135, 8), MaxLength = 255, Name = "tbNewName", Size = new Size(340, 20), TabIndex = 0 };
            tgCopyAttendance = new MtToggle { Location = new Point(135, 36), Name = "tgCopyAttendance", OffText = "NO", OnText = "YES", Size = new Size(50, 20), TabIndex = 1 };
            tgCopyPostings = new MtToggle { Location = new Point(135, 62), Name = "tgCopyPostings", OffText = "NO", OnText = "YES", Size = new Size(50, 20), TabIndex = 2 };
            // Each label sits at x 4 and is 125 wide, so its right-aligned text ends just before
            // the inputs at x 135. The tops 8, 36 and 62 line each label up with its input.
            Controls.AddRange(new Control[]
            {
                Label("New Activity Name", 8), tbNewName, Label("Copy Attendance", 36), tgCopyAttendance, Label("Copy Postings", 62), tgCopyPostings
            });
            Name = "CopyActivityUserControl";
            Size = new Size(494, 92);
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Anything other than exactly a ViewDataTDto<CopyActivityDto> followed by a
            // SaveCloseUserControl returns AppErrorInvalidArg, and both fields stay unset.
            if (!CheckArgs(args, typeof(ViewDataTDto<CopyActivityDto>), typeof(SaveCloseUserControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _copySettings = ((ViewDataTDto<CopyActivityDto>)args[0]).Value;
            _buttonBar = (SaveCloseUserControl)args[1];
            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // OnPropertyChanged pushes each keystroke and each toggle change into the DTO at once
            // rather than on leaving the control.
            BindingService.Set(tbNewName, nameof(tbNewName.Text), _copySettings, () => _copySettings.NewName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgCopyAttendance, nameof(tgCopyAttendance.Value), _copySettings, () => _copySettings.IsCopyAttendance, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tgCopyPostings, nameof(tgCopyPostings.Value), _copySettings, () => _copySettings.IsCopyPostings, DataSourceUpdateMode.OnPropertyChanged, true);
            // OK is offered once the copy has a name (the list proposes one).
            BindingService.SetOneWay(_buttonBar.SaveButton, nameof(Enabled), _copySettings, () => _copySettings.IsDirty);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The rule fails for an empty name and for one made only of whitespace, such as three
            // spaces.
            rules.Add(new ValidationRule
            {
                TargetControl = tbNewName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => !string.IsNullOrWhiteSpace(tbNewName.Text)
            });
            return new Ok();
        }

        /// <summary>
        /// OK only checks the name; the copy itself is made by the caller.
        /// </summary>
        public override bool SaveChanges()
        {
            // A blank name makes ValidateChildren, and so this method, return false.
            return ValidateChildren();
        }

        public override void SetInitialCursorPosition()
        {
            tbNewName.Focus();
        }

        /// <summary>
        /// Builds one fixed-size, right-aligned caption at the given top, shared by the three rows.
        /// </summary>
        private static MtLabel Label(string text, int top)
        {
            return new MtLabel { AutoSize = false, Location = new Point(4, top), Size = new Size(125, 20), Text = text, TextAlignment = ContentAlignment.MiddleRight };
        }
    }
}
