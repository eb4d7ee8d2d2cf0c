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
            return (IResult)new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
        this._buttonBar = (SaveCloseUserControl)args[0];
        InputDateRangeDto inputDateRangeDto = (InputDateRangeDto)args[1];
        ((Control)this.gbDates).Text = inputDateRangeDto.GeneralLabel;
        this.SourceVm = new InputDateRangeViewModel(this.VmSvcPkg, inputDateRangeDto);
        return this.SourceVm.Initialize((IMtViewModelParent)this);
    }

    protected override IResult InitializeDataBindings()
    {
        // The save button belongs to the caller's bar, so this binding reaches outside the
        // control; InitializeStart must have stored the bar first.
        BindingService.Set<bool>((Control)this._buttonBar.btnSave, "Enabled", (object)this.SourceVm, (Expression<Func<bool>>)(() => this.SourceVm.IsSaveAllowed), DataSourceUpdateMode.OnPropertyChanged, true);
        // The dates bind to the DTO, not the view model, so edits land directly in NewStartValue
        // and NewEndValue.
        BindingService.Set<DateTime>((Control)this.dtStartDate, "Value", (object)this.SourceVm.InputDto, (Expression<Func<DateTime>>)(() => this.SourceVm.InputDto.NewStartValue), DataSourceUpdateMode.OnPropertyChanged, true);
        BindingService.Set<DateTime>((Control)this.dtEndDate, "Value", (object)this.SourceVm.InputDto, (Expression<Func<DateTime>>)(() => this.SourceVm.InputDto.NewEndValue), DataSourceUpdateMode.OnPropertyChanged, true);
        return (IResult)new Ok();
    }

    protected override IResult InitializeValidation(ref List<ValidationRule> rules)
    {
        MtDateBox ctl = this.dtStartDate;
        MtDateBox mctl = this.dtEndDate;
        ValidationRule validationRule = new ValidationRule()
        {
            TargetControl = (Control)ctl,
            ErrorMessage = "The start date must precede the end date.",
            ValidationTest = (Func<bool>)(() =>
                ctl.Value > (DateTime)((RadDateTimePicker)mctl).Value ? false : true)
        };
        rules.Add(validationRule);
        return (IResult)new Ok();
    }

    public override bool SaveChanges()
    {
        // Validation runs first and short-circuits, so the view model never saves an inverted
        // range.
        return this.ValidateChildren() && this.SourceVm.SaveChanges();
    }

    public override void SetInitialCursorPosition()
    {
        ((Control)this.dtStartDate).Focus();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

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
        ((Control)this.gbDates).SuspendLayout();
        this.SuspendLayout();
        ((Control)this.dtStartDate).AutoSize = false;
        this.dtStartDate.Disabled = false;
        ((Control)this.dtStartDate).Font = new Font("Segoe UI", 8.25f);
        ((RadDateTimePicker)this.dtStartDate).Format = DateTimePickerFormat.Short;
        ((Control)this.dtStartDate).Location = new Point(84, 30);
        ((RadDateTimePicker)this.dtStartDate).Name = "dtStartDate";
        ((Control)this.dtStartDate).Size = new Size(95, 20);
        ((Control)this.dtStartDate).TabIndex = 0;
        ((Control)this.dtStartDate).TabStop = false;
        ((Control)this.dtStartDate).Text = "01/01/2024";
        ((RadControl)this.dtStartDate).ThemeName = "ControlDefault";
        this.dtStartDate.ToolTipText = (string)null;
        ((RadDateTimePicker)this.dtStartDate).Value = new DateTime(2024, 1, 1, 0, 0, 0, 0);
        ((Control)this.dtEndDate).AutoSize = false;
        this.dtEndDate.Disabled = false;
        ((Control)this.dtEndDate).Font = new Font("Segoe UI", 8.25f);
        ((RadDateTimePicker)this.dtEndDate).Format = DateTimePickerFormat.Short;
        ((Control)this.dtEndDate).Location = new Point(84, 56);
        ((RadDateTimePicker)this.dtEndDate).Name = "dtEndDate";
        ((Control)this.dtEndDate).Size = new Size(95, 20);
        ((Control)this.dtEndDate).TabIndex = 1;
        ((Control)this.dtEndDate).TabStop = false;
        ((Control)this.dtEndDate).Text = "01/01/2024";
        ((RadControl)this.dtEndDate).ThemeName = "ControlDefault";
        this.dtEndDate.ToolTipText = (string)null;
        ((RadDateTimePicker)this.dtEndDate).Value = new DateTime(2024, 1, 1, 0, 0, 0, 0);
        ((Control)this.lblStartDate).AutoSize = false;
        ((Control)this.lblStartDate).Font = new Font("Segoe UI", 8.25f);
        ((Control)this.lblStartDate).Location = new Point(23, 30);
        ((Control)this.lblStartDate).Name = "lblStartDate";
        ((Control)this.lblStartDate).Size = new Size(55, 20);
        ((Control)this.lblStartDate).TabIndex = 1;
        ((Control)this.lblStartDate).Text = "Start";
        ((RadLabel)this.lblStartDate).TextAlignment = ContentAlignment.MiddleRight;
        ((RadControl)this.lblStartDate).ThemeName = "ControlDefault";
        this.lblStartDate.ToolTipText = (string)null;
        ((Control)this.lblEndDate).AutoSize = false;
        ((Control)this.lblEndDate).Font = new Font("Segoe UI", 8.25f);
        ((Control)this.lblEndDate).Location = new Point(23, 56);
        ((Control)this.lblEndDate).Name = "lblEndDate";
        ((Control)this.lblEndDate).Size = new Size(55, 20);
        ((Control)this.lblEndDate).TabIndex = 1;
        ((Control)this.lblEndDate).Text = "End";
        ((RadLabel)this.lblEndDate).TextAlignment = ContentAlignment.MiddleRight;
        ((RadControl)this.lblEndDate).ThemeName = "ControlDefault";
        this.lblEndDate.ToolTipText = (string)null;
        ((Control)this.gbDates).AccessibleRole = AccessibleRole.Grouping;
        ((Control)this.gbDates).Controls.Add((Control)this.lblStartDate);
        ((Control)this.gbDates).Controls.Add((Control)this.lblEndDate);
        ((Control)this.gbDates).Controls.Add((Control)this.dtStartDate);
        ((Control)this.gbDates).Controls.Add((Control)this.dtEndDate);
        ((Control)this.gbDates).Font = new Font("Segoe UI", 8.25f);
        ((RadGroupBox)this.gbDates).HeaderText = "Date Range";
        ((Control)this.gbDates).Location = new Point(7, 3);
        ((Control)this.gbDates).Name = "gbDates";
        ((Control)this.gbDates).Size = new Size(211, 90);
        ((Control)this.gbDates).TabIndex = 0;
        ((Control)this.gbDates).Text = "Date Range";
        this.AutoScaleMode = AutoScaleMode.None;
        this.Controls.Add((Control)this.gbDates);
        this.Name = nameof(InputDateRangeUserControl);
        this.Size = new Size(226, 100);
        ((System.ComponentModel.ISupportInitialize)this.dtStartDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.dtEndDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lblStartDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lblEndDate).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.gbDates).EndInit();
        ((Control)this.gbDates).ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
