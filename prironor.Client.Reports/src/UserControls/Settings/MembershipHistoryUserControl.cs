/*
 * Hosts the settings panel for a membership history report. It builds a MembershipHistoryViewModel
 * from the ReportDto passed in, binds the title box, year spinner and status checklist to that
 * view model's DTOs, and attaches a context menu service to the status list. The view model is
 * created in InitializeStart, and the binding and validation methods dereference SourceVm, so they
 * depend on it being set first. Saving is handed to the view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.Services;
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Reports.UserControls.Settings
{
   [PartCreationPolicy(CreationPolicy.NonShared)]
   public partial class MembershipHistoryUserControl : MtUserControlBase, IReportSettingsUserControl
   {
      /// <summary>
      /// Supplied by the caller as the second init argument; only its SaveButton is used, to tie
      /// the button's enabled state to unsaved changes.
      /// </summary>
      private ISaveCloseButtonControl _buttonBar;
      private QueryStatusCheckboxListContextMenuService _statusCheckboxListContextMenuService;

      public MembershipHistoryUserControl()
      {
         InitializeComponent();
      }

      public MembershipHistoryViewModel SourceVm { get; private set; }

      /// <summary>
      /// Assigned once, in InitializeEnd, after the designer controls it needs already exist.
      /// </summary>
      public QueryStatusCheckboxListContextMenuService StatusCheckboxListContextMenuService
      {
         get => _statusCheckboxListContextMenuService;
         set => SetValue(ref _statusCheckboxListContextMenuService, value);
      }

      protected override IResult InitializeStart(object[] args)
      {
         // The args must match ReportDto then ISaveCloseButtonControl. The casts below use the
         // same positions, so a mismatch returns an invalid-argument error before any cast can
         // throw.
         if (!CheckArgs(args, new Type[] {typeof(ReportDto), typeof(ISaveCloseButtonControl)}))
            return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

         var rptDto = (ReportDto) args[0];
         _buttonBar = (ISaveCloseButtonControl)args[1];

         SourceVm = new MembershipHistoryViewModel(VmSvcPkg, rptDto);
         // An error from the view model is returned unchanged, so the caller sees the original
         // failure rather than a generic one.
         var vmResult = SourceVm.Initialize(this);

         if (vmResult.IsError)
            return vmResult;

         return new Ok();
      }

      protected override IResult InitializeEnd()
      {
         // Given both the status context menu and the checked list, which the designer already
         // pairs through radContextMenuManager1.
         StatusCheckboxListContextMenuService = new QueryStatusCheckboxListContextMenuService(rmbStatus, clbStatusCodes);

         return new Ok();
      }

      protected override IResult InitializeDataBindings()
      {
         BindingService.Set(tbReportTitle, nameof(tbReportTitle.Text), SourceVm.CurrentReportDto, 
                            () => SourceVm.CurrentReportDto.ActiveTitle, DataSourceUpdateMode.OnPropertyChanged);

         BindingService.Set(scYear, nameof(scYear.Value), SourceVm.MaintDto, 
                            () => SourceVm.MaintDto.Year, DataSourceUpdateMode.OnPropertyChanged);

         BindingService.Set(clbStatusCodes, nameof(clbStatusCodes.DataSource), SourceVm, 
                            () => SourceVm.StatusCodeList, DataSourceUpdateMode.OnPropertyChanged);

         // These names are looked up on each item of StatusCodeList: one gives the text shown, the
         // other the bool that drives the check box.
         clbStatusCodes.DisplayMember = "DisplayValueProperty";
         clbStatusCodes.CheckedMember = "IsSelected";

         // Every check or uncheck hands the whole current CheckedItems collection to the view
         // model, not only the item that changed.
         clbStatusCodes.ItemCheckedChanged += (s, e) =>
         {
            SourceVm.OnStatusListChange(clbStatusCodes.CheckedItems);
         };

         // One-way, so the Save button is enabled only while MaintDto reports unsaved changes, and
         // the button never writes back.
         BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.MaintDto, () => SourceVm.MaintDto.IsDirty);

         return new Ok();
      }

      protected override IResult InitializeValidation(ref List<ValidationRule> rules)
      {
         // A Year of 0 is rejected. Any other value up to the spinner's 9999 maximum passes; for
         // example, 2024 is accepted.
         var vr = new ValidationRule
         {
            TargetControl = scYear,
            ErrorMessage = "Please enter a valid year.",
            ValidationTest = () => !(SourceVm.MaintDto.Year == 0)
         };

         rules.Add(vr);

         // A null or empty StatusList fails this rule, so at least one status must be recorded
         // before saving.
         vr = new ValidationRule
         {
            TargetControl = clbStatusCodes,
            ErrorMessage = "Please select at least one status.",
            ValidationTest = () => !string.IsNullOrEmpty(SourceVm.MaintDto.StatusList)
         };

         rules.Add(vr);

         return new Ok();
      }

      public override void SetInitialCursorPosition()
      {
         tbReportTitle.Focus();
      }

      /// <summary>
      /// Returns the view model's success flag directly; this control adds no handling of its own.
      /// </summary>
      public override bool SaveChanges()
      {
         var result = SourceVm.SaveChanges();
         return result;
      }

      public IReportSettingsViewModel GetSourceVm()
      {
         return SourceVm;
      }
   }
}
