using System;
using System.Windows.Forms;
using System.ComponentModel;
using Telerik.WinControls.Data;
using System.Linq.Expressions;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Mef;
using prironor.Shared.DTOs.Login;

namespace prironor.Client.Common.UserControls.Frame {
    public partial class EventLogUserControl : MtUserControlBase {

        private EventLogViewModel SourceVm { get; set; }
        
        /// <summary>
        /// Constructor(designer)
        /// </summary>
        public EventLogUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// This is the method that the Container will call to allow the
        /// control to grab any necessary values from the DB, and to establish
        /// the UI settings.  The container should call this method since
        /// actions may be taken relative to the Container itself.
        /// So call this from the Container's InitializeStart method.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // Grid options and columns are set before the view model loads data, so the first
            // EventData bound already gets sorting, filtering and EventLogDto columns.
            gvMain.EnableSorting = true;
            gvMain.MultiSelect = true;
            gvMain.EnableFiltering = true;
            gvMain.CreateColumns<EventLogDto>();

            var directoryService =
                MefService.GetExportedValue<IDirectoryService>();

            SourceVm = new EventLogViewModel(VmSvcPkg,directoryService);
            var result = SourceVm.Initialize(this);
            // Runs after the view model exists because the delete button targets
            // SourceVm.DeleteRecord; the result of Initialize is still returned even when it
            // failed.
            SetupButtons();
            return result;
        }

        protected override IResult InitializeDataBindings() {

            BindingService.SetOneWay(lblNotRunning, "Visible",
                SourceVm, () => SourceVm.IsEventLogDisabled);

            BindingService.Set(gvMain, "DataSource",
                SourceVm, () => SourceVm.EventData,
                DataSourceUpdateMode.OnPropertyChanged, true);

            // Passes every selection change to the view model so delete acts on the current
            // multi-row selection.
            gvMain.SelectionChanged += (b, e) => {
                SourceVm.ListSelectionChanged(gvMain.SelectedRows);
            };

            BindingService.Set(ddFilterChoice, "DataSource",
                SourceVm, () => SourceVm.UserList,
                DataSourceUpdateMode.OnPropertyChanged, true);
            // Set after the data source so the combo shows user names rather than the item type
            // name.
            ddFilterChoice.DisplayMember = nameof(UserSecDto.UserName);
            
            // Two-way: picking a user updates SelectedUser, which the view model answers by
            // raising the filter events below.
            BindingService.Set(ddFilterChoice, "SelectedValue",
                SourceVm, () => SourceVm.SelectedUser,
                DataSourceUpdateMode.OnPropertyChanged,true);

            SourceVm.OnFilterApplied += SourceVm_OnFilterApplied;
            SourceVm.OnFilterCleared += SourceVm_OnFilterCleared;

            return new Ok();
        }

        private void SourceVm_OnFilterCleared(
            object sender, EventArgs e) {
            gvMain.FilterDescriptors.Clear();
        }

        /// <summary>
        /// Clearing first keeps at most one filter active, so choosing another user replaces the
        /// previous filter instead of narrowing it.
        /// </summary>
        private void SourceVm_OnFilterApplied(object sender, FilterDescriptor e) {
            gvMain.FilterDescriptors.Clear();
            gvMain.FilterDescriptors.Add(e);
        }

        public override bool SaveChanges() {
            return true;
        }

        private void SetupButtons() {

            // All three buttons are raised from the designer's NONE (no check) to CHG_EVENT_LOG, so
            // only users allowed to change the event log can delete, clear or save.
            btnDelete.SetTarget(gvMain,
                SourceVm.DeleteRecord, SecurityKey.CHG_EVENT_LOG);

            btnClearLog.Image = Images.ButtonDeleteFolder24;
            btnClearLog.ClickSecure += (b, e) => {
                SourceVm.ClearLog();
            };
            btnClearLog.SecurityKeyword = SecurityKey.CHG_EVENT_LOG;
            btnClearLog.ToolTipText = "Delete the entire log.";

            btnSaveToFile.Image = Images.ButtonSaveToFile24;
            btnSaveToFile.ClickSecure += (b, e) => {
                SourceVm.SaveLog();
            };
            btnSaveToFile.SecurityKeyword = SecurityKey.CHG_EVENT_LOG;
            btnSaveToFile.ToolTipText = "Save the log contents to a file.";
        }
    }
}
