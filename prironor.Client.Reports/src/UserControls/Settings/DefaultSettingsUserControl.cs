/*
 * Provides a report settings panel for editing a report's title, exported under a contract name
 * with a new instance per import. Initialization takes a ReportDto, builds a
 * DefaultSettingsViewModel from it, binds the title box to the DTO's ActiveTitle and registers a
 * rule rejecting an empty title. SaveChanges and GetSourceVm both use SourceVm, so they depend on
 * InitializeStart having succeeded first.
 */
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Shared.CustomControls;
using prironor.Shared.Services;

namespace prironor.Client.Reports.UserControls.Settings
{
    [Export("DefaultSettingsUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DefaultSettingsUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        public DefaultSettingsUserControl()
        {
            InitializeComponent();
        }

        public DefaultSettingsViewModel SourceVm { get; private set; }
        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeStart(object[] args)
        {
            // When the arguments fail the check against a ReportDto, initialization stops with an
            // invalid-argument error and SourceVm stays unset.
            if (!CheckArgs(args, new[] { typeof(ReportDto) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            var reportDto = (ReportDto)args[0];
            SourceVm = new DefaultSettingsViewModel(VmSvcPkg, reportDto); ;

            // A failed view model initialization is returned unchanged, so the caller sees that
            // error instead of Ok.
            var initVmResult = SourceVm.Initialize(this);
            if (initVmResult.IsError) return initVmResult;
            return new Ok();
        }
        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeDataBindings()
        {
            // OnPropertyChanged writes the text to ActiveTitle on every edit rather than only when
            // focus leaves the box.
            BindingService.Set(tbReportTitle, nameof(Control.Text), SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle, DataSourceUpdateMode.OnPropertyChanged, true);
            return new Ok();
        }

        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeValidation(ref System.Collections.Generic.List<prironor.Shared.Base.ValidationRule> rules)
        {
            var tbRuleTitle = new prironor.Shared.Base.ValidationRule()
            {
                TargetControl = tbReportTitle,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => {
                    // Only null or empty text fails, so a title of spaces passes.
                    if (string.IsNullOrEmpty(tbReportTitle.Text))
                        return false;
                    return true;
                }
            };
            rules.Add(tbRuleTitle);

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
            return SourceVm;
        }

        /// <summary>
        /// Explicit interface member that reads and writes the control's own Size.
        /// </summary>
        Size IReportSettingsUserControl.Size { get => Size; set => Size = value; }
    }
}
