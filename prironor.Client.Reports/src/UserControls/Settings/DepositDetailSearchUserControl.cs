/*
 * Lets the user set a report title and pick one or more deposits from a grid, and keeps both in a
 * DepositDetailSearchViewModel. InitializeStart takes the settings data and the save/close button
 * bar, prepares the grid and builds the view model. InitializeDataBindings then wires the title,
 * the grid rows and the grid selection to that view model, and ties the Save button's Enabled
 * state to the grid having a selected row. InitializeEnd copies the view model's SelectedRecords
 * back onto the bound rows, and both the validation rule and SaveChanges rely on that same view
 * model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Reports.UserControls.Settings
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class DepositDetailSearchUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        #region Private Backing Fields

        /// <summary>
        /// Save/close bar taken from the second init argument; its SaveButton is bound to the grid
        /// selection.
        /// </summary>
        ISaveCloseButtonControl _buttonBar;
        /// <summary>
        /// Settings data taken from the first init argument; its ReportData seeds the view model.
        /// </summary>
        ViewDataReportSettingsDto _viewData;
        #endregion

        #region Constructor(s)

        public DepositDetailSearchUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public DepositDetailSearchViewModel SourceVm { get; private set; }

        #endregion


        #region UserControlBase Methods


        protected override IResult InitializeStart(object[] args)
        {
            // Expects a ViewDataReportSettingsDto followed by an ISaveCloseButtonControl, because
            // the casts below read them by position; on failure SourceVm stays null.
            if (!CheckArgs(args, new Type[] { typeof(ViewDataReportSettingsDto), typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }


            _viewData = (ViewDataReportSettingsDto)args[0];
            _buttonBar = (ISaveCloseButtonControl)args[1];

            gvDepositList.MultiSelect = true;
            // Columns are built from DepositDto because the designer turns AutoGenerateColumns
            // off.
            gvDepositList.CreateColumns<DepositDto>();



            // establish the view model
            SourceVm = new DepositDetailSearchViewModel(VmSvcPkg, _viewData.ReportData);

            var r = SourceVm.Initialize(this);

            // An error from the view model is passed up unchanged; any other result is replaced by
            // a new Ok.
            return r.IsError ? r : new Ok();
        }

        /// <summary>
        /// Reads gvDepositList.Rows, so it relies on the DataSource binding from
        /// InitializeDataBindings having already filled the grid.
        /// </summary>
        protected override IResult InitializeEnd()
        {
            // Need to make sure any selections inherited from the maintainer reach the grid appropriately
            foreach (var selectedDeposit in SourceVm.SelectedRecords)
            {
                foreach (Telerik.WinControls.UI.GridViewRowInfo gvrInfo in gvDepositList.Rows)
                {
                    // Assumes every row is bound to a DepositDto.
                    var boundIdx = ((DepositDto)gvrInfo.DataBoundItem);

                    if (boundIdx.DepositId == selectedDeposit.DepositId)
                    {
                        // For example, if SelectedRecords holds DepositIds 7 then 3, both rows are
                        // selected and the row for 7 becomes current; the break stops at the first
                        // row whose id matches.
                        if (selectedDeposit == SourceVm.SelectedRecords.First())
                        {
                            gvrInfo.IsCurrent = true;
                        }
                        gvrInfo.IsSelected = true;
                        break;
                    }
                }
            }


            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set<string>(tbReportTitle, nameof(tbReportTitle.Text), SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle, DataSourceUpdateMode.OnPropertyChanged, true);


            BindingService.Set<BindingList<DepositDto>>(gvDepositList, nameof(gvDepositList.DataSource),
                SourceVm, () => SourceVm.DepositList, DataSourceUpdateMode.OnPropertyChanged, true);

            // Keeps SourceVm.SelectedRecords in step with the grid, and the validation rule reads
            // that list.
            gvDepositList.SelectionChanged += (_, __) =>
            {
                SourceVm.ListSelectionChanged(gvDepositList.SelectedRows);
            };


            // Enable the save button only while one or more Deposits are selected
            BindingService.SetOneWay<bool>(_buttonBar.SaveButton, "Enabled", gvDepositList, () => gvDepositList.IsOneOrMoreRowsSelected);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var r1 = new ValidationRule
            {
                TargetControl = gvDepositList,
                ErrorMessage = "Please select at least one Deposit.",
                ValidationTest = () =>
                {
                    // Passes only while the view model holds at least one selected deposit.
                    if (SourceVm.SelectedRecords.Any())
                    {
                        return true;
                    }

                    return false;
                }
            };

            rules.Add(r1);
            return new Ok();
        }

        public override void SetInitialCursorPosition()
        {
            tbReportTitle.Focus();
        }

        #endregion

        #region Additional Methods

        public override bool SaveChanges()
        {
            return SourceVm.SaveChanges();
        }

        public IReportSettingsViewModel GetSourceVm()
        {
            return SourceVm;
        }
        #endregion

        #region IReportSettingsUserControl Members

        /// <summary>
        /// Explicit interface member that reads and writes the control's own Size.
        /// </summary>
        Size IReportSettingsUserControl.Size { get => Size; set => Size = value; }

        #endregion
    }
}
