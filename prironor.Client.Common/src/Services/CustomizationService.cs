using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.DataAccess.DataCommands;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Custom;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;

namespace prironor.Client.Common.Services
{
    /// <summary>
    /// Base customization service for data customizations.
    /// </summary>
    public abstract class CustomizationService : MtServiceBase, ICustomerExtension
    {
        private bool _isMemberButton1Registered;
        private bool _isMemberButton1Visible;
        private string _memberButton1Text;
        private string _memberButton1Tooltip;
        private bool _isMemberButton2Registered;
        private bool _isMemberButton2Visible;
        private string _memberButton2Text;
        private string _memberButton2Tooltip;
        private Action<MemberCustomButtonClickMessage> _memberButton1ClickAction;
        private Action<MemberCustomButtonClickMessage> _memberButton2ClickAction;
        private VersionDto _customVersionDto;

        #region Abstract Methods
        /// <summary>
        /// Setup custom behavior 
        /// </summary>
        public abstract IResult Setup();

        #endregion

        #region ICustomerExtension Implementation

        /// <summary>
        /// If true, the customizations should be applied. If false, the
        /// application should run in default behavior.
        /// </summary>
        public bool IsCustomizationActive { get; protected set; }

        /// <summary>
        /// Returns the version of the customization for use in the name of
        /// the assembly. E.g, the assembly name would be prironor.Client.Ext.1.2.dll if
        /// the version is 1.2.
        /// </summary>
        public string Version => $"{VersionMajor}.{VersionMinor}";

        /// <summary>
        /// Returns the major version number (1 in v1.2) of the customization.
        /// </summary>
        public int VersionMajor { get; protected set; }

        /// <summary>
        /// Returns the minor version number (2 in v1.2) of the customization.
        /// </summary>
        public int VersionMinor { get; protected set; }

        /// <summary>
        /// Returns the last installed major version number (1 in v1.2) number.
        /// </summary>
        protected int LastInstalledVersionMajor { get; private set; }

        /// <summary>
        /// Returns the last installed minor version number (2 in v1.2) number.
        /// </summary>
        protected int LastInstalledVersionMinor { get; private set; }

        /// <summary>
        /// Detect if any data customizations are present and validate them.
        ///
        /// This method calls the customization's Setup method to determine which
        /// customization is installed and to perform any installation or startup
        /// tasks required by that customization.
        /// </summary>
        /// <returns>True when successful and Client should proceed;
        /// False makes the Client shutdown</returns>
        public bool Initialize()
        {
            // A major version of 0 means the subclass never set its version; startup stops here,
            // before Setup runs or any version is stored.
            if (VersionMajor == 0)
            {
                Messenger.Default.Send(new NotificationWarningMessage("Customization version has not been set."));
                return false;
            }

            // Subclasses may leave the data service unset; it is fetched from MEF on first use so
            // the version read and Setup can use it.
            if (DataSvc == null)
            {
                DataSvc = MefService.GetExportedValue<IDataService>();
            }

            // Must run before Setup so that IsVersionChanged inside Setup compares against the
            // version stored before this start.
            GetLastInstalledCustomVersion();

            // If Setup fails, customization is turned off and the stored version is left as it
            // was, so the next start sees the same old version.
            if (Setup().IsError)
            {
                Messenger.Default.Send(new NotificationWarningMessage("Unable to initialize customization."));
                DisableCustomization();
                return false;
            }

            // if we get here then data customizations have been added successfully
            // save version and proceed
            SetLastInstalledCustomVersion();

            return true;
        }

