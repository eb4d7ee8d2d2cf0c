/*
 * Drives a preferences screen: a tree of categories and preferences bound to PreferencesViewModel,
 * plus a panel on the right that shows one data-entry control for the selected preference.
 * Selecting a preference node fills the name and description labels, runs a security check based
 * on scope and parent preference, and then picks a standard or special-view control, reusing one
 * instance per control type. Save and cancel go to whichever entry control is active. Child
 * controls report dirty state through the messenger; that state enables the Save button and
 * decides whether leaving a node auto-saves or is cancelled with a save-pending notice.
 * InitializeDataBindings reads _buttonBar and SourceVm, so InitializeStart has to have run before
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Client.Common.ViewModels.Preferences;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Common.UserControls.Preferences
{
    public partial class PreferencesUserControl : MtUserControlBase
    {
        /// <summary>
        /// SetSecurityPassedText puts this text in lblSecurityNotice when CheckSecurity fails; a
        /// passing check sets the label to empty instead.
        /// </summary>
        private const string _NotAllowedText = "Your security settings do not allow you to modify this setting.";

        /// <summary>
        /// Cache of entry controls, keyed by concrete type, so each type has one instance.
        /// HideActiveControl adds an entry when it hides a control, not when the control is
        /// created. As a result, FindLoadedControl only finds a control after it has been shown and
        /// then replaced once.
        /// </summary>
        private readonly Dictionary<Type, IMtUserControl> _loadedControls = new Dictionary<Type, IMtUserControl>();

        /// <summary>
        /// Comes in as args[0] of InitializeStart; its SaveButton.Enabled is bound to
        /// IsPreferenceDirty.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        /// <summary>
        /// The entry control currently docked in pnlDataEntry; null until the first preference is
        /// shown. SaveChanges and CancelChanges forward to it.
        /// </summary>
        private IMtUserControl _activeDataEntryControl;
        /// <summary>
        /// Display type of the most recently selected preference node. While it is None,
        /// ProcessPreferenceModifiedMessage ignores messages. Selecting a category node leaves it
        /// unchanged.
        /// </summary>
        private PreferenceDisplayType _activeDisplayType = PreferenceDisplayType.None;

        // needed for pref modified while autoSave is on
        private bool _isAutoSaveOn;

        /// <summary>
        /// Backing field for IsPreferenceDirty.
        /// </summary>
        private bool _isPreferenceDirty;

        /// <summary>
        /// The messenger registrations happen here, so dirty and auto-save messages are handled
        /// even before InitializeStart runs.
        /// </summary>
        public PreferencesUserControl()
            : base()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();

            // This control is registered as the recipient. Child entry controls send
            // PreferenceModifiedMessage; PreferenceAutoSaveChangedMessage updates _isAutoSaveOn.
            Messenger.Default.Register<PreferenceModifiedMessage>(this, this.ProcessPreferenceModifiedMessage);
            Messenger.Default.Register<PreferenceAutoSaveChangedMessage>(this, this.ProcessPreferenceAutoSaveChangedMessage);
        }

        #region Properties

        /// <summary>
        /// Created in InitializeStart and null before it; supplies the tree's data sources.
        /// </summary>
        private PreferencesViewModel SourceVm { get; set; }

        /// <summary>
        /// Set only from PreferenceModifiedMessage. It is read by the one-way binding on the Save
        /// button and by TvPreferences_SelectedNodeChanging to decide whether the selection may
        /// move.
        /// </summary>
        public bool IsPreferenceDirty
        {
            get => this._isPreferenceDirty;
            set => this.SetValue(ref this._isPreferenceDirty, value);
        }

        #endregion

        #region Life Cycle Methods

        /// <summary>
        /// If CheckArgs rejects args, returns AppErrorInvalidArg before the view model exists.
        /// Otherwise it builds and initializes the view model and returns that result. Default
        /// label text and the auto-save setting are applied even when that result is an error.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!this.CheckArgs(args, typeof(SaveCloseUserControl)))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            this._buttonBar = (SaveCloseUserControl)args[0];

            ILicenseHelperService licSvc = MefService.GetExportedValue<ILicenseHelperService>();
            this.SourceVm = new PreferencesViewModel(this.VmSvcPkg, licSvc);
            var result = this.SourceVm.Initialize(this);
            this.SetDefaultText();

            // Starting value only; later changes come from
            // ProcessPreferenceAutoSaveChangedMessage.
            this._isAutoSaveOn = this.SourceVm.GetAutoSaveSetting();

            return result;
        }

        /// <summary>
        /// Binds the Save button to dirty state and builds the three-level tree: categories at the
        /// root, parent preferences under them, child preferences under those. The node events are
        /// hooked up last, after the data sources are bound.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // Save Button Bar
            BindingService.SetOneWay(this._buttonBar.SaveButton, nameof(this._buttonBar.SaveButton.Enabled), this, () => this.IsPreferenceDirty);

            // Preferences List
            BindingService.Set(
                this.tvPreferences,
                nameof(this.tvPreferences.DataSource),
                this.SourceVm, () => this.SourceVm.CategoryList);

            // Root nodes are categories: the label shows DisplayName and the node value is
            // CategoryId.
            this.tvPreferences.DisplayMember = nameof(PreferenceCategoryDto.DisplayName);
            this.tvPreferences.ValueMember = nameof(PreferenceCategoryDto.CategoryId);

            // First relation level: parent preferences are attached to their category by
            // CategoryId and labeled with DisplayLabel.
            this.tvPreferences.RelationBindings.Add(
                this.SourceVm.ParentPreferenceList,
                nameof(PreferenceDto.DisplayLabel),
                nameof(PreferenceCategoryDto.CategoryId),
                nameof(PreferenceDto.CategoryId),
                nameof(PreferenceDto.ParentPreferenceId));

            // Second relation level: child preferences are attached under first-level preference
            // nodes through ParentPreferenceId.
            this.tvPreferences.RelationBindings.Add(
                this.SourceVm.ChildPreferenceList,
                nameof(PreferenceDto.DisplayLabel),
                nameof(PreferenceDto.ParentPreferenceId),
                nameof(PreferenceDto.ParentPreferenceId),
                nameof(PreferenceDto.PreferenceId));

            // NodeFormatting only sets images on preference nodes.
            this.tvPreferences.NodeFormatting += TvPreferences_NodeFormatting;
            this.tvPreferences.ShowNodeToolTips = true;
            // SelectedNodeChanging can cancel the move when there are unsaved edits;
            // SelectedNodeChanged loads the newly selected node.
            this.tvPreferences.SelectedNodeChanged += this.TvPreferences_SelectedNodeChanged;
            this.tvPreferences.SelectedNodeChanging += this.TvPreferences_SelectedNodeChanging;

            return new Ok();
        }

        #endregion

        #region Save & Cancel Methods

        /// <summary>
        /// With no active entry control there is nothing to save, so this reports success.
        /// </summary>
        public override bool SaveChanges()
        {
            if (this._activeDataEntryControl == null)
            {
                return true;
            }

            return this._activeDataEntryControl.SaveChanges();
        }

        /// <summary>
        /// Does nothing when no entry control has been shown yet.
        /// </summary>
        public override void CancelChanges()
        {
            this._activeDataEntryControl?.CancelChanges();
        }

        #endregion

        #region Support Methods Setup Pref Entry

        /// <summary>
        /// Relies on SelectPreferenceNode having already set _activeDisplayType. It hides and
        /// caches the previous control first, so only one control is visible in pnlDataEntry at a
        /// time.
        /// </summary>
        private void SetupPreferenceEntry(PreferenceDto preference)
        {
            // hide active
            this.HideActiveControl();

            // display preference screen for the selected display type
            switch (this._activeDisplayType)
            {
                // Each of these display types maps to one generic entry control in
                // GetStandardControl.
                case PreferenceDisplayType.TextBoxSingleLine:
                case PreferenceDisplayType.Number:
                case PreferenceDisplayType.Toggle:
                case PreferenceDisplayType.ComboBox:
                case PreferenceDisplayType.TextBoxMultiLine:
                case PreferenceDisplayType.NumberDecimal:
                case PreferenceDisplayType.FileBrowser:
                case PreferenceDisplayType.FolderBrowser:
                    this._activeDataEntryControl = this.GetStandardControl(preference);
                    break;

                // Special views are chosen by PreferenceId rather than by display type.
                case PreferenceDisplayType.SpecialView:
                    this._activeDataEntryControl = this.GetSpecialViewControl(preference);
                    break;

                // Category, None and any unlisted type stop here after the previous control is
                // hidden, so nothing new is shown.
                default:
                    return;
            }

            // Null when GetSpecialViewControl has no mapping for this preference id.
            if (this._activeDataEntryControl == null)
            {
                return;
            }

            // A cached instance is initialized again for each preference of its type, so its
            // initialization flags are cleared before each Initialize.
            this._activeDataEntryControl.ClearInitializationFlags();
            var result = this._activeDataEntryControl.Initialize(new object[] { preference });

            // On failure the control stays hidden; AddControl or HideActiveControl already hid it.
            if (result.IsError)
            {
                this.ExceptionSvc.HandleErrorResult(result);
                return;
            }

            this._activeDataEntryControl.Dock = DockStyle.Fill;
            this._activeDataEntryControl.Show();
        }

        #endregion

        #region Support Methods for Control Setup, Manipulation & Cleanup

        /// <summary>
        /// Prompt text shown before any node is chosen; also clears the security notice.
        /// </summary>
        private void SetDefaultText()
        {
            this.lblNodeName.Text = string.Empty;
            this.lblNodeDescription.Text = "Expand a preference catagory and choose a preference to display.";
            this.SetSecurityPassedText(true);
        }

        /// <summary>
        /// Handles a send from a child control when the active preference is getting
        /// changed, but did not save before the change.  This could happen with 
        /// autoSave off and the child control can not block the selection.
        /// </summary>
        private void ProcessPreferenceModifiedMessage(PreferenceModifiedMessage msg)
        {
            // Nothing is selected yet, so there is no active entry to mark dirty.
            if (this._activeDisplayType == PreferenceDisplayType.None)
            {
                return;
            }

            // Messages from a control of a different display type are dropped; for example, a
            // Toggle message is ignored while a Number preference is active.
            if (msg.DisplayType != this._activeDisplayType)
            {
                return;
            }

            this.IsPreferenceDirty = msg.IsDirty;
        }

        /// <summary>
        /// Keeps the local copy in step so that SelectedNodeChanging chooses between auto-save and
        /// prompting.
        /// </summary>
        private void ProcessPreferenceAutoSaveChangedMessage(PreferenceAutoSaveChangedMessage msg)
        {
            this._isAutoSaveOn = msg.IsAutoSaveOn;
        }

        #endregion

        #region Telerik Tree Events

        /// <summary>
        /// Only preference nodes get an image; category nodes keep their default look.
        /// </summary>
        private static void TvPreferences_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            if (e.Node.DataBoundItem is PreferenceDto pref)
            {
                e.NodeElement.ImageElement.Image = pref.PreferenceImage;
            }
        }

        /// <summary>
        /// Clean state lets the change go through. When dirty with auto-save on, the change is
        /// allowed only if SaveChanges returns true. When dirty with auto-save off, a save-pending
        /// notification is sent and the change is always cancelled. Example: a dirty Number entry
        /// with auto-save off keeps the selection on that node until the dirty flag is cleared.
        /// </summary>
        private void TvPreferences_SelectedNodeChanging(object sender, RadTreeViewCancelEventArgs e)
        {
            if (!this.IsPreferenceDirty)
            {
                return;
            }

            if (this._isAutoSaveOn)
            {
                if (!this.SaveChanges())
                {
                    e.Cancel = true;
                }

                return;
            }

            Messenger.Default.Send(new NotificationSavePendingFirstMessage());
            e.Cancel = true;
        }

        private void TvPreferences_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            // Clears any warning left by the previous preference; CheckSecurity sets it again for
            // preference nodes.
            this.SetSecurityPassedText(true);

            object dataBoundItem = e.Node.DataBoundItem;

            // Preference nodes are tested first; nodes bound to any other item type are ignored.
            if (dataBoundItem is PreferenceDto pref)
            {
                this.SelectPreferenceNode(e, pref);
                return;
            }

            if (dataBoundItem is PreferenceCategoryDto cat)
            {
                this.SelectCategoryNode(e, cat);
            }
        }

        /// <summary>
        /// Hides the entry control and the current-setting label, and shows the category's name and
        /// description.
        /// </summary>
        private void SelectCategoryNode(RadTreeViewEventArgs args, PreferenceCategoryDto dto)
        {
            this.HideActiveControl();

            this.lblNodeName.Text = dto.DisplayName;
            this.lblCurrentSetting.Hide();
            this.lblNodeDescription.Text = dto.Description + Environment.NewLine;
        }

        /// <summary>
        /// Maps DisplayTypeId to the enum. None stops here, so the labels still show the previous
        /// node.
        /// </summary>
        private void SelectPreferenceNode(RadTreeViewEventArgs args, PreferenceDto dto)
        {
            this._activeDisplayType = EnumHelper.GetEnumById<PreferenceDisplayType>(dto.DisplayTypeId);

            if (this._activeDisplayType == PreferenceDisplayType.None)
            {
                return;
            }

            this.lblNodeName.Text = dto.DisplayLabel;

            // A preference with the Category display type only shows its description.
            // SetupPreferenceEntry then hides the entry area through its default case.
            if (this._activeDisplayType == PreferenceDisplayType.Category)
            {
                this.lblCurrentSetting.Hide();
                this.lblNodeDescription.Text = dto.Description;
            }
            else
            {
                this.lblCurrentSetting.Show();

                // Description, a blank line, and then the scope tip.
                this.lblNodeDescription.Text =
                    dto.Description + Environment.NewLine + Environment.NewLine +
                    dto.PreferenceScopeTip;
            }

            // Runs before SetupPreferenceEntry so that IsSecurityCheckPassed is already set on dto
            // when it is passed to the entry control's Initialize.
            this.CheckSecurity(dto);
            this.SetupPreferenceEntry(dto);
        }

        #endregion

        #region Control Setup & Layout Methods

        /// <summary>
        /// Each case reuses the cached control of that type. If none is cached, it gets one from
        /// MefService and adds it, hidden, to pnlDataEntry. Returns null for types it does not
        /// handle.
        /// </summary>
        private IMtUserControl GetStandardControl(PreferenceDto preference)
        {
            IMtUserControl control;

            switch (this._activeDisplayType)
            {
                case PreferenceDisplayType.Toggle:
                    control = this.FindLoadedControl(typeof(PreferenceToggleUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceToggleUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;
                case PreferenceDisplayType.Number:
                    control = this.FindLoadedControl(typeof(PreferenceNumberUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceNumberUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case PreferenceDisplayType.NumberDecimal:
                    control = this.FindLoadedControl(typeof(PreferenceDecimalUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceDecimalUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case PreferenceDisplayType.TextBoxSingleLine:
                    control = this.FindLoadedControl(typeof(PreferenceTextUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceTextUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case PreferenceDisplayType.TextBoxMultiLine:
                    control = this.FindLoadedControl(typeof(PreferenceTextMultiLineUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceTextMultiLineUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case PreferenceDisplayType.ComboBox:
                    control = this.FindLoadedControl(typeof(PreferenceComboBoxUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceComboBoxUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case PreferenceDisplayType.FileBrowser:
                    control = this.FindLoadedControl(typeof(PreferenceFileBrowserUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceFileBrowserUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case PreferenceDisplayType.FolderBrowser:
                    control = this.FindLoadedControl(typeof(PreferenceFolderBrowserUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceFolderBrowserUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                default:
                    return null;
            }

            return control;
        }

        /// <summary>
        /// Maps PreferenceId to the Preference enum. The four current-book-number preferences share
        /// one receipt-book control; an unmapped id returns null.
        /// </summary>
        private IMtUserControl GetSpecialViewControl(PreferenceDto preference)
        {
            IMtUserControl control;
            var preferenceEnum = EnumHelper.GetEnumById<Preference>(preference.PreferenceId);

            switch (preferenceEnum)
            {
                case Preference.AutoLogin:
                    control = this.FindLoadedControl(typeof(PreferenceAutoLoginUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceAutoLoginUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case Preference.DuesCurrentBookNbr:
                case Preference.DonationsCurrentBookNbr:
                case Preference.GroupsCurrentBookNbr:
                case Preference.ActivitiesCurrentBookNbr:
                    control = this.FindLoadedControl(typeof(PreferenceReceiptBookNumberUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceReceiptBookNumberUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case Preference.PmtDefaultEndDate:
                    control = this.FindLoadedControl(typeof(PreferenceNewEndDateUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceNewEndDateUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case Preference.DefaultStartDate:
                    control = this.FindLoadedControl(typeof(PreferenceDefaultStartDateUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceDefaultStartDateUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case Preference.DefaultEndDate:
                    control = this.FindLoadedControl(typeof(PreferenceDefaultEndDateUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceDefaultEndDateUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case Preference.DatabaseAllFileStorageOptions:
                    control = this.FindLoadedControl(typeof(PreferenceFilePhotoStorageUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceFilePhotoStorageUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case Preference.SaveWindowState:
                    control = this.FindLoadedControl(typeof(PreferenceSaveWindowStateUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceSaveWindowStateUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case Preference.PrinterLogo:
                    control = this.FindLoadedControl(typeof(PreferenceLogoUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceLogoUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                case Preference.UpdateCheck:
                    control = this.FindLoadedControl(typeof(PreferenceUpdateCheckUserControl));
                    if (control == null)
                    {
                        control = MefService.GetExportedValue<PreferenceUpdateCheckUserControl>();
                        this.AddControl((Control)control);
                    }

                    break;

                default:
                    return null;
            }

            return control;
        }

        /// <summary>
        /// Adds the given control to the DataEntry control.  Don't add
        /// if already added
        /// </summary>
        private void AddControl(Control newControl)
        {
            // Skips the add when the panel already holds this instance.
            if (this.pnlDataEntry.Controls.Contains(newControl))
            {
                return;
            }

            // Hidden before it is added so it stays invisible until SetupPreferenceEntry
            // initializes it and calls Show.
            newControl.Hide();
            this.pnlDataEntry.Controls.Add(newControl);
            newControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Hide any previously displayed preference control
        /// </summary>
        private void HideActiveControl()
        {
            if (this._activeDataEntryControl == null)
            {
                return;
            }

            // Undocking lets the next control fill the panel alone.
            this._activeDataEntryControl?.Hide();
            this._activeDataEntryControl.Dock = DockStyle.None;

            // Dictionary.Add throws on a duplicate key, so this check is what lets an
            // already-cached control be hidden again without an error.
            var loadedControl = this.FindLoadedControl(this._activeDataEntryControl.GetType());
            if (loadedControl != null)
            {
                return;
            }

            this._loadedControls.Add(this._activeDataEntryControl.GetType(), this._activeDataEntryControl);
        }
        
        /// <summary>
        /// Returns the cached control for the exact type, or null when the type has not been cached
        /// yet.
        /// </summary>
        private IMtUserControl FindLoadedControl(Type prefControlType)
        {
            if (!this._loadedControls.ContainsKey(prefControlType))
            {
                return null;
            }

            return this._loadedControls.First(p => p.Key == prefControlType).Value;
        }

        /// <summary>
        /// Starts as allowed. Scope 1 checks the system-scope key and scope 2 checks the
        /// workstation-scope key; other scopes skip this step. If still allowed, a parent of
        /// SendData or Store and the CaptionImagesPath preference each need their own key. Once a
        /// check fails, later checks are skipped. Example: scope 2 under Store, with workstation
        /// allowed but Store denied, gives false and shows the notice.
        /// </summary>
        private void CheckSecurity(PreferenceDto preference)
        {
            preference.IsSecurityCheckPassed = true;
            bool secCheck = true;

            switch (preference.ScopeId)
            {
                case 1:
                    secCheck = this.SecuritySvc.CheckAllowed(SecurityKey.Pref_SystemScope, false);
                    break;

                case 2:
                    secCheck = this.SecuritySvc.CheckAllowed(SecurityKey.Pref_WorkstationScope, false);
                    break;
            }

            if (secCheck)
            {
                int pparentInt = preference.ParentPreferenceId;

                if (pparentInt == (int)Preference.SendData)
                {
                    if (!this.SecuritySvc.CheckAllowed(SecurityKey.Pref_SendData, false))
                    {
                        secCheck = false;
                    }
                }
                else if (pparentInt == (int)Preference.Store)
                {
                    if (!this.SecuritySvc.CheckAllowed(SecurityKey.Pref_Store, false))
                    {
                        secCheck = false;
                    }
                }
            }

            if (secCheck && preference.PreferenceId == (int)Preference.CaptionImagesPath)
            {
                if (!this.SecuritySvc.CheckAllowed(SecurityKey.Pref_CaptionImagesPath, false))
                {
                    secCheck = false;
                }
            }

            // Stored on the dto for the entry control to read, and shown in the label.
            preference.IsSecurityCheckPassed = secCheck;
            this.SetSecurityPassedText(secCheck);
        }

        private void SetSecurityPassedText(bool securityPassed)
        {
            // An empty label means the check passed.
            this.lblSecurityNotice.Text = securityPassed ? string.Empty : _NotAllowedText;
        }

        #endregion
    }
}
