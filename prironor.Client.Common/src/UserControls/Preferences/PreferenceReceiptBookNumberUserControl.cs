/*
 * Edits the receipt book preference and shows the next receipt number beside it. InitializeStart
 * takes the PreferenceDto, fetches an IDuesHelpers export through MefService and builds a
 * PreferenceReceiptBookNumberViewModel from both. InitializeDataBindings ties the text box to the
 * preference value and the number box to the view model's ReceiptNumberData, with the number box's
 * Enabled state following IsReceiptNumberEnabled. An image button, wired in SetupButtons, asks the
 * view model to toggle receipt-number editing; saving validates children first, and cancelling
 * defers to the view model.
 */
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using TXTextControl;

namespace prironor.Client.Common.UserControls.Preferences
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceReceiptBookNumberUserControl : MtUserControlBase
    {
        /// <summary>
        /// Holds the incoming DTO for building the view model and for the security check.
        /// </summary>
        private PreferenceDto _currentPrefSettings;

        //**********************************************************************/
        public PreferenceReceiptBookNumberUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        //**********************************************************************/
        private PreferenceReceiptBookNumberViewModel SourceVm { get; set; }

        //**********************************************************************/
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(PreferenceDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // Setup data
            _currentPrefSettings = (PreferenceDto)args[0];

            // Setup VMs...
            var duesHelper = MefService.GetExportedValue<IDuesHelpers>();
            // InitializeDataBindings reads SourceVm and its ReceiptNumberData, so it relies on
            // this assignment having been made.
            SourceVm = new PreferenceReceiptBookNumberViewModel(VmSvcPkg, _currentPrefSettings, duesHelper);
            var result = SourceVm.Initialize(this);
            if (result.IsError) { return result; }

            // Without the security flag all three editors are disabled, but loading still
            // succeeds.
            if (!_currentPrefSettings.IsSecurityCheckPassed)
            {
                tbReceiptBook.Enabled = false;
                emNextReceiptNbr.Enabled = false;
                btnChangeReceiptNbr.Enabled = false;
            }

            // Runs regardless of the security result, so the button still gets its image, tooltip,
            // key and handler even when disabled.
            SetupButtons();

            return new Ok();
        }

        //**********************************************************************/
        protected override IResult InitializeDataBindings()
        {
            // Data bindings 
            BindingService.Remove(tbReceiptBook);
            // Both bound controls are cleared before rebinding so a second call does not add
            // duplicate bindings.
            BindingService.Remove(emNextReceiptNbr);

            BindingService.Set(
                tbReceiptBook,
                nameof(tbReceiptBook.Text),
                SourceVm.UserPreference,
                () => SourceVm.UserPreference.PreferenceValue,
                DataSourceUpdateMode.OnPropertyChanged,
                true);  

            // One-way: the number box's Enabled follows IsReceiptNumberEnabled, and nothing flows
            // back from the control to the view model.
            BindingService.SetOneWay(
                emNextReceiptNbr,
                "Enabled",
                SourceVm,
                () => SourceVm.IsReceiptNumberEnabled);

            // This binding's source is ReceiptNumberData, not UserPreference, so the next receipt
            // number is edited on a separate object from the receipt book value.
            BindingService.Set(
                emNextReceiptNbr,
                "Text",
                SourceVm.ReceiptNumberData,
                () => SourceVm.ReceiptNumberData.NextReceiptId,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            return new Ok();
        }

        //**********************************************************************/
        public override bool SaveChanges()
        {
            if (!ValidateChildren()) { return false; }

            return SourceVm.SaveChanges();
        }

        //**********************************************************************/
        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        //**********************************************************************/
        protected override IDto GetDebugPropertyDto()
        {
            return SourceVm.UserPreference;
        }

        //**********************************************************************/
        private void SetupButtons()
        {
            btnChangeReceiptNbr.Image = Images.MenuEdit20;
            btnChangeReceiptNbr.ToolTipText = "Toggles whether the Next Receipt Number is editable.";
            btnChangeReceiptNbr.SecurityKeyword = SecurityKey.CHG_RECEIPT_NBR;
            // Removing the handler before adding it keeps repeated calls from attaching it twice.
            btnChangeReceiptNbr.ClickSecure -= BtnChangeReceiptNbr_ClickSecure;
            btnChangeReceiptNbr.ClickSecure += BtnChangeReceiptNbr_ClickSecure;
        }

        //**********************************************************************/
        private void BtnChangeReceiptNbr_ClickSecure(object sender, EventArgs e)
        {
            // The handler only asks the view model to toggle; the number box's Enabled state on
            // screen comes from the one-way binding on IsReceiptNumberEnabled.
            SourceVm.ToggleReceiptIdEdit();
        }
    }
}
