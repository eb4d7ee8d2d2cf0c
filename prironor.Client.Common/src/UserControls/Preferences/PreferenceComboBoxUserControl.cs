/*
 * Edits one preference as a pick from a list of options in a drop-down. InitializeStart wraps the
 * incoming PreferenceDto in a PreferenceSimpleViewModel and subscribes to that view model's change
 * event. Each time the event fires, the handler rebinds the drop-down's list and selected option
 * to the view model's UserPreference. A validation rule requires a selection, SaveChanges runs
 * child validation before handing off to the view model, and CancelChanges goes straight to the
 * view model.
 */
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Preferences
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceComboBoxUserControl : MtUserControlBase
    {
        /// <summary>
        /// The DTO handed in through InitializeStart; it feeds the view model and supplies the
        /// security flag that decides whether the drop-down stays enabled.
        /// </summary>
        PreferenceDto _currentPrefSettings;

        //**********************************************************************/
        public PreferenceComboBoxUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        //**********************************************************************/
        private PreferenceSimpleViewModel SourceVm { get; set; }

        //**********************************************************************/
        protected override IResult InitializeStart(object[] args)
        {
            // When the argument check against PreferenceDto fails, initialization stops with an
            // invalid-argument error and no view model is created.
            if (!CheckArgs(args, new[] { typeof(PreferenceDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _currentPrefSettings = (PreferenceDto)args[0];
            SourceVm = new PreferenceSimpleViewModel(VmSvcPkg, _currentPrefSettings);
            // Subscribing before Initialize means a preference change raised during initialization
            // already reaches the handler and binds the drop-down.
            SourceVm.OnUserPreferenceChanged += SourceVm_OnUserPreferenceChanged;

            var result = SourceVm.Initialize(this);
            if (result.IsError) { return result; }

            // A failed security check only disables the drop-down; the preference is still loaded
            // and shown, and the method still returns Ok.
            if (!_currentPrefSettings.IsSecurityCheckPassed)
            {
                ddComboBox.Enabled = false;
            }

            return new Ok();
        }

        //**********************************************************************/
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var validateDurationRule = new ValidationRule
            {
                TargetControl = ddComboBox,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // Fails only when nothing is selected; any selected option passes.
                    if (ddComboBox.SelectedItem == null) { return false; }
                    return true;
                }
            };

            rules.Add(validateDurationRule);

            return new Ok();
        }

        //**********************************************************************/
        public override bool SaveChanges()
        {
            // If child validation fails, the save stops here and returns false without asking the
            // view model to save.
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

        #region EventHandlers
        //**********************************************************************/
        /// <summary>
        /// Setup datasource and initialize the selected value when our preference item 
        /// gets set...this happens on our grid's selected value changed event.  </summary>
        private void SourceVm_OnUserPreferenceChanged(object sender, EventArgs e)
        {
            // Clearing existing bindings first keeps repeated firings of the event from stacking
            // bindings on the same control.
            BindingService.Remove(ddComboBox);
            // The option list is bound before SelectedValue so the selected option has a list of
            // items to be matched against.
            BindingService.Set(
                ddComboBox,
                "DataSource",
                SourceVm.UserPreference,
                () => SourceVm.UserPreference.OptionList,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            ddComboBox.DisplayMember = nameof(PreferenceOptionDto.DisplayName);

            BindingService.Set(
                ddComboBox,
                "SelectedValue",
                SourceVm.UserPreference,
                () => SourceVm.UserPreference.SelectedOption,
                DataSourceUpdateMode.OnPropertyChanged,
                true);
        }
        #endregion
    }
}
