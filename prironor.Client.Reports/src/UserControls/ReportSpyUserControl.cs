/*
 * Shows a read-only view of a report's spy data: provider name, select statement, command timeout,
 * and grids of SQL and report parameters. InitializeStart checks the argument, builds the grid
 * columns from ReportSpyParameterDto and creates the view model. InitializeDataBindings then binds
 * each control to a property of the view model's SpyData. The bindings read SourceVm, so
 * InitializeStart must succeed before InitializeDataBindings runs.
 */
using System.Linq;
using prironor.Client.Reports.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace prironor.Client.Reports.UserControls
{
    /// <summary>
    /// Spy View of Report
    /// </summary>
    public partial class ReportSpyUserControl : MtUserControlBase
    {
        private ViewDataTDto<ReportSpyDto> _viewData;

        /// <summary>
        /// Report Spy ViewModel
        /// </summary>
        private ViewModels.ReportSpyViewModel SourceVm { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportSpyUserControl()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        protected override IResult InitializeStart(object[] args)
        {
            // A wrong argument returns an error result instead of throwing, and leaves _viewData
            // and SourceVm unset.
            if (!CheckArgs(args, new[] { typeof(ViewDataTDto<ReportSpyDto>) })) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            _viewData = (ViewDataTDto<ReportSpyDto>)args[0];

            // Initializing SQL Parameters Grid
            gvSqlParameters.CreateColumns<ReportSpyParameterDto>();
            // If CreateColumns produced no column with this name, the lookup yields null and
            // nothing is hidden.
            var pv = gvSqlParameters.Columns.FirstOrDefault(p => p.Name == nameof(ReportSpyParameterDto.ParameterValue));
            if (pv != null) pv.IsVisible = false;

            // Initializing Report Parameters Grid
            gvReportParameters.CreateColumns<ReportSpyParameterDto>();

            // Initializing Report Spy ViewModel
            SourceVm = new ReportSpyViewModel(VmSvcPkg, _viewData);
            // The view model's initialization result becomes this method's result, so a failure
            // there goes straight back to the caller.
            return SourceVm.Initialize(this);
        }

        /// <inheritdoc />
        protected override IResult InitializeDataBindings()
        {
            // The same SpyData object is the binding source for every control, and each binding is
            // two-way with updates on property change.
            BindingService.Set(gvSqlParameters, nameof(RadGridView.DataSource), SourceVm.SpyData,
                () => SourceVm.SpyData.SqlParameters, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(gvReportParameters, nameof(RadGridView.DataSource), SourceVm.SpyData,
                () => SourceVm.SpyData.ReportParameters, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbProvider, nameof(TextBox.Text), SourceVm.SpyData, () => SourceVm.SpyData.ProviderName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbSelectStmt, nameof(TextBox.Text), SourceVm.SpyData, () => SourceVm.SpyData.SelectStmt, DataSourceUpdateMode.OnPropertyChanged, true);
            // The designer limits this spin control to a maximum of 9999.
            BindingService.Set(scTimeout, nameof(NumericUpDown.Value), SourceVm.SpyData, () => SourceVm.SpyData.CommandTimeout, DataSourceUpdateMode.OnPropertyChanged, true);
            return new Ok();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs whether or not the disposing flag is set.
            base.Dispose(disposing);
        }
    }
}
