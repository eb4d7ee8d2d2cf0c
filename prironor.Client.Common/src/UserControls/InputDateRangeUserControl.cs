/*
 * Collects a start and end date inside a group box, taking the caller's save/close bar and a
 * date-range DTO as initialization arguments. InitializeStart stores the bar, captions the group
 * box from the DTO and builds the view model, whose own initialization result it returns. The
 * bindings then tie both pickers to the DTO and the bar's save button to the view model. A
 * validation rule on the start picker rejects a start later than the end, and SaveChanges applies
 * that rule before handing off to the view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls;

/// <summary>
/// Entry control for a start and end date; the save button stays bound to the view model and is
/// only usable when both the validation rule and the view model allow it.
/// </summary>
public class InputDateRangeUserControl : MtUserControlBase
{
    /// <summary>
    /// A reference to a bar owned by the caller; this control uses it only to bind its save button.
    /// </summary>
    private SaveCloseUserControl _buttonBar;
    private IContainer components;
    private MtDateBox dtStartDate;
    private MtDateBox dtEndDate;
    private MtLabel lblStartDate;
    private MtLabel lblEndDate;
    private MtGroupBox gbDates;

    public InputDateRangeUserControl()
    {
        this.InitializeComponent();
        this.SetTransparentBackground();
    }

    /// <summary>
    /// Assigned only in InitializeStart, so reading it earlier in bindings or SaveChanges throws a
    /// NullReferenceException.
    /// </summary>
    private InputDateRangeViewModel SourceVm { get; set; }

    protected override IResult InitializeStart(object[] args)
    {
        // Args must be exactly a SaveCloseUserControl then an InputDateRangeDto, in that order;
        // anything else returns an error before any field is set.
        if (!this.CheckArgs(args, new System.Type[2]
            {
                typeof(SaveCloseUserControl),
                typeof(InputDateRangeDto)
            }))
            return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
        this._buttonBar = (SaveCloseUserControl)args[0];
        InputDateRangeDto inputDateRangeDto = (InputDateRangeDto)args[1];
        // Replaces the designer caption "Date Range" with the label the caller supplies.
        this.gbDates.Text = inputDateRangeDto.GeneralLabel;
        this.SourceVm = new InputDateRangeViewModel(this.VmSvcPkg, inputDateRangeDto);
        // The view model's initialization result is returned unchanged, so its failure becomes
        // this control's failure.
        return this.SourceVm.Initialize(this);
    }

    protected override IResult InitializeDataBindings()
    {
        // The save button belongs to the caller's bar, so this binding reaches outside the
        // control; InitializeStart must have stored the bar first.
        BindingService.Set<bool>(this._buttonBar.btnSave, "Enabled", this.SourceVm, () => this.SourceVm.IsSaveAllowed, DataSourceUpdateMode.OnPropertyChanged, true);
        // The dates bind to the DTO, not the view model, so edits land directly in NewStartValue
        // and NewEndValue.
        BindingService.Set<DateTime>(this.dtStartDate, "Value", this.SourceVm.InputDto, () => this.SourceVm.InputDto.NewStartValue, DataSourceUpdateMode.OnPropertyChanged, true);
        BindingService.Set<DateTime>(this.dtEndDate, "Value", this.SourceVm.InputDto, () => this.SourceVm.InputDto.NewEndValue, DataSourceUpdateMode.OnPropertyChanged, true);
        return new Ok();
    }

    protected override IResult InitializeValidation(ref List<ValidationRule> rules)
    {
        // Locals captured by the validation lambda, which compares the pickers' live values each
        // time it runs.
        MtDateBox ctl = this.dtStartDate;
        MtDateBox mctl = this.dtEndDate;
        // Equal dates pass: both at the designer default of 1 Jan 2024 is valid, while a start of
        // 2 Jan with an end of 1 Jan fails, and the error is attached to the start picker.
        ValidationRule validationRule = new ValidationRule()
        {
            TargetControl = ctl,
            ErrorMessage = "The start date must precede the end date.",
            ValidationTest = () =>
                ctl.Value > mctl.Value ? false : true
        };
        rules.Add(validationRule);
        return new Ok();
    }

    public override bool SaveChanges()
    {
        // Validation runs first and short-circuits, so the view model never saves an inverted
        // range.
        return this.ValidateChildren() && this.SourceVm.SaveChanges();
    }

    public override void SetInitialCursorPosition()
    {
        this.dtStartDate.Focus();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Both pickers start at 1 Jan 2024 here; the DTO bindings replace those values once
    /// InitializeDataBindings runs.
    /// </summary>
    private void InitializeComponent()
    {
        this.dtStartDate = new MtDateBox();
        this.dtEndDate = new MtDateBox();
        this.lblStartDate = new MtLabel();
        this.lblEndDate = new MtLabel();
        this.gbDates = new MtGroupBox();
        ((System.ComponentModel.ISupportInitialize)this.dtStartDate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.dtEndDate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lblStartDate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lblEndDate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.gbDates).BeginInit();
        this.gbDates.SuspendLayout();
        this.SuspendLayout();
        this.dtStartDate.AutoSize = false;
        this.dtStartDate.Disabled = false;
        this.dtStartDate.Font = new Font("Segoe UI", 8.25f);
        this.dtStartDate.Format = DateTimePickerFormat.Short;
        this.dtStartDate.Location = new Point(84, 30);
        this.dtStartDate.Name = "dtStartDate";
        this.dtStartDate.Size = new Size(95, 20);
        this.dtStartDate.TabIndex = 0;
        this.dtStartDate.TabStop = false;
        this.dtStartDate.Text = "01/01/2024";
        ((RadControl)this.dtStartDate).ThemeName = "ControlDefault";
        this.dtStartDate.ToolTipText = null;
        this.dtStartDate.Value = new DateTime(2024, 1, 1, 0, 0, 0, 0);
        this.dtEndDate.AutoSize = false;
        this.dtEndDate.Disabled = false;
        this.dtEndDate.Font = new Font("Segoe UI", 8.25f);
        this.dtEndDate.Format = DateTimePickerFormat.Short;
        this.dtEndDate.Location = new Point(84, 56);
        this.dtEndDate.Name = "dtEndDate";
        this.dtEndDate.Size = new Size(95, 20);
        this.dtEndDate.TabIndex = 1;
        this.dtEndDate.TabStop = false;
        this.dtEndDate.Text = "01/01/2024";
        ((RadControl)this.dtEndDate).ThemeName = "ControlDefault";
        this.dtEndDate.ToolTipText = null;
        this.dtEndDate.Value = new DateTime(2024, 1, 1, 0, 0, 0, 0);
        this.lblStartDate.AutoSize = false;
        this.lblStartDate.Font = new Font("Segoe UI", 8.25f);
        this.lblStartDate.Location = new Point(23, 30);
        this.lblStartDate.Name = "lblStartDate";
        this.lblStartDate.Size = new Size(55, 20);
        this.lblStartDate.TabIndex = 1;
        this.lblStartDate.Text = "Start";
        this.lblStartDate.TextAlignment = ContentAlignment.MiddleRight;
        ((RadControl)this.lblStartDate).ThemeName = "ControlDefault";
        this.lblStartDate.ToolTipText = null;
        this.lblEndDate.AutoSize = false;
        this.lblEndDate.Font = new Font("Segoe UI", 8.25f);
        this.lblEndDate.Location = new Point(23, 56);
        this.lblEndDate.Name = "lblEndDate";
        this.lblEndDate.Size = new Size(55, 20);
        this.lblEndDate.TabIndex = 1;
        this.lblEndDate.Text = "End";
        this.lblEndDate.TextAlignment = ContentAlignment.MiddleRight;
        ((RadControl)this.lblEndDate).ThemeName = "ControlDefault";
        this.lblEndDate.ToolTipText = null;
        this.gbDates.AccessibleRole = AccessibleRole.Grouping;
        this.gbDates.Controls.Add(this.lblStartDate);
        this.gbDates.Controls.Add(this.lblEndDate);
        this.gbDates.Controls.Add(this.dtStartDate);
        this.gbDates.Controls.Add(this.dtEndDate);
        this.gbDates.Font = new Font("Segoe UI", 8.25f);
        this.gbDates.HeaderText = "Date Range";
        this.gbDates.Location = new Point(7, 3);
        this.gbDates.Name = "gbDates";
        this.gbDates.Size = new Size(211, 90);
        this.gbDates.TabIndex = 0;
        this.gbDates.Text = "Date Range";
        this.AutoScaleMode = AutoScaleMode.None;
        this.Controls.Add(this.gbDates);
        this.Name = nameof(InputDateRangeUserControl);
        this.Size = new Size(226, 100);
        ((System.ComponentModel.ISupportInitialize)this.dtStartDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.dtEndDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lblStartDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lblEndDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.gbDates).EndInit();
        this.gbDates.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
