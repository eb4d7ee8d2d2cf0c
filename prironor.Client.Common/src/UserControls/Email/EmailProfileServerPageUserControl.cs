/*
 * Edits one email profile record on a settings page. Text boxes, toggles and a numeric port box
 * are bound to the RecordToEdit of an EmailProfileChildViewModel, and those bindings are rebuilt
 * each time the view model reports a new record. InitializeStart stores the view model and an
 * IEmailService, hooks that change event and wires the test button. InitializeDataBindings,
 * InitializeValidation and the test button all read these fields, so they depend on
 * InitializeStart having succeeded. The test button runs the validation rules, asks the view model
 * to test the remote server, and reports the result as a notification through Messenger.Default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Email;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Email
{
  /// <summary>
  /// Settings page that edits the outgoing email profile held by an EmailProfileChildViewModel. It
  /// stays inert until InitializeStart has been given that view model and an IEmailService.
  /// </summary>
  public class EmailProfileServerPageUserControl : MtUserControlBase
  {
    #region Private Fields

    /// <summary>
    /// Assigned only in InitializeStart and null before that. The record bindings, the Enabled
    /// bindings and the server test all read it.
    /// </summary>
    private EmailProfileChildViewModel _sourceVm;
    /// <summary>
    /// Read only by the two address-format validation rules.
    /// </summary>
    private IEmailService _emailSvc;
    private MtTextBoxControl tbProfileName;
    private MtLabel lblProfileName;
    private MtButton btnTestSmtp;
    private MtMaskedEditBox emSmtpPort;
    private MtTextBoxControl tbSmtpPassword;
    private MtTextBoxControl tbSmtpUserName;
    private MtTextBoxControl tbSmtpServerName;
    private MtLabel lblSmtpPassword;
    private MtLabel lblSmtpUserName;
    private MtLabel lblSmtpPort;
    private MtLabel lblSmtpServerName;
    private MtLabel lblUseStartTLS;
    private MtToggle tgIsSmtpStartTLS;
    private MtToggle tgIsSmtpSSL;
    private MtLabel lblUseSSL;
    private MtTextBoxControl tbReplyToAddress;
    private MtLabel lblDefault;
    private MtTextBoxControl tbFromAddress;
    private MtToggle tgDefault;
    private MtTextBoxControl tbFromName;
    private MtLabel lblFromName;
    private MtLabel lblReplyToAddress;
    private MtLabel lblFromAddress;
    private MtGroupBox gbSmtpSettings;
    private MtTextBoxControl tbComments;
    private MtLabel lblComments;
    private System.ComponentModel.IContainer components = null;

    #endregion

    #region Construction

    /// <summary>
    /// Builds the designer layout, then applies the base class background. No view model exists
    /// yet, so the fields stay unbound until InitializeStart runs and a record change is raised.
    /// </summary>
    public EmailProfileServerPageUserControl()
    {
      InitializeComponent();
      SetTransparentBackground();
    }

    #endregion

    #region Events

    /// <summary>
    /// Handles every OnRecordToEditChanged from _sourceVm by rebuilding all twelve record bindings
    /// from scratch; the twelve Remove calls match the twelve Set calls one for one.
    /// </summary>
    private void _sourceVm_OnRecordToEditChanged(object sender, EventArgs e)
    {
      // Every binding is removed before new ones are set, so no control stays tied to the previous
      // record. When RecordToEdit becomes null, the controls are left unbound and keep whatever
      // text they last showed.
      BindingService.Remove(tbProfileName);
      BindingService.Remove(tbFromName);
      BindingService.Remove(tbFromAddress);
      BindingService.Remove(tbReplyToAddress);
      BindingService.Remove(tbComments);
      BindingService.Remove(tgDefault);
      BindingService.Remove(tgIsSmtpSSL);
      BindingService.Remove(tgIsSmtpStartTLS);
      BindingService.Remove(tbSmtpServerName);
      BindingService.Remove(emSmtpPort);
      BindingService.Remove(tbSmtpUserName);
      BindingService.Remove(tbSmtpPassword);

      // The binding expressions read _sourceVm.RecordToEdit, so they are only created when a
      // record is present.
      if (_sourceVm.RecordToEdit != null)
      {
        // The record passed here is the instance current at this moment. A later swap reaches the
        // controls only when this handler runs again.
        BindingService.Set(tbProfileName, "Text", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.ProfileName);

        BindingService.Set(tbFromName, "Text", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.FromName);

        BindingService.Set(tbFromAddress, "Text", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.FromAddress);

        BindingService.Set(tbReplyToAddress, "Text", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.ReplyToAddress);

        BindingService.Set(tbComments, "Text", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.Comments);

        // The three toggles bind their boolean Value to the record's flags rather than any text.
        BindingService.Set(tgDefault, "Value", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.IsDefault);

        BindingService.Set(tgIsSmtpSSL, "Value", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.IsSmtpSsl);

        BindingService.Set(tgIsSmtpStartTLS, "Value", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.IsSmtpStartTls);

        BindingService.Set(tbSmtpServerName, "Text", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.SmtpServerAddress);

        // The port box is bound through "Value" rather than "Text" because its mask is numeric.
        BindingService.Set(emSmtpPort, "Value", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.SmtpServerPort);

        BindingService.Set(tbSmtpUserName, "Text", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.SmtpUserName);

        // The password is bound like any other text field; only the designer's PasswordChar of '*'
        // hides it on screen.
        BindingService.Set(tbSmtpPassword, "Text", _sourceVm.RecordToEdit,
            () => _sourceVm.RecordToEdit.SmtpPassword);
      }
    }

    #endregion

    #region Public Methods

    #endregion

    #region Initialization

    protected override IResult InitializeStart(object[] args)
    {
      // args must hold the view model at index 0 and the email service at index 1. Any other shape
      // returns an error before either field is assigned or the event is hooked.
      if (!CheckArgs(args, typeof(EmailProfileChildViewModel),
          typeof(IEmailService)))
        return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

      // The casts rely on CheckArgs having matched both types in this order.
      _sourceVm = (EmailProfileChildViewModel)args[0];
      _emailSvc = (IEmailService)args[1];
      // The handler is attached here but never detached in this class, so the view model keeps
      // this control reachable for as long as it lives.
      _sourceVm.OnRecordToEditChanged += _sourceVm_OnRecordToEditChanged;

      // Wiring happens only after both fields are set, because the click handler reaches _sourceVm
      // through TestServer.
      SetupButtons();

      return new Ok();
    }

    protected override IResult InitializeDataBindings()
    {
      // The whole page, including the test button, is enabled only while the view model is in edit
      // mode. The button is also gated by IsSmtpTestEnabled.
      BindingService.SetOneWay(this, "Enabled", _sourceVm,
          () => _sourceVm.IsEditMode);

      // Both bindings are one-way, so the view model drives Enabled and the controls never write
      // it back.
      BindingService.SetOneWay(btnTestSmtp, "Enabled", _sourceVm,
          () => _sourceVm.IsSmtpTestEnabled);

      return new Ok();
    }

    /// <summary>
    /// Appends ten rules to the caller's list; toggles and comments get none. Each test reads the
    /// control's current Text or Value rather than the record, so it checks what is on screen even
    /// when no record is bound.
    /// </summary>
    protected override IResult InitializeValidation(ref List<ValidationRule> rules)
    {
      ValidationRule rule = new ValidationRule
      {
        TargetControl = tbProfileName,
        ErrorMessage = "Please enter a value.",
        ValidationTest = () =>
        {
          // IsNullOrEmpty rejects null and "", but text made only of spaces passes this and every
          // other required-field rule.
          if (string.IsNullOrEmpty(tbProfileName.Text))
            return false;

          return true;
        }
      };
      rules.Add(rule);

      rule = new ValidationRule
      {
        TargetControl = tbFromName,
        ErrorMessage = "Please enter a value.",
        ValidationTest = () =>
        {
          if (string.IsNullOrEmpty(tbFromName.Text))
            return false;

          return true;
        }
      };
      rules.Add(rule);

      // The address fields get two rules each: an emptiness check and a format check through
      // IEmailService. An empty address therefore fails both.
      rule = new ValidationRule
      {
        TargetControl = tbFromAddress,
        ErrorMessage = "Please enter a value.",
        ValidationTest = () =>
        {
          if (string.IsNullOrEmpty(tbFromAddress.Text))
            return false;

          return true;
        }
      };
      rules.Add(rule);

      rule = new ValidationRule
      {
        TargetControl = tbFromAddress,
        ErrorMessage = "Email Address is not properly formatted or not valid.",
        ValidationTest = () =>
        {
          // _emailSvc is only set in InitializeStart, so this rule needs initialization to have
          // succeeded.
          if (!_emailSvc.IsAddressValid(tbFromAddress.Text))
            return false;

          return true;
        }
      };
      rules.Add(rule);

      rule = new ValidationRule
      {
        TargetControl = tbReplyToAddress,
        ErrorMessage = "Please enter a value.",
        ValidationTest = () =>
        {
          if (string.IsNullOrEmpty(tbReplyToAddress.Text))
            return false;

          return true;
        }
      };
      rules.Add(rule);

      rule = new ValidationRule
      {
        TargetControl = tbReplyToAddress,
        ErrorMessage = "Email Address is not properly formatted or not valid.",
        ValidationTest = () =>
        {
          // Reply-To is checked the same way as the From address, so both must be non-empty and
          // pass IEmailService.IsAddressValid.
          if (!_emailSvc.IsAddressValid(tbReplyToAddress.Text))
            return false;

          return true;
        }
      };
      rules.Add(rule);

      rule = new ValidationRule
      {
        TargetControl = tbSmtpServerName,
        ErrorMessage = "Please enter a value.",
        ValidationTest = () =>
        {
          if (string.IsNullOrEmpty(tbSmtpServerName.Text))
            return false;

          return true;
        }
      };
      rules.Add(rule);

      rule = new ValidationRule
      {
        TargetControl = emSmtpPort,
        ErrorMessage = "Please enter a value.",
        ValidationTest = () =>
        {
          // A null or non-numeric value fails to parse and is rejected, and so are 0 and negative
          // ports. For example, the designer default text "0" fails, while 25 passes. No upper
          // bound is checked here.
          if (int.TryParse(emSmtpPort.Value?.ToString(), out int result) &&
              result > 0)
            return true;

          return false;
        }
      };
      rules.Add(rule);

      rule = new ValidationRule
      {
        TargetControl = tbSmtpUserName,
        ErrorMessage = "Please enter a value.",
        ValidationTest = () =>
        {
          if (string.IsNullOrEmpty(tbSmtpUserName.Text))
            return false;

          return true;
        }
      };
      rules.Add(rule);

      rule = new ValidationRule
      {
        TargetControl = tbSmtpPassword,
        ErrorMessage = "Please enter a value.",
        ValidationTest = () =>
        {
          if (string.IsNullOrEmpty(tbSmtpPassword.Text))
            return false;

          return true;
        }
      };
      rules.Add(rule);

      return new Ok();
    }

    #endregion

    #region Private Methods

    private void SetupButtons()
    {
      // The button only tests the remote server type. It sets CausesValidation to false, so focus
      // leaving a field does not validate on click, and TestServer validates explicitly instead.
      btnTestSmtp.Click += (b, e) => TestServer(EmailServerTypeEnum.Remote);
    }

    /// <summary>
    /// serverType is passed straight to the view model; the only caller shown passes Remote.
    /// </summary>
    private void TestServer(EmailServerTypeEnum serverType)
    {
      // The test is skipped unless every validating child passes, so the view model never tests
      // with empty server fields or an invalid address.
      if (!ValidateChildren()) return;

      // The view model performs the connection test itself; this method only validates first and
      // then turns the IResult into a notification.
      IResult result = _sourceVm.TestServer(serverType);
      // Any error result is reported as a warning with the message from the result, and the
      // success notice is not sent.
      if (result.IsError)
      {
        string err = result.Message;
        // The warning goes through the shared Messenger.Default instance rather than being shown
        // by this control.
        Messenger.Default.Send(new NotificationWarningMessage(err));
        return;
      }

      // Reached only when result.IsError is false.
      Messenger.Default.Send(new NotificationOkMessage("Connected Successfully!"));
    }

    #endregion

    #region GeneratedCode

    /// <summary>
    /// Designer disposal pattern: components is disposed only on an explicit Dispose call
    /// (disposing true), not during finalization, and the base class then releases the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Each control gets BeginInit and layout is suspended before its properties
    /// are set, then EndInit and ResumeLayout(false) apply everything in one pass. Profile fields
    /// sit on the left, and the SMTP fields sit inside gbSmtpSettings, anchored top-right at x=406.
    /// Length limits are 30 for the profile name, 100 for the SMTP user name and password, and 255
    /// for the others. emSmtpPort uses a numeric mask that accepts null input and starts with the
    /// text "0".
    /// </summary>
    private void InitializeComponent()
    {
      tbProfileName = new MtTextBoxControl();
      gbSmtpSettings = new MtGroupBox();
      btnTestSmtp = new MtButton();
      emSmtpPort = new MtMaskedEditBox();
      tbSmtpPassword = new MtTextBoxControl();
      tbSmtpUserName = new MtTextBoxControl();
      tbSmtpServerName = new MtTextBoxControl();
      lblSmtpPassword = new MtLabel();
      lblSmtpUserName = new MtLabel();
      lblSmtpPort = new MtLabel();
      lblSmtpServerName = new MtLabel();
      lblUseStartTLS = new MtLabel();
      tgIsSmtpStartTLS = new MtToggle();
      tgIsSmtpSSL = new MtToggle();
      lblUseSSL = new MtLabel();
      tbComments = new MtTextBoxControl();
      lblProfileName = new MtLabel();
      tbReplyToAddress = new MtTextBoxControl();
      lblDefault = new MtLabel();
      tbFromAddress = new MtTextBoxControl();
      tgDefault = new MtToggle();
      tbFromName = new MtTextBoxControl();
      lblFromName = new MtLabel();
      lblReplyToAddress = new MtLabel();
      lblFromAddress = new MtLabel();
      lblComments = new MtLabel();
      ((ISupportInitialize)tbProfileName).BeginInit();
      ((ISupportInitialize)gbSmtpSettings).BeginInit();
      gbSmtpSettings.SuspendLayout();
      ((ISupportInitialize)btnTestSmtp).BeginInit();
      ((ISupportInitialize)emSmtpPort).BeginInit();
      ((ISupportInitialize)tbSmtpPassword).BeginInit();
      ((ISupportInitialize)tbSmtpUserName).BeginInit();
      ((ISupportInitialize)tbSmtpServerName).BeginInit();
      ((ISupportInitialize)lblSmtpPassword).BeginInit();
      ((ISupportInitialize)lblSmtpUserName).BeginInit();
      ((ISupportInitialize)lblSmtpPort).BeginInit();
      ((ISupportInitialize)lblSmtpServerName).BeginInit();
      ((ISupportInitialize)lblUseStartTLS).BeginInit();
      ((ISupportInitialize)tgIsSmtpStartTLS).BeginInit();
      ((ISupportInitialize)tgIsSmtpSSL).BeginInit();
      ((ISupportInitialize)lblUseSSL).BeginInit();
      ((ISupportInitialize)tbComments).BeginInit();
      ((ISupportInitialize)lblProfileName).BeginInit();
      ((ISupportInitialize)tbReplyToAddress).BeginInit();
      ((ISupportInitialize)lblDefault).BeginInit();
      ((ISupportInitialize)tbFromAddress).BeginInit();
      ((ISupportInitialize)tgDefault).BeginInit();
      ((ISupportInitialize)tbFromName).BeginInit();
      ((ISupportInitialize)lblFromName).BeginInit();
      ((ISupportInitialize)lblReplyToAddress).BeginInit();
      ((ISupportInitialize)lblFromAddress).BeginInit();
      ((ISupportInitialize)lblComments).BeginInit();
      SuspendLayout();
      // 
      // tbProfileName
      // 
      tbProfileName.Disabled = false;
      tbProfileName.IsReadOnlyMt = false;
      tbProfileName.Location = new System.Drawing.Point(119, 2);
      tbProfileName.MaxLength = 30;
      tbProfileName.Name = "tbProfileName";
      tbProfileName.ShowNullText = true;
      tbProfileName.Size = new System.Drawing.Size(177, 20);
      tbProfileName.TabIndex = 0;
      tbProfileName.ToolTipText = null;
      // 
      // gbSmtpSettings
      // 
      gbSmtpSettings.AccessibleRole = AccessibleRole.Grouping;
      gbSmtpSettings.Anchor = AnchorStyles.Top| AnchorStyles.Right;
      gbSmtpSettings.Controls.Add(btnTestSmtp);
      gbSmtpSettings.Controls.Add(emSmtpPort);
      gbSmtpSettings.Controls.Add(tbSmtpPassword);
      gbSmtpSettings.Controls.Add(tbSmtpUserName);
      gbSmtpSettings.Controls.Add(tbSmtpServerName);
      gbSmtpSettings.Controls.Add(lblSmtpPassword);
      gbSmtpSettings.Controls.Add(lblSmtpUserName);
      gbSmtpSettings.Controls.Add(lblSmtpPort);
      gbSmtpSettings.Controls.Add(lblSmtpServerName);
      gbSmtpSettings.Controls.Add(lblUseStartTLS);
      gbSmtpSettings.Controls.Add(tgIsSmtpStartTLS);
      gbSmtpSettings.Controls.Add(tgIsSmtpSSL);
      gbSmtpSettings.Controls.Add(lblUseSSL);
      gbSmtpSettings.HeaderText = "Connection Settings (SMTP Server)";
      gbSmtpSettings.Location = new System.Drawing.Point(406, 3);
      gbSmtpSettings.Name = "gbSmtpSettings";
      gbSmtpSettings.Size = new System.Drawing.Size(374, 255);
      gbSmtpSettings.TabIndex = 6;
      gbSmtpSettings.Text = "Connection Settings (SMTP Server)";
      // 
      // btnTestSmtp
      // 
      btnTestSmtp.CausesValidation = false;
      btnTestSmtp.Disabled = false;
      btnTestSmtp.Hidden = false;
      btnTestSmtp.Location = new System.Drawing.Point(146, 190);
      btnTestSmtp.Name = "btnTestSmtp";
      btnTestSmtp.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
      btnTestSmtp.Size = new System.Drawing.Size(89, 24);
      btnTestSmtp.TabIndex = 6;
      btnTestSmtp.Text = "Test Settings";
      btnTestSmtp.ThemeName = "ControlDefault";
      btnTestSmtp.ToolTipText = "";
      // 
      // emSmtpPort
      // 
      emSmtpPort.AutoSize = false;
      emSmtpPort.CausesValidation = false;
      emSmtpPort.Disabled = false;
      emSmtpPort.EnableNullValueInput = true;
      emSmtpPort.Location = new System.Drawing.Point(111, 51);
      emSmtpPort.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
      emSmtpPort.Name = "emSmtpPort";
      emSmtpPort.Size = new System.Drawing.Size(62, 20);
      emSmtpPort.TabIndex = 1;
      emSmtpPort.TabStop = false;
      emSmtpPort.Text = "0";
      emSmtpPort.TextAlign = HorizontalAlignment.Right;
      emSmtpPort.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
      emSmtpPort.ToolTipText = null;
      // 
      // tbSmtpPassword
      // 
      tbSmtpPassword.Disabled = false;
      tbSmtpPassword.IsReadOnlyMt = false;
      tbSmtpPassword.Location = new System.Drawing.Point(109, 155);
      tbSmtpPassword.MaxLength = 100;
      tbSmtpPassword.Name = "tbSmtpPassword";
      tbSmtpPassword.PasswordChar = '*';
      tbSmtpPassword.ShowNullText = true;
      tbSmtpPassword.Size = new System.Drawing.Size(247, 20);
      tbSmtpPassword.TabIndex = 5;
      tbSmtpPassword.ToolTipText = null;
      // 
      // tbSmtpUserName
      // 
      tbSmtpUserName.Disabled = false;
      tbSmtpUserName.IsReadOnlyMt = false;
      tbSmtpUserName.Location = new System.Drawing.Point(110, 129);
      tbSmtpUserName.MaxLength = 100;
      tbSmtpUserName.Name = "tbSmtpUserName";
      tbSmtpUserName.ShowNullText = true;
      tbSmtpUserName.Size = new System.Drawing.Size(247, 20);
      tbSmtpUserName.TabIndex = 4;
      tbSmtpUserName.ToolTipText = null;
      // 
      // tbSmtpServerName
      // 
      tbSmtpServerName.Disabled = false;
      tbSmtpServerName.IsReadOnlyMt = false;
      tbSmtpServerName.Location = new System.Drawing.Point(111, 25);
      tbSmtpServerName.MaxLength = 255;
      tbSmtpServerName.Name = "tbSmtpServerName";
      tbSmtpServerName.ShowNullText = true;
      tbSmtpServerName.Size = new System.Drawing.Size(247, 20);
      tbSmtpServerName.TabIndex = 0;
      tbSmtpServerName.ToolTipText = null;
      // 
      // lblSmtpPassword
      // 
      lblSmtpPassword.AutoSize = false;
      lblSmtpPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblSmtpPassword.Location = new System.Drawing.Point(18, 155);
      lblSmtpPassword.Name = "lblSmtpPassword";
      lblSmtpPassword.Size = new System.Drawing.Size(84, 20);
      lblSmtpPassword.TabIndex = 12;
      lblSmtpPassword.Text = "Password";
      lblSmtpPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblSmtpPassword.ThemeName = "ControlDefault";
      lblSmtpPassword.ToolTipText = null;
      // 
      // lblSmtpUserName
      // 
      lblSmtpUserName.AutoSize = false;
      lblSmtpUserName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblSmtpUserName.Location = new System.Drawing.Point(18, 129);
      lblSmtpUserName.Name = "lblSmtpUserName";
      lblSmtpUserName.Size = new System.Drawing.Size(84, 20);
      lblSmtpUserName.TabIndex = 12;
      lblSmtpUserName.Text = "User Name";
      lblSmtpUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblSmtpUserName.ThemeName = "ControlDefault";
      lblSmtpUserName.ToolTipText = null;
      // 
      // lblSmtpPort
      // 
      lblSmtpPort.AutoSize = false;
      lblSmtpPort.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblSmtpPort.Location = new System.Drawing.Point(19, 51);
      lblSmtpPort.Name = "lblSmtpPort";
      lblSmtpPort.Size = new System.Drawing.Size(84, 20);
      lblSmtpPort.TabIndex = 12;
      lblSmtpPort.Text = "Port";
      lblSmtpPort.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblSmtpPort.ThemeName = "ControlDefault";
      lblSmtpPort.ToolTipText = null;
      // 
      // lblSmtpServerName
      // 
      lblSmtpServerName.AutoSize = false;
      lblSmtpServerName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblSmtpServerName.Location = new System.Drawing.Point(19, 25);
      lblSmtpServerName.Name = "lblSmtpServerName";
      lblSmtpServerName.Size = new System.Drawing.Size(84, 20);
      lblSmtpServerName.TabIndex = 16;
      lblSmtpServerName.Text = "Server Name";
      lblSmtpServerName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblSmtpServerName.ThemeName = "ControlDefault";
      lblSmtpServerName.ToolTipText = null;
      // 
      // lblUseStartTLS
      // 
      lblUseStartTLS.AutoSize = false;
      lblUseStartTLS.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblUseStartTLS.Location = new System.Drawing.Point(47, 103);
      lblUseStartTLS.Name = "lblUseStartTLS";
      lblUseStartTLS.Size = new System.Drawing.Size(55, 20);
      lblUseStartTLS.TabIndex = 14;
      lblUseStartTLS.Text = "StartTLS";
      lblUseStartTLS.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblUseStartTLS.ThemeName = "ControlDefault";
      lblUseStartTLS.ToolTipText = null;
      // 
      // tgIsSmtpStartTLS
      // 
      tgIsSmtpStartTLS.AllowAnimation = false;
      tgIsSmtpStartTLS.Disabled = false;
      tgIsSmtpStartTLS.Location = new System.Drawing.Point(110, 103);
      tgIsSmtpStartTLS.Name = "tgIsSmtpStartTLS";
      tgIsSmtpStartTLS.OffText = "NO";
      tgIsSmtpStartTLS.OnText = "YES";
      tgIsSmtpStartTLS.Size = new System.Drawing.Size(50, 20);
      tgIsSmtpStartTLS.SwitchElasticity = 0.2D;
      tgIsSmtpStartTLS.TabIndex = 3;
      tgIsSmtpStartTLS.ToggleStateMode = ToggleStateMode.ClickAndDrag;
      tgIsSmtpStartTLS.ToolTipText = null;
      tgIsSmtpStartTLS.Value = false;
      // 
      // tgIsSmtpSSL
      // 
      tgIsSmtpSSL.AllowAnimation = false;
      tgIsSmtpSSL.Disabled = false;
      tgIsSmtpSSL.Location = new System.Drawing.Point(110, 77);
      tgIsSmtpSSL.Name = "tgIsSmtpSSL";
      tgIsSmtpSSL.OffText = "NO";
      tgIsSmtpSSL.OnText = "YES";
      tgIsSmtpSSL.Size = new System.Drawing.Size(50, 20);
      tgIsSmtpSSL.SwitchElasticity = 0.2D;
      tgIsSmtpSSL.TabIndex = 2;
      tgIsSmtpSSL.ToggleStateMode = ToggleStateMode.ClickAndDrag;
      tgIsSmtpSSL.ToolTipText = null;
      tgIsSmtpSSL.Value = false;
      // 
      // lblUseSSL
      // 
      lblUseSSL.AutoSize = false;
      lblUseSSL.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblUseSSL.Location = new System.Drawing.Point(47, 77);
      lblUseSSL.Name = "lblUseSSL";
      lblUseSSL.Size = new System.Drawing.Size(55, 20);
      lblUseSSL.TabIndex = 11;
      lblUseSSL.Text = "Use SSL";
      lblUseSSL.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblUseSSL.ThemeName = "ControlDefault";
      lblUseSSL.ToolTipText = null;
      // 
      // tbComments
      // 
      tbComments.AcceptsReturn = true;
      tbComments.Anchor = AnchorStyles.Top| AnchorStyles.Left| AnchorStyles.Right;
      tbComments.Disabled = false;
      tbComments.IsReadOnlyMt = false;
      tbComments.Location = new System.Drawing.Point(120, 132);
      tbComments.MaxLength = 255;
      tbComments.Multiline = true;
      tbComments.Name = "tbComments";
      tbComments.ShowNullText = true;
      tbComments.Size = new System.Drawing.Size(260, 126);
      tbComments.TabIndex = 5;
      tbComments.ThemeName = "ControlDefault";
      tbComments.ToolTipText = null;
      // 
      // lblProfileName
      // 
      lblProfileName.AutoSize = false;
      lblProfileName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblProfileName.Location = new System.Drawing.Point(12, 3);
      lblProfileName.Name = "lblProfileName";
      lblProfileName.Size = new System.Drawing.Size(100, 20);
      lblProfileName.TabIndex = 50;
      lblProfileName.Text = "Profile Name";
      lblProfileName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblProfileName.ThemeName = "ControlDefault";
      lblProfileName.ToolTipText = null;
      // 
      // tbReplyToAddress
      // 
      tbReplyToAddress.Disabled = false;
      tbReplyToAddress.IsReadOnlyMt = false;
      tbReplyToAddress.Location = new System.Drawing.Point(120, 80);
      tbReplyToAddress.MaxLength = 255;
      tbReplyToAddress.Name = "tbReplyToAddress";
      tbReplyToAddress.ShowNullText = true;
      tbReplyToAddress.Size = new System.Drawing.Size(260, 20);
      tbReplyToAddress.TabIndex = 3;
      tbReplyToAddress.ToolTipText = null;
      // 
      // lblDefault
      // 
      lblDefault.AutoSize = false;
      lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblDefault.Location = new System.Drawing.Point(13, 106);
      lblDefault.Name = "lblDefault";
      lblDefault.Size = new System.Drawing.Size(100, 20);
      lblDefault.TabIndex = 54;
      lblDefault.Text = "Default";
      lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblDefault.ThemeName = "ControlDefault";
      lblDefault.ToolTipText = null;
      // 
      // tbFromAddress
      // 
      tbFromAddress.Disabled = false;
      tbFromAddress.IsReadOnlyMt = false;
      tbFromAddress.Location = new System.Drawing.Point(119, 54);
      tbFromAddress.MaxLength = 255;
      tbFromAddress.Name = "tbFromAddress";
      tbFromAddress.ShowNullText = true;
      tbFromAddress.Size = new System.Drawing.Size(260, 20);
      tbFromAddress.TabIndex = 2;
      tbFromAddress.ToolTipText = null;
      // 
      // tgDefault
      // 
      tgDefault.AllowAnimation = false;
      tgDefault.Disabled = false;
      tgDefault.Location = new System.Drawing.Point(120, 106);
      tgDefault.Name = "tgDefault";
      tgDefault.OffText = "NO";
      tgDefault.OnText = "YES";
      tgDefault.Size = new System.Drawing.Size(50, 20);
      tgDefault.SwitchElasticity = 0.2D;
      tgDefault.TabIndex = 4;
      tgDefault.ThemeName = "ControlDefault";
      tgDefault.ToggleStateMode = ToggleStateMode.ClickAndDrag;
      tgDefault.ToolTipText = null;
      tgDefault.Value = false;
      // 
      // tbFromName
      // 
      tbFromName.Disabled = false;
      tbFromName.IsReadOnlyMt = false;
      tbFromName.Location = new System.Drawing.Point(119, 28);
      tbFromName.MaxLength = 255;
      tbFromName.Name = "tbFromName";
      tbFromName.ShowNullText = true;
      tbFromName.Size = new System.Drawing.Size(260, 20);
      tbFromName.TabIndex = 1;
      tbFromName.ToolTipText = null;
      // 
      // lblFromName
      // 
      lblFromName.AutoSize = false;
      lblFromName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblFromName.Location = new System.Drawing.Point(13, 28);
      lblFromName.Name = "lblFromName";
      lblFromName.Size = new System.Drawing.Size(100, 20);
      lblFromName.TabIndex = 57;
      lblFromName.Text = "Your Name";
      lblFromName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblFromName.ThemeName = "ControlDefault";
      lblFromName.ToolTipText = null;
      // 
      // lblReplyToAddress
      // 
      lblReplyToAddress.AutoSize = false;
      lblReplyToAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblReplyToAddress.Location = new System.Drawing.Point(13, 80);
      lblReplyToAddress.Name = "lblReplyToAddress";
      lblReplyToAddress.Size = new System.Drawing.Size(100, 20);
      lblReplyToAddress.TabIndex = 52;
      lblReplyToAddress.Text = "Reply-To Email";
      lblReplyToAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblReplyToAddress.ThemeName = "ControlDefault";
      lblReplyToAddress.ToolTipText = null;
      // 
      // lblFromAddress
      // 
      lblFromAddress.AutoSize = false;
      lblFromAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblFromAddress.Location = new System.Drawing.Point(13, 54);
      lblFromAddress.Name = "lblFromAddress";
      lblFromAddress.Size = new System.Drawing.Size(100, 20);
      lblFromAddress.TabIndex = 53;
      lblFromAddress.Text = "Your Email";
      lblFromAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblFromAddress.ThemeName = "ControlDefault";
      lblFromAddress.ToolTipText = null;
      // 
      // lblComments
      // 
      lblComments.AutoSize = false;
      lblComments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      lblComments.Location = new System.Drawing.Point(14, 132);
      lblComments.Name = "lblComments";
      lblComments.Size = new System.Drawing.Size(100, 20);
      lblComments.TabIndex = 62;
      lblComments.Text = "Comments";
      lblComments.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      lblComments.ThemeName = "ControlDefault";
      lblComments.ToolTipText = null;
      // 
      // EmailProfileServerPageUserControl
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(lblComments);
      Controls.Add(tbProfileName);
      Controls.Add(gbSmtpSettings);
      Controls.Add(tbComments);
      Controls.Add(lblProfileName);
      Controls.Add(tbReplyToAddress);
      Controls.Add(lblDefault);
      Controls.Add(tbFromAddress);
      Controls.Add(tgDefault);
      Controls.Add(tbFromName);
      Controls.Add(lblFromName);
      Controls.Add(lblReplyToAddress);
      Controls.Add(lblFromAddress);
      MinimumSize = new System.Drawing.Size(783, 314);
      Name = "EmailProfileServerPageUserControl";
      Size = new System.Drawing.Size(783, 314);
      ((ISupportInitialize)tbProfileName).EndInit();
      ((ISupportInitialize)gbSmtpSettings).EndInit();
      gbSmtpSettings.ResumeLayout(false);
      ((ISupportInitialize)btnTestSmtp).EndInit();
      ((ISupportInitialize)emSmtpPort).EndInit();
      ((ISupportInitialize)tbSmtpPassword).EndInit();
      ((ISupportInitialize)tbSmtpUserName).EndInit();
      ((ISupportInitialize)tbSmtpServerName).EndInit();
      ((ISupportInitialize)lblSmtpPassword).EndInit();
      ((ISupportInitialize)lblSmtpUserName).EndInit();
      ((ISupportInitialize)lblSmtpPort).EndInit();
      ((ISupportInitialize)lblSmtpServerName).EndInit();
      ((ISupportInitialize)lblUseStartTLS).EndInit();
      ((ISupportInitialize)tgIsSmtpStartTLS).EndInit();
      ((ISupportInitialize)tgIsSmtpSSL).EndInit();
      ((ISupportInitialize)lblUseSSL).EndInit();
      ((ISupportInitialize)tbComments).EndInit();
      ((ISupportInitialize)lblProfileName).EndInit();
      ((ISupportInitialize)tbReplyToAddress).EndInit();
      ((ISupportInitialize)lblDefault).EndInit();
      ((ISupportInitialize)tbFromAddress).EndInit();
      ((ISupportInitialize)tgDefault).EndInit();
      ((ISupportInitialize)tbFromName).EndInit();
      ((ISupportInitialize)lblFromName).EndInit();
      ((ISupportInitialize)lblReplyToAddress).EndInit();
      ((ISupportInitialize)lblFromAddress).EndInit();
      ((ISupportInitialize)lblComments).EndInit();
      ResumeLayout(false);

    }
    #endregion
  }
}
