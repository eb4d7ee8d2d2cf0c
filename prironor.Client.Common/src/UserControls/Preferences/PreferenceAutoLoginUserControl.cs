/*
 * Hosts the auto-login preference editor: a user-name box, a password box and a database
 * drop-down, all backed by a PreferenceAutoLoginViewModel. InitializeStart takes the PreferenceDto
 * argument, builds and initializes the view model, and locks the inputs when the preference's
 * security check has not passed. InitializeDataBindings then wires the controls to the view
 * model's LoginData. Saving validates the child controls first and hands persistence to the view
 * model, while cancelling just delegates to it.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Linq.Expressions;


namespace prironor.Client.Common.UserControls.Preferences
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PreferenceAutoLoginUserControl : MtUserControlBase
    {
        #region Private Data

        /// <summary>
        /// Read only for IsSecurityCheckPassed; the view model is built without it.
        /// </summary>
        private PreferenceDto _currentPrefSettings;

        #endregion


        #region Constructor

        public PreferenceAutoLoginUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created in InitializeStart and dereferenced by every other override, so they rely on
        /// InitializeStart having succeeded first.
        /// </summary>
        private PreferenceAutoLoginViewModel SourceVm { get; set; }

        #endregion

        #region Override Methods

        protected override IResult InitializeStart(object[] args)
        {
            // One PreferenceDto argument is expected; anything else ends initialization with an
            // invalid-argument error before any state is set.
            if (!this.CheckArgs(args, new[] { typeof(PreferenceDto) }))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            _currentPrefSettings = (PreferenceDto)args[0];

            SourceVm = new PreferenceAutoLoginViewModel(this.VmSvcPkg);
            IResult result = SourceVm.Initialize(this);
            // A failed view-model initialization is returned as is, leaving the inputs enabled and
            // the password tooltip unset.
            if (result.IsError) return result;

            // When the check has not passed, the three inputs stay visible but cannot be edited.
            if (!_currentPrefSettings.IsSecurityCheckPassed)
            {
                tbUserName.Enabled = false;
                tbPassword.Enabled = false;
                ddDatabase.Enabled = false;
            }

            this.tbPassword.ToolTipText = "These settings will be stored in plain text in a configuration file. Do not store a password here if security is a concern.";

            return new Ok();
        }


        protected override IResult InitializeDataBindings()
        {
            // Any existing bindings on these controls are cleared first, so each control ends up
            // with only the bindings set below.
            BindingService.Remove(tbUserName);
            BindingService.Remove(tbPassword);
            BindingService.Remove(ddDatabase);


            BindingService.Set(
               tbUserName,
               "Text",
               SourceVm.LoginData,
               () => SourceVm.LoginData.AutoUser);

            BindingService.Set(
               tbPassword,
               "Text",
               SourceVm.LoginData,
               () => SourceVm.LoginData.AutoPassword);

            // The item list comes from LoginData.DatabaseProfiles, but SelectedValue is bound to
            // the view model itself, so the chosen profile is held outside LoginData.
            BindingService.Set(
               ddDatabase,
               "DataSource",
               SourceVm.LoginData,
               () => SourceVm.LoginData.DatabaseProfiles);
            ddDatabase.DisplayMember = nameof(DatabaseProfileDto.ProfileDropdown);


            BindingService.Set(
               ddDatabase,
               "SelectedValue",
               SourceVm,
               () => SourceVm.SelectedDatabaseProfile);

            return new Ok();
        }



        public override bool SaveChanges()
        {
            // If any child control fails validation, false is returned and the view model is never
            // asked to save.
            if (!this.ValidateChildren()) return false;



            return this.SourceVm.SaveChanges();
        }

        public override void CancelChanges()
        {
            this.SourceVm.CancelChanges();
        }


        protected override IDto GetDebugPropertyDto()
        {
            return this.SourceVm.LoginData;
        }




        #endregion

    }
}
