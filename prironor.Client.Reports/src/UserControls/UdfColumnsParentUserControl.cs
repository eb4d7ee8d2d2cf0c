/*
 * Hosts the list-maintenance screen for the columns of one user report. InitializeStart checks its
 * argument, builds the column view model from the report, and returns early on an initialization
 * error; otherwise it binds the grid to the view model, sets the title, shows the buttons and
 * applies sorting.
 */
using prironor.Client.Reports.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Results;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Reports.UserControls
{
    public partial class UdfColumnsParentUserControl : MtListMaintParentUserControl
    {
        private UserReportDto _parentReport;
        private ViewDataTDto<UserReportDto> _viewData;
        private IListMaintParentViewModel<UserReportColumnDto> SourceVm { get; set; }

        public UdfColumnsParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args)
        {
            // The argument list must match a single ViewDataTDto<UserReportDto>; otherwise an
            // invalid-argument error is returned and no state is set.
            if (!CheckArgs(args,
                new[]
                {
                    typeof(ViewDataTDto<UserReportDto>)
                }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = (ViewDataTDto<UserReportDto>)args[0];
            _parentReport = _viewData.Value;

            SourceVm = new UdfColumnsParentViewModel(VmSvcPkg, _parentReport);
            var r = SourceVm.Initialize(this);
            if (r.IsError)
            {
                // Returning here skips binding, the title and button setup, so the control stays
                // unbound.
                return r;
            }

            SetSourceViewModel<UserReportColumnDto>(SourceVm, true);

            WindowTitle = $@"Columns: {_parentReport.ReportName}";

            SetupButtons();
            gvList.SetSort<UserReportColumnDto>();
            return r;
        }

        private void SetupButtons()
        {   
            // Move, add, edit, copy and delete are all enabled for report columns.
            var b = new ListMaintButtonBarSettingsDto
            {
                AllowMove = true,
                AllowAdd = true,
                AllowEdit = true,
                AllowCopy = true,
                AllowDelete = true
            };
            SetVisibleButtons(b);
        }
    }
}
