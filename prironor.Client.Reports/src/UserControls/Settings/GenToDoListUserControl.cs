/*
 * Settings panel for a to-do list report. InitializeStart takes a ReportDto and, optionally, a
 * save/close button bar, then builds a UserToDoListViewModel from the report.
 * InitializeDataBindings ties the title box, status dropdown and future toggle to that view model
 * and its MaintDto. SourceVm is the state both steps share, so binding needs InitializeStart to
 * have succeeded first. SaveChanges and GetSourceVm hand the save work and the view model to the
 * caller.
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
    [Export("GenToDoListUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GenToDoListUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        /// <summary>
        /// Stays null when InitializeStart received only the ReportDto; in that case no Save button
        /// binding is made.
        /// </summary>
        private ISaveCloseButtonControl _buttonBar;
        public GenToDoListUserControl()
        {
            InitializeComponent();
        }

        #region Properties

        public UserToDoListViewModel SourceVm { get; private set; }
        #endregion

        #region MtUserControlBase Overrides

        protected override IResult InitializeStart(object[] args)
        {
            // With one argument, only a ReportDto is accepted; with two, the second must be the
            // button bar.
            if (args.Length == 1)
            {
                if (!this.CheckArgs(args, typeof(ReportDto)))
                    return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            else if (args.Length == 2)
            {
                if (!this.CheckArgs(args, typeof(ReportDto), typeof(ISaveCloseButtonControl)))
                    return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
                _buttonBar = (ISaveCloseButtonControl)args[1];
            }
            var r = (ReportDto)args[0];
            SourceVm = new UserToDoListViewModel(VmSvcPkg, r);
            // An error result from the view model's initialization is passed back unchanged
            // instead of Ok.
            var result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            #region Title
            BindingService.Set(tbReportTitle, "Text", SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle, DataSourceUpdateMode.OnPropertyChanged, true);
            #endregion Title

            #region ToDoStatus

            // Set before the list is bound, so each status item shows its DisplayValueProperty.
            ddToDoStatus.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddToDoStatus, "DataSource", SourceVm, () => SourceVm.ToDoStatusList, DataSourceUpdateMode.OnPropertyChanged, true);
            // Bound after DataSource, so the selection refers to items of the bound list.
            BindingService.Set(ddToDoStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedToDoStatus, DataSourceUpdateMode.OnPropertyChanged, true);
            #endregion ToDoStatus

            #region Show Future

            BindingService.Set(tgFuture, "Value", SourceVm.MaintDto, () => SourceVm.MaintDto.IsShowFuture, DataSourceUpdateMode.OnPropertyChanged, true);
            #endregion Show Future

            #region Save/Cancel

            if (_buttonBar != null)
            {
                // One-way: Enabled follows MaintDto.IsDirty, and the button never writes back.
                BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm.MaintDto, () => SourceVm.MaintDto.IsDirty);
            }
            #endregion Save\Cancel

            // Called once the Save binding exists, so the dirty state it sets shows on the button
            // from the start.
            SourceVm.MaintDto.SetDirty();

            return new Ok();
        }

        public override void SetInitialCursorPosition()

        {
            tbReportTitle.Focus();
        }

        public override Boolean SaveChanges()

        {
            // Saving is done by the view model, and its result goes back to the caller.
            return SourceVm.SaveChanges();
        }
        #endregion MtUserControlBase Overrides

        #region IReportSettingsUserControl

        public IReportSettingsViewModel GetSourceVm() => SourceVm;
        #endregion IReportSettingsUserControl
    }
}
