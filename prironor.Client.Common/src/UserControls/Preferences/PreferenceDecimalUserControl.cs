/*
 * Edits one numeric preference through a masked edit box whose Text is bound to the preference's
 * PreferenceValue. InitializeStart wraps the incoming PreferenceDto in a PreferenceSimpleViewModel
 * and subscribes to its change event, and each firing rebinds the box. Saving runs child
 * validation and then the view model's save, while cancelling goes straight to the view model. No
 * validation rules are added here.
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
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Preferences
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceDecimalUserControl : MtUserControlBase
    {
        /// <summary>
        /// Kept for building the view model and for the security flag checked after the view model
        /// initializes.
        /// </summary>
        private PreferenceDto _currentPrefSettings;

        //**********************************************************************/
        public PreferenceDecimalUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        //**********************************************************************/
        private PreferenceSimpleViewModel SourceVm { get; set; }

        //**********************************************************************/
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(PreferenceDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _currentPrefSettings = (PreferenceDto)args[0];
            SourceVm = new PreferenceSimpleViewModel(VmSvcPkg, _currentPrefSettings);
            // Subscribed ahead of Initialize so a change raised while the view model initializes
            // already rebinds the box.
            SourceVm.OnUserPreferenceChanged += SourceVm_OnUserPreferenceChanged;

            var result = SourceVm.Initialize(this);
            if (result.IsError) { return result; }

            // Without the security flag the box is only disabled; initialization still succeeds.
            if (!_currentPrefSettings.IsSecurityCheckPassed)
            {
                emEditMask.Enabled = false;
            }

            return new Ok();
        }

        //**********************************************************************/
        public override bool SaveChanges()
        {
            // A failed child validation returns false before the view model saves anything.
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
        private void SourceVm_OnUserPreferenceChanged(object sender, EventArgs e)
        {
            // Removing the old binding before setting the new one keeps each firing from adding
            // another binding to the box.
            BindingService.Remove(emEditMask);
            // The OnPropertyChanged mode passed here asks for edits to be written back as the text
            // changes rather than when the box loses focus.
            BindingService.Set(
                emEditMask, 
                "Text", 
                SourceVm.UserPreference, 
                () => SourceVm.UserPreference.PreferenceValue, 
                DataSourceUpdateMode.OnPropertyChanged,
                true);
        }
    }
}
