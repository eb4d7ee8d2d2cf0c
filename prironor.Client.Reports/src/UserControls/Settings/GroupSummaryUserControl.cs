/*
 * Provides a settings panel for a group summary report that other code finds through MEF under the
 * contract name "GroupSummaryUserControl". NonShared creation gives each import its own instance.
 * InitializeStart takes a ReportDto and builds a GroupSummaryViewModel from it.
 * InitializeDataBindings then links the title box and the section toggles to that view model's
 * DTOs. Saving is handed to the view model.
 */
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.ComponentModel.Composition;
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared.Base;

namespace prironor.Client.Reports.UserControls.Settings
{
    [Export("GroupSummaryUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]

    public partial class GroupSummaryUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        public GroupSummaryUserControl()
        {
            InitializeComponent();
        }

        public GroupSummaryViewModel SourceVm { get; private set; }

        /// <summary>
        /// Returns AppErrorInvalidArg if args fail CheckArgs against ReportDto. SourceVm is
        /// assigned before Initialize runs, so it stays set even when Initialize fails and its
        /// error is returned.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(ReportDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var param = (ReportDto) args[0];

            SourceVm = new GroupSummaryViewModel(VmSvcPkg, param);

            var res = SourceVm.Initialize(this);

            if (res.IsError)
            {
                return res;
            }

            return new Ok();
        }

        /// <summary>
        /// Every binding here reads SourceVm. It is null until InitializeStart has succeeded.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(tbReportTitle, nameof(MtTextBoxControl.Text), SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle);

            BindingService.Set(tgShowComments, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowComments);
            BindingService.Set(tgShowMembers, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowMembers);
            BindingService.Set(tgShowCategoryItem, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowCategoryItem);
            
            // The Dues label and toggle are shown only while IsProVersion is true. These bindings
            // are one-way, so visibility never flows back. ShowDues stays bound even while the
            // toggle is hidden.
            BindingService.SetOneWay(lblDues, nameof(MtLabel.Visible), SourceVm, () => SourceVm.IsProVersion);
            BindingService.SetOneWay(tgShowDues, nameof(MtToggle.Visible), SourceVm, () => SourceVm.IsProVersion);
            BindingService.Set(tgShowDues, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowDues);
            BindingService.Set(tgShowCustom, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowCustom);
            
            return new Ok();
        }

        public override void SetInitialCursorPosition()
        {
            tbReportTitle.Focus();
        }

        /// <summary>
        /// Reports success or failure exactly as the view model's SaveChanges returns it.
        /// </summary>
        public override bool SaveChanges()
        {
            return SourceVm.SaveChanges();
        }

        public IReportSettingsViewModel GetSourceVm()
        {
            return SourceVm;
        }
    }
}