        /// <inheritdoc />
        public bool ConfigureMemberViewButton(IMtButton button, ExtMemberBtnNbr btnNbr = ExtMemberBtnNbr.Btn1)
        {
            if (btnNbr == ExtMemberBtnNbr.Btn1)
            {
                // Button 1 stays hidden until SetUpMemberViewButton has been called.
                if (!_isMemberButton1Visible) return false;

                button.Text = _memberButton1Text;
                button.ToolTipText = _memberButton1Tooltip;

                // Unregistering first stops the click handler being registered twice. The flag
                // then makes later calls skip registration.
                if (!_isMemberButton1Registered)
                {
                    Messenger.Default.Unregister<MemberCustomButtonClickMessage>(this, ProcessMemberCustomButtonClickMessage);
                    Messenger.Default.Register<MemberCustomButtonClickMessage>(this, ProcessMemberCustomButtonClickMessage);
                }

                _isMemberButton1Registered = true;

                return true;
            }
            else if (btnNbr == ExtMemberBtnNbr.Btn2)
            {
                // Button 2 stays hidden until SetUpMemberViewButton2 has been called.
                if (!_isMemberButton2Visible) return false;

                button.Text = _memberButton2Text;
                button.ToolTipText = _memberButton2Tooltip;

                // Button 2 shares the single click registration with button 1. Unregistering first
                // stops the handler being registered twice.
                if (_isMemberButton2Registered) return true;
                Messenger.Default.Unregister<MemberCustomButtonClickMessage>(this, ProcessMemberCustomButtonClickMessage);
                Messenger.Default.Register<MemberCustomButtonClickMessage>(this, ProcessMemberCustomButtonClickMessage);
                _isMemberButton2Registered = true;

                return true;
            }

            // Any other button number is never configured.
            return false;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Disables any customization that is active.
        /// </summary>
        public void DisableCustomization()
        {
            IsCustomizationActive = false;
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Adds a button to the Member View form in the Client.
        /// </summary>
        /// <param name="clickAction">An action to take on button click.</param>
        /// <param name="buttonText">The button text.</param>
        /// <param name="toolTipText">The tool tip text.</param>
        protected void SetUpMemberViewButton(Action<MemberCustomButtonClickMessage> clickAction, string buttonText = "Custom", string toolTipText = "Custom Button")
        {
            // Only stores the settings. The button text and click handling are applied later, when
            // ConfigureMemberViewButton is called.
            _isMemberButton1Visible = true;
            _memberButton1Text = buttonText;
            _memberButton1Tooltip = toolTipText;
            _memberButton1ClickAction = clickAction;
        }

        /// <summary>
        /// Adds a button to the Member View form in the Client.
        /// </summary>
        /// <param name="clickAction">An action to take on button click.</param>
        /// <param name="buttonText">The button text.</param>
        /// <param name="toolTipText">The tool tip text.</param>
        protected void SetUpMemberViewButton2(Action<MemberCustomButtonClickMessage> clickAction, string buttonText = "Custom", string toolTipText = "Custom Button")
        {
            _isMemberButton2Visible = true;
            _memberButton2Text = buttonText;
            _memberButton2Tooltip = toolTipText;
            _memberButton2ClickAction = clickAction;
        }

        /// <summary>
        /// Install a custom report designed in the application.
        /// </summary>
        /// <param name="report">The dto used to save custom report data.</param>
        /// <returns>IResult.</returns>
        protected IResult InstallCustomReport(CustomReportDto report)
        {
            // The result is checked but not passed on on success; callers always get a new Ok.
            IResult result = DataSvc.Update(report);

            if (result.IsError) return result;

            return new Ok();
        }

        /// <summary>
        /// Install custom report settings with the updated report content.
        /// </summary>
        /// <param name="settings">A list of custom report settings.</param>
        /// <returns>IResult.</returns>
        protected IResult InstallCustomReportSettings(List<ReportSettingExtDto> settings)
        {
            // Stops at the first failed update; settings before it stay saved and the ones after
            // it are not tried.
            foreach (var setting in settings)
            {
                IResult result = DataSvc.Update(setting);

                if (result.IsError) return result;
            }

            return new Ok();
        }

        /// <summary>
        /// Read a script file from the assembly.
        /// </summary>
        /// <param name="fileName">Name of the file. Embedded assembly names have a ".Scripts." prefix.
        /// This is added so the caller should not include this in the passed fileName parameter.</param>
        /// <returns>String representing the text in the file.</returns>
        protected string GetScriptFileText(string fileName)
        {
            // Only "Scripts." is added in front, so fileName must hold the rest of the resource
            // name. For example, "Init.sql" is looked up as "Scripts.Init.sql" in the
            // prironor.Client.Ext assembly.
            IResourceService resourceSvc = MefService.GetExportedValue<IResourceService>();
            Assembly asm = Assembly.Load("prironor.Client.Ext");  // The assembly that should contain all the scripts (used in GetResourceText below to find scripts)
            string name = "Scripts." + fileName;
            string stmt = resourceSvc.GetResourceText(asm, name);
            return stmt;
        }

        /// <summary>
        /// Run a SQL script.  
        /// </summary>
        /// <param name="stmt">The script.</param>
        /// <param name="context">A context to include with any log messages.</param>
        /// <returns>IResult.</returns>
        protected IResult RunScript(string stmt, string context)
        {
            // The database service is fetched from MEF the first time a script is run.
            if (DatabaseSvc == null)
            {
                DatabaseSvc = MefService.GetExportedValue<IDatabaseService>();
            }
            try
            {
                // Due to the statement containing a GO command, it is necessary to execute the entire script rather than statement
                // by statement (when split by ';').
                DatabaseSvc.ExecuteScript(stmt, context, ";");
                return new Ok();
            }
            catch (Exception ex)
            {
                // Any failure while running the script is returned as a DbError, so callers check
                // the result instead of catching the exception.
                return new DbError(ex);
            }
        }

        /// <summary>
        /// Compares the currently installed version against the version of
        /// this customization.
        /// </summary>
        /// <returns>True if this customization is newer.</returns>
        protected bool IsVersionChanged()
        {
            // Compares major first, then minor. For example, stored 1.9 against 2.0 is newer,
            // stored 1.2 against 1.3 is newer, and the same version counts as unchanged.
            return LastInstalledVersionMajor < VersionMajor ||
                   (LastInstalledVersionMajor == VersionMajor
                    && LastInstalledVersionMinor < VersionMinor);
        }

        /// <summary>
        /// Process member custom button action.
        /// </summary>
        /// <param name="msg">The message from the Client.</param>
        private void ProcessMemberCustomButtonClickMessage(MemberCustomButtonClickMessage msg)
        {
            if (msg.ButtonNumber == ExtMemberBtnNbr.Btn1)
            {
                // A click runs the action only if the button was configured; if the action was
                // never set, nothing happens.
                if (_isMemberButton1Registered) _memberButton1ClickAction?.Invoke(msg);
            }
            else if (msg.ButtonNumber == ExtMemberBtnNbr.Btn2)
            {
                if (_isMemberButton2Registered) _memberButton2ClickAction?.Invoke(msg);
            }
        }

        /// <summary>
        /// Store the currently installed version.
        /// </summary>
        private void SetLastInstalledCustomVersion()
        {
            // Normally the object read at startup is reused, so the update writes back to the same
            // version record.
            if (_customVersionDto == null)
            {
                _customVersionDto = GetVersionDto();
            }

            _customVersionDto.MajorVersion = VersionMajor;
            _customVersionDto.MinorVersion = VersionMinor;
            IResult result = DataSvc.Update(_customVersionDto);
            if (result.IsError)
            {
                Messenger.Default.Send(new NotificationWarningMessage("Unable to save current customization version. Contact support."));
                // The registry is written only after the database update succeeds, so it never
                // holds a version the database did not save.
                return;
            }

            RegistryHelper.StoreCurrentCustomizationVersion($"{VersionMajor}.{VersionMinor}");
        }

        /// <summary>
        /// Gets the last installed version of data customizations.
        /// </summary>
        private void GetLastInstalledCustomVersion()
        {
            _customVersionDto = GetVersionDto();
            LastInstalledVersionMajor = _customVersionDto.MajorVersion;
            LastInstalledVersionMinor = _customVersionDto.MinorVersion;
        }

        /// <summary>
        /// Get VersionDto object.
        /// </summary>
        /// <returns>VersionDto.</returns>
        private VersionDto GetVersionDto()
        {
            // If nothing is stored yet, a new object is created here, so callers never receive
            // null.
            VersionDto versionDto = DataSvc.Get<VersionDto>(VersionTypeEnum.Customization);
            if (versionDto == null)
            {
                versionDto = new VersionDto();
            }

            // A type id of 0 marks a new record. It is tagged as a customization version and
            // starts at 0.0, so any set version counts as newer.
            if (versionDto.VersionTypeId == 0)
            {
                versionDto.VersionTypeId = (int)VersionTypeEnum.Customization;
                versionDto.MajorVersion = 0;
                versionDto.MinorVersion = 0;
            }

            return versionDto;
        }
        #endregion

        /// <summary>
        /// Gets/sets the DataService.
        /// </summary>
        protected IDataService DataSvc { get; private set; }

        /// <summary>
        /// Instance of db service for running SQL statements after database objects are modified.
        /// </summary>
        protected IDatabaseService DatabaseSvc { get; private set; }
    }
}
