/*
 * Shows the save-window-state preference as a YES/NO switch bound to the preference's
 * BoolValueDisplay, with a Reset button that calls the view model's Reset. InitializeStart checks
 * the PreferenceDto argument, creates SourceVm, and disables both controls when the security check
 * failed. The binding, save, cancel and reset paths all use that SourceVm, so InitializeStart must
 * come first.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Preferences
{
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceSaveWindowStateUserControl : MtUserControlBase
    {
        /// <summary>
        /// Null until InitializeStart creates it.
        /// </summary>
        private PreferenceSaveWindowStateViewModel SourceVm { get; set; }

        public PreferenceSaveWindowStateUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }
        
        private PreferenceDto _currentPrefSettings;

        /// <summary>
        /// Returns an invalid-argument error when the first argument is not a PreferenceDto. An
        /// error from the view model's Initialize is returned as is, which skips the lock and the
        /// button setup.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (CheckArgs(args, typeof(PreferenceDto)) == false)
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            
            _currentPrefSettings = (PreferenceDto) args[0];

            SourceVm = new PreferenceSaveWindowStateViewModel(VmSvcPkg, _currentPrefSettings);
            var initResult = SourceVm.Initialize(this);
            if (initResult.IsError) return initResult;

            if (_currentPrefSettings.IsSecurityCheckPassed == false)
            {
                tgToggle.Enabled = false;
                btnReset.Enabled = false;
            }
            
            SetupButtons();
            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Remove(tgToggle);
            // Each flip of the switch is written to BoolValueDisplay at once, not only when the
            // switch loses focus.
            BindingService.Set(tgToggle, "Value", SourceVm.UserPreference, () => SourceVm.UserPreference.BoolValueDisplay,
                DataSourceUpdateMode.OnPropertyChanged, true);
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // A failed child validation stops the save before the view model is asked.
            if (ValidateChildren() == false) return false;
            return SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        protected override IDto GetDebugPropertyDto()
        {
            return SourceVm.UserPreference;
        }

        private void SetupButtons()
        {
            // Reset goes through the view model, not through the switch binding. The designer
            // turns CausesValidation off on this button, so moving focus to it does not trigger
            // validation of the control being left.
            btnReset.ClickSecure += (b, e) => { SourceVm.Reset(); };
        }
    }
}
