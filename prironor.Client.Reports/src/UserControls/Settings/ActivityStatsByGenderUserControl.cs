/*
 * Provides the settings panel for an activity-by-gender report, exported through MEF as an
 * IReportSettingsUserControl with a new instance per import. Initialization first builds a view
 * model from the ReportDto passed in. It then binds the title box to the report's ActiveTitle and
 * the three toggles to flags on the view model's MaintDto. Saving and the interface's view-model
 * lookup both hand off to that same view model.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Reports.UserControls.Settings;
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Collections.Generic;
using System.Drawing;


namespace prironor.Client.Reports.UserControls.Settings
{
    [Export("ActivityStatsByGenderUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ActivityStatsByGenderUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        public ActivityStatsByGenderUserControl()
        {
            InitializeComponent();
        }


        #region Properties

        public ActivityStatsByGenderViewModel SourceVm { get; private set; }

        #endregion Properties


        #region Initialize

        protected override IResult InitializeStart(object[] args)
        {
            // Bad arguments produce an error result rather than an exception, so the caller must
            // check the returned IResult.
            if (!CheckArgs(args, new[] { typeof(ReportDto) })) { return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); }
            var dto = (ReportDto)args[0];

            SourceVm = new ActivityStatsByGenderViewModel(VmSvcPkg, dto);
            var resultViewModel = SourceVm.Initialize(this);
            // The view model's own error result is returned unchanged, leaving SourceVm assigned
            // but not initialized.
            if (resultViewModel.IsError) { return resultViewModel; }

            return new Ok();
        }


        /// <summary>
        /// Every binding dereferences SourceVm, so this depends on InitializeStart having set it
        /// first.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // report
            BindingService.Set(tbReportTitle, nameof(tbReportTitle.Text), SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle);

            // bindings user control
            BindingService.Set(tgShowAge, nameof(tgShowAge.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowAge);
            BindingService.Set(tgShowGuests, nameof(tgShowGuests.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowGuests);
            BindingService.Set(tgShowBalance, nameof(tgShowBalance.Value), SourceVm.MaintDto, () => SourceVm.MaintDto.ShowBalance);

            return new Ok();
        }


        /// <summary>
        /// No rules are added, so the list passes through untouched.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            return new Ok();
        }

        #endregion Initialize


        #region Base Methods

        public override void SetInitialCursorPosition()
        {
            // Focus starts on the title box, the panel's first input.
            tbReportTitle.Focus();
        }

        #endregion Base Methods


        #region Form Events

        /// <summary> "Save" </summary>
        /// <returns>TRUE if successful.</returns>
        public override bool SaveChanges()
        {
            // The view model's save result is returned as is.
            return SourceVm.SaveChanges();
        }

        #endregion Form Events


        #region Interfaces

        public IReportSettingsViewModel GetSourceVm()
        {
            return SourceVm;
        }

        #endregion Interfaces

        /// <summary>
        /// Explicit interface member that forwards to the control's own Size, so a host can resize
        /// it through the interface.
        /// </summary>
        Size IReportSettingsUserControl.Size { get => this.Size; set => this.Size = value; }
    }
}
