/*
 * Edits a single text-valued preference through a PreferenceSimpleViewModel built from the
 * PreferenceDto passed to InitializeStart. The text box is bound only when the view model raises
 * OnUserPreferenceChanged, and each raise replaces the previous binding with one to the current
 * UserPreference's PreferenceValue. The same PreferenceDto also sets the box's maximum length and
 * whether it may be edited. Save and cancel are passed to the view model, with save blocked by
 * failed validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Client.Common.ViewModels.Preferences;

namespace prironor.Client.Common.UserControls.Preferences
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceTextUserControl : MtUserControlBase
    {
        #region Private Data

        private PreferenceDto _currentPrefSettings;

        #endregion

        #region Constructor

        public PreferenceTextUserControl()
        {
            this.InitializeComponent();

            this.SetTransparentBackground();
        }

        #endregion

        #region Properties

        private PreferenceSimpleViewModel SourceVm { get; set; }


        #endregion

        #region Override Methods

        protected override IResult InitializeStart(object[] args)
        {
            if (!this.CheckArgs(args, new[] { typeof(PreferenceDto) }))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            _currentPrefSettings = (PreferenceDto)args[0];

            SourceVm = new PreferenceSimpleViewModel(this.VmSvcPkg, _currentPrefSettings);

            // Subscribed before Initialize so that a change raised during initialization already
            // produces a binding.
            SourceVm.OnUserPreferenceChanged += SourceVm_OnUserPreferenceChanged;

            IResult result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            // Reached only after the view model initialized successfully; an error return above
            // leaves the designer's limit in place.
            SetPreferenceRestrictions();

            if (!_currentPrefSettings.IsSecurityCheckPassed)
            {
                tbTextBox.Enabled = false;
            }

            return new Ok();
        }

        private void SourceVm_OnUserPreferenceChanged(object sender, EventArgs e)
        {
            // Removing first keeps a single binding on the box and makes it follow whichever
            // UserPreference object the view model holds now.
            BindingService.Remove(tbTextBox);

            BindingService.Set(
              tbTextBox,
              "Text",
              SourceVm.UserPreference,
              () => SourceVm.UserPreference.PreferenceValue);
        }

        public override bool SaveChanges()
        {
            // Failing validation returns false without asking the view model to save.
            if (!this.ValidateChildren()) return false;



            return this.SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            this.SourceVm.CancelChanges();
        }


        protected override IDto GetDebugPropertyDto()
        {
            return this.SourceVm.UserPreference;
        }

        #endregion

        #region Private Methods

        private void SetPreferenceRestrictions()
        {
            // Replaces the designer default of 100; for example, a MaxLength of 20 limits typing
            // to 20 characters.
            this.tbTextBox.MaxLength = _currentPrefSettings.MaxLength;
        }

        #endregion


    }
}
