namespace prironor.Client.Common.UserControls.Activity
{
    using Shared.CustomControls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel.Composition;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    using Base;
    using Shared.DTOs.Picklists;
    using ViewModels.Activity;
    using Shared.DTOs.Settings;
    using Shared.Interfaces.Exceptions;
    using Shared.Results;

    /// <summary>
    /// UserControl for Attendance Grid Settings.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AttendanceGridSettingsUserControl : prironor.Shared.Base.MtUserControlBase
    {
        /// <summary>
        /// The Save/close UserControl.
        /// </summary>
        private prironor.Shared.UserControls.SaveCloseUserControl _buttonBar;

        /// <summary>
        /// Include activity picklist?
        /// </summary>
        private bool _useActivityPref;

        #region Constructor
        /// <summary>Constructor</summary>
        public AttendanceGridSettingsUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();   // must follow InitializeComponent()
        }
        #endregion

        #region Properties

        private AttendanceGridSettingsViewModel SourceVm { get; set; }
        #endregion

        #region MtBaseUserControl Overrides
        /// <summary>
        /// Initialization for the start of the composition process
        /// </summary>
        /// <param name="args">params to pass to method</param>
        /// <returns>result: was there an error?</returns>
        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(prironor.Shared.DTOs.ViewData.ViewDataAttendanceGridPreferencesDto), typeof(prironor.Shared.UserControls.SaveCloseUserControl)))
            {
                return new prironor.Shared.Results.AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            prironor.Shared.DTOs.ViewData.ViewDataAttendanceGridPreferencesDto viewData = (prironor.Shared.DTOs.ViewData.ViewDataAttendanceGridPreferencesDto)args[0];
            _buttonBar = (prironor.Shared.UserControls.SaveCloseUserControl)args[1];

            _useActivityPref = viewData.CallerSource == prironor.Enum.GridPreferenceCallerSource.GridSettingsPrefs;

            SourceVm = new AttendanceGridSettingsViewModel(VmSvcPkg, viewData);

            return SourceVm.Initialize(this);
        }

        /// <summary>
        /// Initialization of data source bindings.
        /// </summary>
        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeDataBindings()
        {
            SetupToolTips();

            if (!_useActivityPref)
            {
                ddActivity.Visible = false;
                lblActivity.Visible = false;
            }
            else
            {
                // BINDINGS:
                prironor.Shared.Services.BindingService.Set<BindingList<ActivityListDto>>(
                   ddActivity, nameof(ddActivity.DataSource), SourceVm, () => SourceVm.ActivityList,
                   DataSourceUpdateMode.OnPropertyChanged);
                ddActivity.DisplayMember = nameof(ActivityListDto.DisplayValueProperty);
                prironor.Shared.Services.BindingService.Set<ActivityListDto>(
                    ddActivity, nameof(ddActivity.SelectedValue), SourceVm, () => SourceVm.SelectedActivity,
                    DataSourceUpdateMode.OnPropertyChanged);
                prironor.Shared.Services.BindingService.Set(
                    ddActivity, nameof(ddActivity.Enabled), SourceVm, () => SourceVm.IsActivitySelectionEnabled,
                    DataSourceUpdateMode.OnPropertyChanged);
            }

            prironor.Shared.Services.BindingService.Set<BindingList<GridTimeFrameSettingsDto>>(
               ddAttendanceLimit, nameof(ddAttendanceLimit.DataSource), SourceVm, () => SourceVm.TimeFrameList,
               DataSourceUpdateMode.OnPropertyChanged);
            ddAttendanceLimit.DisplayMember = nameof(GridTimeFrameSettingsDto.DisplayValueProperty);
            prironor.Shared.Services.BindingService.Set<GridTimeFrameSettingsDto>(
                ddAttendanceLimit, nameof(ddAttendanceLimit.SelectedValue), SourceVm, () => SourceVm.SelectedTimeFrame,
                DataSourceUpdateMode.OnPropertyChanged);
           

            prironor.Shared.Services.BindingService.SetOneWay(_buttonBar.SaveButton, nameof(_buttonBar.SaveButton.Enabled),
                SourceVm, () => SourceVm.IsDirty);

            return new Ok();
        }

        /// <summary>
        /// Verify that the form can now be closed. This checks things such as unsaved data.
        /// If this returns false, the form being hosted should not be allowed to close.
        /// </summary>
        /// <returns>true if the form can be closed; false if not</returns>
        public override bool SaveChanges()
        {
            if (!this.ValidateChildren()) { return false; }
            return SourceVm.SaveChanges();
        }

        /// <summary>
        /// Cancel any changes.
        /// </summary>
        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        /// <summary>
        /// Validation Rules
        /// </summary>
        /// <param name="rules">Collection to add rules to.</param>
        /// <returns>Result of rule composition.</returns>
        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeValidation(ref List<prironor.Shared.Base.ValidationRule> rules)
        {
            prironor.Shared.Base.ValidationRule rule = new prironor.Shared.Base.ValidationRule
            {
                TargetControl = ddActivity,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (_useActivityPref && SourceVm.SelectedActivity == null)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            rule = new prironor.Shared.Base.ValidationRule
            {
                TargetControl = ddAttendanceLimit,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (SourceVm.SelectedTimeFrame == null)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        #endregion

        /// <summary>
        /// Setup tooltips.
        /// </summary>
        private void SetupToolTips()
        {
            ddActivity.ToolTipText = "Only show attendance data for a specific activity.";

            ddAttendanceLimit.ToolTipText = "Only include records where the Attendance Start Date is within the previous specified number of days.";
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblActivity = new prironor.Shared.CustomControls.MtLabel();
            this.lblAttendanceLimit = new prironor.Shared.CustomControls.MtLabel();
            this.ddAttendanceLimit = new prironor.Shared.CustomControls.MtComboBox();
            this.ddActivity = new prironor.Shared.CustomControls.MtComboBox();
            this.mtLabelTitle1 = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAttendanceLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAttendanceLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblActivity
            // 
            this.lblActivity.AutoSize = false;
            this.lblActivity.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActivity.Location = new System.Drawing.Point(3, 29);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(126, 20);
            this.lblActivity.TabIndex = 9;
            this.lblActivity.Text = "Limit to Activity";
            this.lblActivity.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)(this.lblActivity)).ThemeName = "ControlDefault";
            this.lblActivity.ToolTipText = null;
            // 
            // lblAttendanceLimit
            // 
            this.lblAttendanceLimit.AutoSize = false;
            this.lblAttendanceLimit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAttendanceLimit.Location = new System.Drawing.Point(3, 2);
            this.lblAttendanceLimit.Name = "lblAttendanceLimit";
            this.lblAttendanceLimit.Size = new System.Drawing.Size(126, 20);
            this.lblAttendanceLimit.TabIndex = 6;
            this.lblAttendanceLimit.Text = "Limit to Previous";
            this.lblAttendanceLimit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)(this.lblAttendanceLimit)).ThemeName = "ControlDefault";
            this.lblAttendanceLimit.ToolTipText = null;
            // 
            // ddAttendanceLimit
            // 
            this.ddAttendanceLimit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAttendanceLimit.AutoSize = false;
            this.ddAttendanceLimit.DefaultItemsCountInDropDown = 20;
            this.ddAttendanceLimit.Disabled = false;
            this.ddAttendanceLimit.DropDownAnimationEnabled = true;
            this.ddAttendanceLimit.Location = new System.Drawing.Point(135, 3);
            this.ddAttendanceLimit.MaxDropDownItems = 20;
            this.ddAttendanceLimit.Name = "ddAttendanceLimit";
            this.ddAttendanceLimit.Size = new System.Drawing.Size(81, 20);
            this.ddAttendanceLimit.TabIndex = 0;
            ((Telerik.WinControls.RadControl)(this.ddAttendanceLimit)).ThemeName = "ControlDefault";
            this.ddAttendanceLimit.ToolTipText = null;
            // 
            // ddActivity
            // 
            this.ddActivity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddActivity.AutoSize = false;
            this.ddActivity.DefaultItemsCountInDropDown = 20;
            this.ddActivity.Disabled = false;
            this.ddActivity.DropDownAnimationEnabled = true;
            this.ddActivity.Location = new System.Drawing.Point(135, 29);
            this.ddActivity.MaxDropDownItems = 20;
            this.ddActivity.Name = "ddActivity";
            this.ddActivity.Size = new System.Drawing.Size(225, 20);
            this.ddActivity.TabIndex = 1;
            ((Telerik.WinControls.RadControl)(this.ddActivity)).ThemeName = "ControlDefault";
            this.ddActivity.ToolTipText = null;
            // 
            // mtLabelTitle1
            // 
            this.mtLabelTitle1.AutoSize = false;
            this.mtLabelTitle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtLabelTitle1.Location = new System.Drawing.Point(222, 3);
            this.mtLabelTitle1.Name = "mtLabelTitle1";
            this.mtLabelTitle1.Size = new System.Drawing.Size(72, 18);
            this.mtLabelTitle1.TabIndex = 10;
            this.mtLabelTitle1.Text = "Days";
            ((Telerik.WinControls.RadControl)(this.mtLabelTitle1)).ThemeName = "ControlDefault";
            this.mtLabelTitle1.ToolTipText = null;
            // 
            // AttendanceGridSettingsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mtLabelTitle1);
            this.Controls.Add(this.ddActivity);
            this.Controls.Add(this.ddAttendanceLimit);
            this.Controls.Add(this.lblActivity);
            this.Controls.Add(this.lblAttendanceLimit);
            this.Name = "AttendanceGridSettingsUserControl";
            this.Size = new System.Drawing.Size(382, 58);
            ((System.ComponentModel.ISupportInitialize)(this.lblActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAttendanceLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAttendanceLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabelTitle1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MtLabel lblAttendanceLimit;
        private MtLabel lblActivity;
        private ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtComboBox ddAttendanceLimit;
        private prironor.Shared.CustomControls.MtComboBox ddActivity;
        private prironor.Shared.CustomControls.MtLabelTitle mtLabelTitle1;
    }
}
