/*
 * Provides the report-settings panel for a name-and-ID list report, exported through MEF with a
 * new instance per import. InitializeStart builds a view model from the ReportDto argument,
 * InitializeDataBindings then ties the title box and sort toggle to it, and saving is handed to
 * that view model.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Reports.UserControls.Settings
{
    [Export("NameAndIdListUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class NameAndIdListUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        public NameAndIdListViewModel SourceVm { get; private set; }
        public NameAndIdListUserControl()
        {
            InitializeComponent();
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Arguments that CheckArgs does not accept as one ReportDto yield an invalid-argument
            // error, and SourceVm stays unset.
            if (!CheckArgs(args, new[] { typeof(ReportDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var reportDto = (ReportDto)args[0];
            SourceVm = new NameAndIdListViewModel(VmSvcPkg, reportDto);

            var result = SourceVm.Initialize(this);
            // A view-model error is returned as is; any success is reduced to a plain Ok.
            return result.IsError ? result : new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // Both bindings read SourceVm, so they need InitializeStart to have set it; edits flow
            // back on each property change.
            BindingService.Set(tbReportTitle, nameof(tbReportTitle.Text), SourceVm.CurrentReportDto,
                () => SourceVm.CurrentReportDto.ActiveTitle, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tgSortById, nameof(tgSortById.Value), SourceVm.MaintDto,
                () => SourceVm.MaintDto.SortById, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        /// <summary>
        /// No rules are added, so the list is returned unchanged.
        /// </summary>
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
            return SourceVm.SaveChanges();
        }

        public IReportSettingsViewModel GetSourceVm()
        {
            return this.SourceVm;
        }
    }
}
