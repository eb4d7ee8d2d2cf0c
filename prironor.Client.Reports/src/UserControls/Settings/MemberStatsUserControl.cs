/*
 * Provides the settings panel for a member statistics report, exported under the contract name
 * "MemberStatsUserControl" as a non-shared IReportSettingsUserControl so each import gets its own
 * instance. InitializeStart takes a ReportDto and builds a MemberStatsViewModel from it.
 * InitializeDataBindings then ties the title box and toggles to that view model, so SourceVm must
 * already be set. Outside the professional version the donation group is hidden and left unbound,
 * and saving is passed to the view model.
 */
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Reports.UserControls.Settings
{
    [Export("MemberStatsUserControl", typeof(IReportSettingsUserControl)), PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MemberStatsUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        #region Constructor

        public MemberStatsUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reference to source view model
        /// </summary>

        public MemberStatsViewModel SourceVm { get; private set; }

        #endregion

        #region Initialize

        protected override IResult InitializeStart(Object[] args)
        {
            // The cast of args[0] below relies on this check passing for ReportDto.
            if (!CheckArgs(args, typeof(ReportDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            ReportDto reportDto = (ReportDto)args[0];

            SourceVm = new MemberStatsViewModel(VmSvcPkg, reportDto);
            // The view model gets this control during its own initialization, and its error result
            // is returned as is.
            IResult result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Professional can see donation totals
            if (!ApplicationService.IsProfessionalVersion)
            {
                // InitializeDataBindings checks the same flag and skips this group's toggle, so
                // both checks must change together.
                gbDonations.Visible = false;
            }

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // The title binds to CurrentReportDto, while each toggle binds to a flag on MaintDto.
            BindingService.Set<String>(tbReportTitle, nameof(MtTextBoxControl.Text), SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle);

            BindingService.Set<bool>(tgShowStatusCounts, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowStatusCount);
            BindingService.Set<bool>(tgShowGenderCounts, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowGenderCount);
            BindingService.Set<bool>(tgShowAgeBrackets, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowAgeBrackets);
            BindingService.Set<bool>(tgShowDuesTotals, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowDuesTotals);

            // Professional can see donation totals
            if (ApplicationService.IsProfessionalVersion)
            {
                // Without this binding, tgShowDonationTotals keeps its designer value of false.
                BindingService.Set<bool>(tgShowDonationTotals, nameof(MtToggle.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowDonationTotals);
            }

            return new Ok();
        }

        /// <summary>
        /// No validation rules are added, so rules is left unchanged.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            return new Ok();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only Custom Reports have editable titles, so override is necessary
        /// </summary>
        public override void SetInitialCursorPosition()
        {
            tbReportTitle.Focus();
        }

        public override bool SaveChanges()
        {
            // Returns the view model's save result unchanged.
            return SourceVm.SaveChanges();
        }

        public IReportSettingsViewModel GetSourceVm()
        {
            return SourceVm;
        }

        #endregion
    }
}
