/*
 * Settings panel for a group account statement report, exported through MEF under a fixed contract
 * name, with a new instance created for each import. InitializeStart takes a ReportDto, builds a
 * GroupAccountStatementViewModel from it and wires the stored-comment buttons.
 * InitializeDataBindings then ties the controls to that view model's CurrentReportDto and
 * MaintDto, so it depends on SourceVm already being set. The validation rules read the controls
 * directly, and SaveChanges leaves persistence to the view model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Client.Reports.ViewModels.Settings;

namespace prironor.Client.Reports.UserControls.Settings
{
    [Export("GroupAccountStatementUserControl", typeof(IReportSettingsUserControl))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GroupAccountStatementUserControl : MtUserControlBase, IReportSettingsUserControl
    { 
        #region Constructor & Load
        public GroupAccountStatementUserControl()
        {
           InitializeComponent();
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Set only in InitializeStart. It stays null until that method succeeds, and the bindings,
        /// SaveChanges and GetSourceVm all rely on it.
        /// </summary>
        public GroupAccountStatementViewModel SourceVm { get; private set; }
        #endregion

        #region Private methods

        protected override IResult InitializeStart(object[] args)
        {
            // Arguments that fail CheckArgs against a single ReportDto type end initialization
            // with an invalid-argument error, leaving SourceVm unset.
            if (!CheckArgs(args, new Type[]
            {
                typeof(ReportDto),
            })) { return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); }

            var paramDto = (ReportDto)args[0];

            SourceVm = new GroupAccountStatementViewModel(VmSvcPkg, paramDto);

            var initResult = SourceVm.Initialize(this);
            // A failed view-model initialization is returned unchanged, and the button setup below
            // is skipped.
            if (initResult.IsError) { return initResult; }

            SetupButtons();
            
            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // The title binds to CurrentReportDto, while every other setting binds to MaintDto.
            BindingService.Set(tbReportTitle, "Text", SourceVm.CurrentReportDto, () => SourceVm.CurrentReportDto.ActiveTitle);

            BindingService.Set(tbFreeformTop, "Text", SourceVm.MaintDto, () => SourceVm.MaintDto.FreeformTop);
            BindingService.Set(tbFreeformBottom, "Text", SourceVm.MaintDto, () => SourceVm.MaintDto.FreeformBottom);
            
            BindingService.Set(tgShowBalanceForward, "Value", SourceVm.MaintDto, () => SourceVm.MaintDto.ShowBalanceForward);
            // One-way binding: the date box is enabled only while ShowBalanceForward is true, and
            // the control never writes Enabled back to the DTO.
            BindingService.SetOneWay(dtBalanceForwardDate, "Enabled", SourceVm.MaintDto, () => SourceVm.MaintDto.ShowBalanceForward);
            BindingService.Set(dtBalanceForwardDate, "NullableValue", SourceVm.MaintDto, () => SourceVm.MaintDto.BalanceForwardDate);

            BindingService.Set(tgShowRemittance, "Value", SourceVm.MaintDto, () => SourceVm.MaintDto.ShowRemittance);
            // Both remittance text boxes follow ShowRemittance for Enabled in the same one-way
            // manner, so switching the toggle off greys out the address and tag line together.
            BindingService.SetOneWay(tbRemitReturnAddress, "Enabled", SourceVm.MaintDto, () => SourceVm.MaintDto.ShowRemittance);
            BindingService.Set(tbRemitReturnAddress, "Text", SourceVm.MaintDto, () => SourceVm.MaintDto.RemitReturnAddress);
            BindingService.SetOneWay(tbRemitTagLine, "Enabled", SourceVm.MaintDto, () => SourceVm.MaintDto.ShowRemittance);
            BindingService.Set(tbRemitTagLine, "Text", SourceVm.MaintDto, () => SourceVm.MaintDto.RemitTagLine);

            BindingService.Set(tgShowMembers, "Value", SourceVm.MaintDto, () => SourceVm.MaintDto.ShowMembership);
            
            return new Ok();
        }

        /// <summary>
        /// Define validation criteria
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // Three rules are added, and each one tests the current control values rather than the
            // DTO.
            ValidationRule rule;

            rule = new ValidationRule
            {
                TargetControl = tbReportTitle,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // A title made only of spaces passes, since String.IsNullOrEmpty rejects only
                    // null or empty text.
                    if (String.IsNullOrEmpty(tbReportTitle.Text)) { return false; }
                    return true;
                }
            };
            rules.Add(rule);
            
            rule = new ValidationRule
            {
                TargetControl = dtBalanceForwardDate,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // The date is required only while the balance-forward toggle is on; with the
                    // toggle off, an empty date passes.
                    if (tgShowBalanceForward.Value)
                    {
                        if (!dtBalanceForwardDate.NullableValue.HasValue) { return false; }
                    }

                    return true;
                }
            };
            rules.Add(rule);
            
            rule = new ValidationRule
            {
                TargetControl = tbRemitReturnAddress,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only the return address is required when remittance is on. For example, the
                    // toggle on with empty text fails, and the toggle off passes whatever the text
                    // is. The tag line has no rule.
                    if (tgShowRemittance.Value && String.IsNullOrEmpty(tbRemitReturnAddress.Text)) { return false; }
                    
                    return true;
                }
            };
            rules.Add(rule);
            
            return new Ok();
        }

        #endregion

        #region Public methods

        public override void SetInitialCursorPosition()
        {
            tbReportTitle.Focus();
        }

        public override bool SaveChanges()
        {
            // Saving is left entirely to the view model, and its result is returned unchanged.
            return SourceVm.SaveChanges();
        }
        
        public IReportSettingsViewModel GetSourceVm()
        {
            return SourceVm;
        }
        #endregion
        
        #region Stored comment buttons
        /// <summary>
        /// Setup stored comment buttons
        /// </summary>
        private void SetupButtons()
        {
            // Pairs each stored-comment button with the one text box it fills, one button for each
            // free-text field.
            btnStoredCommentFreeformTop.SetTargetTextBox(tbFreeformTop);
            btnStoredCommentFreeformBottom.SetTargetTextBox(tbFreeformBottom);
            btnStoredCommentRemitReturnAddr.SetTargetTextBox(tbRemitReturnAddress);
            btnStoredCommentRemitTag.SetTargetTextBox(tbRemitTagLine);
        }
       
        #endregion
    }
}
