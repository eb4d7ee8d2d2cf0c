/*
 * Hosts the settings panel for a receipt report. It builds a ReceiptViewModel from the single
 * ReportDto argument, binds the report title text box and the tag line toggle to the view model's
 * DTOs, and hands saving to the view model. It is exported under the contract name
 * "ReceiptUserControl" as an IReportSettingsUserControl, with a new instance for each import. No
 * validation rules are registered, so any title and either toggle state are accepted.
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
   [Export("ReceiptUserControl", typeof(IReportSettingsUserControl))]
   [PartCreationPolicy(CreationPolicy.NonShared)]
   public partial class ReceiptUserControl : MtUserControlBase, IReportSettingsUserControl
   {
      public ReceiptUserControl()
      {
         InitializeComponent();
      }

      public ReceiptViewModel SourceVm { get; private set; }

      protected override IResult InitializeStart(object[] args)
      {
         // Only one argument, a ReportDto, is expected. Anything else returns an invalid-argument
         // error before the cast below.
         if (!CheckArgs(args, new Type[] {typeof(ReportDto)}))
            return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

         var rptDto = (ReportDto) args[0];

         SourceVm = new ReceiptViewModel(VmSvcPkg, rptDto);
         // A view model error is passed straight back, and the control still holds the new but
         // failed SourceVm.
         var vmResult = SourceVm.Initialize(this);

         if (vmResult.IsError)
            return vmResult;

         return new Ok();
      }

      protected override IResult InitializeDataBindings()
      {
         BindingService.Set(tbReportTitle, nameof(tbReportTitle.Text), SourceVm.CurrentReportDto, 
                            () => SourceVm.CurrentReportDto.ActiveTitle, DataSourceUpdateMode.OnPropertyChanged);

         // Bound to the toggle's Value, so the YES and NO positions map straight onto
         // MaintDto.ShowTagLine as they change.
         BindingService.Set(tgShowTagLine, nameof(tgShowTagLine.Value), SourceVm.MaintDto,
                            () => SourceVm.MaintDto.ShowTagLine, DataSourceUpdateMode.OnPropertyChanged);

         return new Ok();
      }

      protected override IResult InitializeValidation(ref List<ValidationRule> rules)
      {
         return new Ok();
      }

      public override void SetInitialCursorPosition()
      {
         tbReportTitle.Focus();
      }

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
