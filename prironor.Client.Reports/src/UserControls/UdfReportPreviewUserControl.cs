/*
 * Hosts a grid preview of a user report's column layout and hands all editing logic to a
 * UdfReportPreviewViewModel. InitializeStart takes the view data and the Save/Close bar, builds
 * and initializes the view model, and then wires the buttons. InitializeDataBindings ties the line
 * selector, the navigation buttons, the width indicator bar and the Save button to view-model
 * properties. Width drags on the grid are passed to the view model. The view model's events push
 * new preview columns and the indicator colour back into the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Client.Reports.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.UserControls;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Reports.UserControls
{
   public partial class UdfReportPreviewUserControl : MtUserControlBase
   {
      private ViewDataTDto<UserReportDto> _viewData;
      private SaveCloseUserControl _buttonBar;

      private IContainer components;
      private MtLabelTitle lblNotice;
      private MtGrid gvMain;
      private MtComboBox ddLineNumber;
      private RadPanel indicatorBar;
      private MtSplitButton btnAutoSizeChoice;
      private RadMenuItem btnSizeCurrent;
      private RadMenuItem btnSizeAll;
      private MtButton btnAutoSizeSimple;
      private Panel pnlLineNumber;
      private MtButton btnNextLine;
      private MtButton btnPrevLine;

      public UdfReportPreviewUserControl()
      {
         this.InitializeComponent();
         this.SetTransparentBackground();
         // Both auto-size buttons share one spot. The bindings show the split button and hide the
         // simple one when line numbers are visible, and the reverse otherwise.
         this.btnAutoSizeSimple.Location = this.btnAutoSizeChoice.Location;
      }

      private UdfReportPreviewViewModel SourceVm { get; set; }

      #region Base Method Overrides

      protected override IResult InitializeStart(object[] args)
      {
         // The arguments must be the report view data followed by the Save/Close bar. If they are
         // not, an error result is returned and nothing is wired.
         if (!base.CheckArgs(args, typeof(ViewDataTDto<UserReportDto>), typeof(SaveCloseUserControl)))
         {
            return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
         }

         this._viewData = (ViewDataTDto<UserReportDto>)args[0];
         this._buttonBar = (SaveCloseUserControl)args[1];

         // Reordering and sorting are turned off, so the grid's columns change only through the
         // view model's preview events and width drags.
         this.gvMain.ColumnWidthChanged += this.GvMain_ColumnWidthChanged;
         this.gvMain.AllowColumnReorder = false;
         this.gvMain.EnableSorting = false;

         this.SourceVm = new UdfReportPreviewViewModel(this.VmSvcPkg, this._viewData);
         // These handlers are attached before Initialize runs, so any preview or colour change
         // raised during initialization already reaches the grid.
         this.SourceVm.OnPreviewLineChanged += this.SourceVm_OnPreviewLineChanged;
         this.SourceVm.OnPrintableWidthBarColorChanged += this.SourceVm_OnPrintableWidthBarColorChanged;
         var result = this.SourceVm.Initialize(this);

         if (result.IsError)
         {
            return result;
         }

         // The buttons are wired only after initialization succeeds; an error result returns
         // before this point.
         this.SetupButtons();

         return result;
      }

      protected override IResult InitializeDataBindings()
      {
         BindingService.SetOneWay(this.pnlLineNumber, "Visible", this.SourceVm, () => this.SourceVm.IsLineNumberVisible);
         BindingService.SetOneWay(this.btnPrevLine, "Enabled", this.SourceVm, () => this.SourceVm.EnablePrevious);
         BindingService.SetOneWay(this.btnNextLine, "Enabled", this.SourceVm, () => this.SourceVm.EnableNext);

         this.ddLineNumber.DisplayMember = nameof(ReportLineNumberDto.DisplayValueProperty);
         // The line selector is bound both ways on property change, so picking a line in the combo
         // box updates the view model's SelectedLineNumber.
         BindingService.Set(this.ddLineNumber, "DataSource", this.SourceVm, () => this.SourceVm.LineNumberList, DataSourceUpdateMode.OnPropertyChanged, true);
         BindingService.Set(this.ddLineNumber, "SelectedValue", this.SourceVm, () => this.SourceVm.SelectedLineNumber, DataSourceUpdateMode.OnPropertyChanged, true);
         BindingService.SetOneWay(this.btnAutoSizeChoice, "Visible", this.SourceVm, () => this.SourceVm.IsLineNumberVisible);
         BindingService.SetOneWay(this.btnAutoSizeSimple, "Hidden", this.SourceVm, () => this.SourceVm.IsLineNumberVisible);

         // The indicator bar's width follows PrintableWidthPx, and its colour is set separately by
         // the view model's colour event.
         BindingService.SetOneWay(this.indicatorBar, "Width", this.SourceVm, () => this.SourceVm.PrintableWidthPx);

         // Save is enabled only while the view model reports unsaved changes.
         BindingService.Set(this._buttonBar.btnSave, "Enabled", this.SourceVm, () => this.SourceVm.IsSomethingDirty, DataSourceUpdateMode.OnPropertyChanged, true);

         return new Ok();
      }

      public override Boolean SaveChanges()
      {
         return this.SourceVm.SaveData();
      }

      #endregion

      #region Event Handlers

      private void GvMain_ColumnWidthChanged(Object sender, ColumnWidthChangedEventArgs e)
      {
         var newWidth = this.gvMain.Columns[e.ColumnIndex].Width;
         // The view model's column index is read from the column's Tag, not taken from
         // e.ColumnIndex. The Tag must hold an XElement whose value converts to an integer;
         // otherwise this explicit cast throws.
         var index = (Int32)(System.Xml.Linq.XElement)this.gvMain.Columns[e.ColumnIndex].Tag;

         this.SourceVm.ColumnWidthChanged(index, newWidth);
      }

      #endregion

      #region ViewModel Event Handlers

      private void SourceVm_OnPreviewLineChanged(Object sender, UdfPreviewLineChangeEventArgs e)
      {
         // Only columns on the event's level are shown. For example, with columns on levels 1 and
         // 2 and ColumnLevel 2, the grid is rebuilt from the level 2 columns alone, with one
         // sample data row.
         List<IGridColumnDto> cols = new List<IGridColumnDto>(e.ColumnList.Where(p => p.ColumnLevel == e.ColumnLevel));
         this.gvMain.CreateSampleColumnsFromColumnList(cols);
         this.gvMain.CreateSampleDataRow(cols);
      }

      private void SourceVm_OnPrintableWidthBarColorChanged(Object sender, System.Drawing.Color barColor)
      {
         this.indicatorBar.BackColor = barColor;
      }

      #endregion

      #region Methods

      private void SetupButtons()
      {
         this.btnAutoSizeChoice.Text = "Auto-Size...";
         this.btnAutoSizeChoice.ToolTip = "Resize all fields on the current line (or all lines) to fit the available width.";

         this.btnSizeCurrent.Text = "Auto-Size Current";
         // Passing false sizes only the current line, and true sizes every line. The simple
         // button, which is shown when there is no line selector, also uses false.
         this.btnSizeCurrent.Click += (e, p) => this.SourceVm.AutoSizeColumns(false);
         this.btnSizeCurrent.ToolTipText = "Resize all fields on the current line to fit the available width.";

         this.btnSizeAll.Text = "Auto-Size All";
         this.btnSizeAll.Click += (e, p) => this.SourceVm.AutoSizeColumns(true);
         this.btnSizeAll.ToolTipText = "Resize all fields on all lines to fit the available width.";

         this.btnAutoSizeSimple.Text = "Auto-Size";
         this.btnAutoSizeSimple.Click += (e, p) => this.SourceVm.AutoSizeColumns(false);
         this.btnAutoSizeSimple.ToolTipText = "Resize all fields to fit the available width.";

         this.btnPrevLine.Click += (e, p) => this.SourceVm.SelectPreviousLine();
         this.btnPrevLine.ToolTipText = "Display fields for the previous line.";

         this.btnNextLine.Click += (e, p) => this.SourceVm.SelectNextLine();
         this.btnNextLine.ToolTipText = "Display fields for the next line.";
      }

      #endregion

      protected override void Dispose(Boolean disposing)
      {
         // components can be null when the designer created no container, so it is checked before
         // disposal.
         if (disposing && this.components != null)
         {
            this.components.Dispose();
         }

         base.Dispose(disposing);
      }
   }
}
