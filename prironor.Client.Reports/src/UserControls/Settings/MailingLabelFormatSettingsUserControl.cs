/*
 * Provides the settings panel for a mailing-label report, where the user picks a label format from
 * a grid, sets postal-code sorting, a start position and whether to show the return address.
 * InitializeStart checks the arguments, builds the grid columns, creates and initializes the view
 * model, then applies translations. InitializeDataBindings ties the grid to the view model's
 * format list and the toggles and spin control to its MaintDto. InitializeEnd reselects the view
 * model's selected record in the grid. SourceVm is created in InitializeStart and every later
 * method dereferences it, so they rely on InitializeStart having succeeded first.
 */
using prironor.Client.Reports.ViewModels.Settings;
using prironor.Enum;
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
using System.Linq;
using System.Windows.Forms;
using Telerik.Reporting;

namespace prironor.Client.Reports.UserControls.Settings
{
    [Export("MailingLabelFormatSettingsUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MailingLabelFormatSettingsUserControl : MtUserControlBase, IReportSettingsUserControl
    {
        /// <summary>
        /// Set only when InitializeStart gets two arguments; when it stays null, the Save button
        /// binding is skipped.
        /// </summary>
        private ISaveCloseButtonControl _buttonBar;

        public MailingLabelFormatSettingsUserControl()
        {
            InitializeComponent();
        }

        #region Properties

        public MailingLabelFormatSettingsViewModel SourceVm { get; private set; }

        #endregion

        #region Initialization Methods

        /// <summary>
        /// With one argument it expects a ReportDto; with two, a ReportDto followed by the
        /// Save/Close button bar.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // Check incoming parameters

            if (args.Length == 1)
            {
                if (!CheckArgs(args, typeof(ReportDto)))
                {
                    return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
                }
            }
            else if (args.Length == 2)
            {
                if (!CheckArgs(args, typeof(ReportDto), typeof(ISaveCloseButtonControl)))
                {
                    return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
                }
                // Kept so InitializeDataBindings can tie the Save button's Enabled state to the
                // grid selection.
                _buttonBar = (ISaveCloseButtonControl)args[1];
            }

            // Pull out arguments

            var reportDto = (ReportDto)args[0];
            
            // Initialize the grid

            gvFormat.MultiSelect = false;
            gvFormat.CreateColumns<ReportFormatDto>();
            // The IsActive column is hidden; FirstOrDefault yields null if CreateColumns produced
            // no such column, so the check avoids a null dereference.
            var resultColumn = gvFormat.Columns.FirstOrDefault(p => p.Name == nameof(ReportFormatDto.IsActive));
            if (resultColumn != null)
            {
                resultColumn.IsVisible = false;
            }

            // Initialize the controller

            SourceVm = new MailingLabelFormatSettingsViewModel(VmSvcPkg, reportDto);
            
            // Call base class's methods

            var result = SourceVm.Initialize(this);
            // A failed view model initialization is returned unchanged, and the translations are
            // then not applied.
            if (result.IsError)
            {
                return result;
            }

            // Translations

            SetTranslations();

            // Return to caller

            return new Ok();
        }

        protected override IResult InitializeEnd()
        {
            // Only the first row whose FormatId matches the selected record is marked selected and
            // current; if none matches, no row is selected.
            if (SourceVm.SelectedRecord != null)
            {
                foreach (var row in gvFormat.Rows)
                {
                    var dto = (ReportFormatDto)row.DataBoundItem;
                    if (dto.FormatId == SourceVm.SelectedRecord.FormatId)
                    {
                        row.IsSelected = true;
                        row.IsCurrent = true;
                        break;
                    }
                }
            }

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // Report formats

            BindingService.Remove(gvFormat);
            BindingService.Set(gvFormat, 
                               p => p.DataSource,
                               SourceVm,
                               () => SourceVm.FormatList);

            // Each selection change passes the grid's currently selected rows to the view model.
            gvFormat.SelectionChanged += (object e, EventArgs p)
                => SourceVm.ListSelectionChanged(gvFormat.SelectedRows);
            
            // Return address

            BindingService.SetOneWay(lblReturnAddress,
                                     p => p.Visible,
                                     SourceVm,
                                     () => SourceVm.ShowReturnAddressField);
            // The toggle and its label are shown or hidden together by the view model's
            // ShowReturnAddressField, one way only; the toggle's value is bound two ways to
            // MaintDto just below.
            BindingService.SetOneWay(tgShowReturnAddress,
                                     p => p.Visible,
                                     SourceVm,
                                     () => SourceVm.ShowReturnAddressField);
            BindingService.Set(tgShowReturnAddress,
                               p => p.Value,
                               SourceVm.MaintDto,
                               () => SourceVm.MaintDto.ShowReturnAddress);
            BindingService.Set(scStartPosition,
                               p => p.Value,
                               SourceVm.MaintDto,
                               () => SourceVm.MaintDto.StartPosition);

            // Sort order

            BindingService.Set(tgPostalCodeSort,
                               p => p.Value,
                               SourceVm.MaintDto,
                               () => SourceVm.MaintDto.ZipSort);

            // Save button

            if (_buttonBar != null)
            {
                // Save stays enabled only while exactly one grid row is selected.
                BindingService.SetOneWay(_buttonBar.SaveButton,
                                         p => p.Enabled,
                                         gvFormat,
                                         () => gvFormat.IsOneRowSelected);
            }

            // Return to caller

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Format selection

            var rule = new ValidationRule
            {
                TargetControl = gvFormat,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // A FormatId of 0 counts as no format chosen, so validation fails until a
                    // format is picked.
                    if (SourceVm.MaintDto.FormatId == 0)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // Start position
            
            rule = new ValidationRule()
            {
                TargetControl = scStartPosition,
                ErrorMessage = "The starting position is too large.",
                ValidationTest = () =>
                {
                    // The allowed range is 1 to MaxStartPosition inclusive, which can be tighter
                    // than the spin control's designer maximum of 50; for example, with
                    // MaxStartPosition 30 a value of 31 fails, while 30 passes. The same message
                    // is shown for values below 1.
                    if (scStartPosition.Value > SourceVm.MaxStartPosition || scStartPosition.Value < 1)
                    {
                        return false;
                    }
                    return true;
                }
            };
            rules.Add(rule);

            // Return to caller

            return new Ok();
        }

        #endregion

        #region Other Methods

        public override void SetInitialCursorPosition()
        {
            gvFormat.Focus();
        }

        /// <summary>
        /// Save changes.
        /// </summary>
        /// <returns>bool</returns>
        public override bool SaveChanges () => SourceVm.SaveChanges();

        /// <summary>
        /// Exposes the view model through the report-settings interface so callers need not know
        /// its concrete type.
        /// </summary>
        public IReportSettingsViewModel GetSourceVm() => SourceVm;

        #endregion

        #region Private Methods

        private void SetTranslations()
        {
            // The translated postal-code term replaces the designer's fixed label text, so "Sort
            // by" is followed by the translated word.
            var postalCode = TranslationService.GetTranslation(TranslationKeyword.PostalCode, true);
            lblPostalCodeSort.Text = $"Sort by {postalCode}";
        }

        #endregion
    }
}
