/*
 * Edits one numeric preference through a spin box that is bound to a view model. The view model
 * raises an event when it replaces its preference object, and the handler rebinds the spin box and
 * the range label to the new object. Minimum and maximum are opened up before the view model
 * initializes and narrowed to the preference's limits only afterwards.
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
    public partial class PreferenceNumberUserControl : MtUserControlBase {
        private PreferenceDto _currentPrefSettings;

        public PreferenceNumberUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        private PreferenceSimpleViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args) {
            if (!CheckArgs(args, typeof(PreferenceDto))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _currentPrefSettings = (PreferenceDto)args[0];
            // The spin box range is widened to the full decimal span while the view model
            // initializes, so the designer's ±9999 limits do not constrain values bound at that
            // point.
            ClearRange();

            SourceVm = new PreferenceSimpleViewModel(VmSvcPkg, _currentPrefSettings);
            SourceVm.OnUserPreferenceChanged += SourceVm_OnUserPreferenceChanged;
            var r1 = SourceVm.Initialize(this);
            if (r1.IsError) return r1;

            SetRange();

            // When the security check has failed, the value is shown but cannot be edited.
            if(!_currentPrefSettings.IsSecurityCheckPassed) scNumber.Enabled = false;

            return new Ok();
        }

        public override bool SaveChanges() {
            // Nothing is saved unless every child control validates.
            if (!ValidateChildren()) return false;

            return SourceVm.SaveChanges();
        }

        public override void CancelChanges() {
            SourceVm.CancelChanges();
        }

        protected override IDto GetDebugPropertyDto() => SourceVm.UserPreference;

        private void ClearRange() {
            scNumber.Maximum = decimal.MaxValue;
            scNumber.Minimum = decimal.MinValue;
        }

        private void SetRange() {
            // Zero or negative limits fall back to defaults: MaxValue 0 and MinValue -5 give a
            // range of 0 to 9999.
            scNumber.Maximum = _currentPrefSettings.MaxValue > 0 ? _currentPrefSettings.MaxValue : 9999;
            scNumber.Minimum = _currentPrefSettings.MinValue >= 0 ? _currentPrefSettings.MinValue : 0;
        }

        private void SourceVm_OnUserPreferenceChanged(object sender, EventArgs e) {
            // Old bindings are removed first, so a replaced preference object never leaves a
            // second binding on the same control.
            BindingService.Remove(scNumber);
            BindingService.Remove(lblRange);

            BindingService.Set(scNumber, "Value", SourceVm.UserPreference, () => SourceVm.UserPreference.PreferenceValue);
            BindingService.SetOneWay(lblRange, "Text", _currentPrefSettings, () => _currentPrefSettings.RangeDisplay);
        }
    }
}
