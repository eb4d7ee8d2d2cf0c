/*
 * Settings panel for a static roster report. InitializeStart requires a ReportDto and a save/close
 * button bar, then builds a StaticRosterViewModel from the report. InitializeDataBindings ties the
 * title box and roster type dropdown to that view model and drives the Save button from
 * MaintDto.IsDirty. The binding step reads SourceVm and _buttonBar, so it depends on
 * InitializeStart having succeeded.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.Reports.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Reports.UserControls.Settings
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class StaticRosterUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        /// <summary>
        /// Set by every successful InitializeStart, so the Save binding uses it without a null
        /// check.
        /// </summary>
        private ISaveCloseButtonControl _buttonBar;
        public StaticRosterUserControl()
        {
            InitializeComponent();
        }

        #region Properties

        public StaticRosterViewModel SourceVm { get; private set; }
        #endregion

        #region MtUserControlBase Overrides

        protected override IResult InitializeStart(object[] args)
        {
            // Both arguments are mandatory here, in this order; any other argument list returns an
            // invalid-argument error.
            if (!this.CheckArgs(args, typeof(ReportDto), typeof(ISaveCloseButtonControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            var r = (ReportDto)args[0];
            _buttonBar = (ISaveCloseButtonControl)args[1];
            SourceVm = new StaticRosterViewModel(VmSvcPkg, r);
            var result = SourceVm.Initialize(this);
            // An error result from the view model is returned as is instead of Ok.
            if (result.IsError) return result;

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            #region Title
            BindingService.Set(tbReportTitle, "Text", SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle, DataSourceUpdateMode.OnPropertyChanged, true);
            #endregion Title

            #region Roster Type

            // Set before the list binding, so each roster type shows its DisplayValueProperty.
            ddRosterType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddRosterType, "DataSource", SourceVm, () => SourceVm.RosterTypeList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Bound after DataSource, so the selection refers to items of the bound list.
            BindingService.Set(ddRosterType, "SelectedValue", SourceVm, () => SourceVm.SelectedRosterType, DataSourceUpdateMode.OnPropertyChanged, true);

            #endregion Roster Type

            #region Save/Cancel

            // One-way: the button's Enabled only mirrors IsDirty.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.MaintDto, () => SourceVm.MaintDto.IsDirty);
            #endregion Save\Cancel

            // Runs after the Save binding, so the dirty state it sets reaches the button.
            SourceVm.MaintDto.SetDirty();

            return new Ok();
        }

        public override void SetInitialCursorPosition()

        {
            tbReportTitle.Focus();
        }

        public override Boolean SaveChanges()

        {
            // Saving is delegated to the view model, and its success flag is returned.
            return SourceVm.SaveChanges();
        }
        #endregion MtUserControlBase Overrides

        #region IReportSettingsUserControl

        public IReportSettingsViewModel GetSourceVm() => SourceVm;
        #endregion IReportSettingsUserControl
    }
}
