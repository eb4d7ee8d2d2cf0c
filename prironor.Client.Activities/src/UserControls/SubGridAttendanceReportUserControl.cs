/*
 * A grid of an activity's automatic attendance reports with add, edit and delete buttons, where
 * all data work goes through SubGridAttendanceReportViewModel. InitializeStart takes an
 * ActivityDataContainer as its first argument, builds and initializes the view model, forwards the
 * view model's change event as OnChangesMade, then sets up columns, buttons and sorting.
 * InitializeDataBindings binds the grid to the view model's list and reports grid selection back
 * to it, so it relies on SourceVm already created by InitializeStart. Save, cancel and
 * pending-change checks are passed straight to the view model.
 */
using System;
using prironor.Client.Activities.Services;
using prironor.Client.Activities.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Activities.UserControls
{
    public partial class SubGridAttendanceReportUserControl : MtUserControlBase
    {
        public SubGridAttendanceReportUserControl() 
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Raised with this control as sender and null event data each time the view model reports
        /// a change.
        /// </summary>
        public event EventHandler OnChangesMade;


        #region ViewModel

        private SubGridAttendanceReportViewModel SourceVm { get; set; }
        private ActivityDataContainer ActivityData { get; set; }

        #endregion

        #region Initialization

        protected override IResult InitializeStart(object[] args)
        {

            // The cast to ActivityDataContainer below relies on this check of the arguments.
            if (!CheckArgs(args, typeof(ActivityDataContainer)))
            {
                return new AppErrorInvalidArg(GetType().Name);
            }

            ActivityData = (ActivityDataContainer)args[0];

            SourceVm = new SubGridAttendanceReportViewModel(VmSvcPkg, ActivityData);

            // On failure the control returns before subscribing to changes or setting up the grid
            // and buttons.
            var response = SourceVm.Initialize(this);
            if (response.IsError)
            {
                return response;
            }

            // Subscribe to change handler.
            SourceVm.OnChangesMade += (e, p) => { OnChangesMade?.Invoke(this, null); };

            // Setup the grid control and populate the entries
            SetupGrid();

            SetupButtons();

            // Runs after SetupGrid has created the columns from the same DTO type.
            gvReports.SetSort<ActivityAttendanceReportDto>();

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {

            // Data bindings for the grid
            BindingService.Set(gvReports, 
                "DataSource", 
                SourceVm,
                () => SourceVm.AttendanceReportList);

            // Bind the selection handler
            gvReports.SelectionChanged += (e, p) =>
            {
                // Passes every selected row, since SetupGrid turns on multi-selection.
                SourceVm.ListSelectionChanged(gvReports.SelectedRows);
            };

            return new Ok();

        }
        #endregion

        #region Save and Cancel

        /// <summary>
        /// Automatic reports are saved or cancelled only through the view model, together with the rest of the
        /// activity.
        /// </summary>
        public override bool SaveChanges()
        {
            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        public bool ChangesPending()
        {
            return SourceVm.ChangesPending();
        }

        #endregion
        private void SetupGrid()
        {

            // Lets edit and delete act on several reports at once.
            gvReports.MultiSelect = true;

            gvReports.CreateColumns<ActivityAttendanceReportDto>();

        }

        private void SetupButtons()
        {

            // The add button needs no grid, while edit and delete also receive gvReports; all
            // three use the ActivityEdit security key.
            btnAddReport.SetTarget(SourceVm.AddRecord
                , SecurityKey.ActivityEdit);

            btnEditReport.SetTarget(gvReports
                , SourceVm.ModifyRecord
                , SecurityKey.ActivityEdit);

            btnDeleteReport.SetTarget(gvReports
                , SourceVm.DeleteRecord
                , SecurityKey.ActivityEdit);

        }

    }
}
