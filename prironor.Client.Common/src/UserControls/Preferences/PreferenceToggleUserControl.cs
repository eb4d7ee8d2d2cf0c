/*
 * Edits one yes/no preference through a toggle bound to a view model. Whenever the view model
 * replaces its preference object, the toggle is rebound to it. The toggle is disabled when the
 * security check fails, and saving happens only after the child controls pass validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using prironor.Shared;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Base;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;


namespace prironor.Client.Common.UserControls.Preferences {
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceToggleUserControl : MtUserControlBase {
        private PreferenceDto _currentPrefSettings;

        public PreferenceToggleUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        private PreferenceSimpleViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args) {
             if(!CheckArgs(args, typeof(PreferenceDto))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _currentPrefSettings = (PreferenceDto)args[0];

            SourceVm = new PreferenceSimpleViewModel(VmSvcPkg, _currentPrefSettings);
            SourceVm.OnUserPreferenceChanged += SourceVm_OnUserPreferenceChanged;
            var r1 = SourceVm.Initialize(this);
            if (r1.IsError) return r1;

            // A failed security check leaves the current state visible but locks the toggle.
            if (!_currentPrefSettings.IsSecurityCheckPassed) tgToggle.Enabled = false;

            return new Ok();
        }

        protected override IDto GetDebugPropertyDto()
            => SourceVm.UserPreference;

        protected override IResult InitializeValidation(ref List<ValidationRule> rules) {
            // Adds no rules, so ValidateChildren in SaveChanges has no validation of its own from
            // this control.
            return new Ok();
        }

        public override bool SaveChanges() {
            if (!ValidateChildren()) return false;

            return SourceVm.SaveChanges();
        }

        public override void CancelChanges() {
            SourceVm.CancelChanges();
        }

        private void SourceVm_OnUserPreferenceChanged(object sender, EventArgs e) {
            // The previous binding is removed first so the toggle tracks only the current
            // preference object.
            BindingService.Remove(tgToggle);

            // The toggle's value is bound two-way to the preference's boolean display value.
            BindingService.Set(tgToggle, "Value", SourceVm.UserPreference, () => SourceVm.UserPreference.BoolValueDisplay);
        }
    }
}
