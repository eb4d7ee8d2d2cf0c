/*
 * Edits a text preference in a multi-line text box backed by a PreferenceSimpleViewModel. The
 * binding is set from the view model's OnUserPreferenceChanged event rather than from
 * InitializeDataBindings. The handler is attached before Initialize, so the binding is set if
 * Initialize raises that event. After initialization the maximum length is taken from the
 * PreferenceDto, and editing is disabled when the security check fails.
 */
using System;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.UserControls.Preferences {
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceTextMultiLineUserControl : MtUserControlBase {
        PreferenceSimpleViewModel SourceVm { get; set; }

        private PreferenceDto _currentPrefSettings;

        public PreferenceTextMultiLineUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args) {
            if (!CheckArgs(args, typeof(PreferenceDto))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            _currentPrefSettings = (PreferenceDto)args[0];

            SourceVm = new PreferenceSimpleViewModel(VmSvcPkg, _currentPrefSettings);
            // Subscribing before Initialize means the text box is already bound if the event fires
            // during initialization.
            SourceVm.OnUserPreferenceChanged += SourceVm_OnUserPreferenceChanged;

            IResult result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            // Replaces the designer's MaxLength of 100; for example, a DTO MaxLength of 500 lets
            // 500 characters be typed.
            SetPreferenceRestrictions();
            if (!_currentPrefSettings.IsSecurityCheckPassed) {
                tbTextBox.Enabled = false;
            }

            return new Ok();
        }


        private void SourceVm_OnUserPreferenceChanged(object sender, EventArgs e) {
            // Each change removes the old binding and binds Text to PreferenceValue of the current
            // UserPreference instance.
            BindingService.Remove(tbTextBox);
            BindingService.Set(tbTextBox, "Text", SourceVm.UserPreference, () => SourceVm.UserPreference.PreferenceValue,
                DataSourceUpdateMode.OnPropertyChanged, true);
        }

        public override bool SaveChanges() {
            // If validation fails, nothing is saved and false is returned.
            if (!ValidateChildren()) return false;

            return SourceVm.SaveChanges();
        }

        public override void CancelChanges() {
            SourceVm.CancelChanges();
        }

        protected override IDto GetDebugPropertyDto() { return SourceVm.UserPreference; }

        private void SetPreferenceRestrictions() {
            tbTextBox.MaxLength = _currentPrefSettings.MaxLength;
        }
    }
}
