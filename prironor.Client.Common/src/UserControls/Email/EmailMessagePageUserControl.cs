/*
 * Code-behind for a WinForms page that composes an email: a subject box, profile, format and
 * priority lists, a preview toggle, a rich text body editor and a split send button.
 * InitializeStart takes the IEmailContainer host as its only argument, readies the body editor,
 * builds an EmailMessagePageViewModel around both, then wires the buttons and messenger handlers.
 * InitializeDataBindings and InitializeValidation then tie the controls to that view model, which
 * holds the page's state. Sending runs through SendEmailAsync, which validates, queues through the
 * view model and asks the user to confirm. It then either starts sending and closes the form, or
 * erases the queue. Progress callbacks from the view model drive the progress bar docked at the
 * bottom.
 */
using prironor.Resources;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.Client.Common.Helpers;
using prironor.Client.Common.ViewModels.Email;
using prironor.Enum;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Mef;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.UserControls.Email
{
    public partial class EmailMessagePageUserControl : MtUserControlBase
    {
        /// <summary>
        /// View model created in InitializeStart; the bindings, validation tests and button
        /// handlers all read it, so none of them can work before InitializeStart has succeeded.
        /// </summary>
        private EmailMessagePageViewModel SourceVm { get; set; }

        /// <summary>
        /// Host given as the sole InitializeStart argument; it supplies the workspace type, the
        /// current email type and a pre-send check.
        /// </summary>
        private IEmailContainer _emailContainer;

        public EmailMessagePageUserControl()
        {
            InitializeComponent();
            // The control and its layout table both take the form background colour here,
            // replacing the SystemColors.Control the designer gives the table.
            BackColor = CommonColors.FormBkgColor;
            mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
            SetTransparentBackground();
        }

        #region Child User Control Overrides

        protected override IResult InitializeStart(object[] args)
        {
            // Any args other than a single IEmailContainer ends initialization with an
            // invalid-argument error, and the view model is never built.
            var result = CheckArgs(args, new[] { typeof(IEmailContainer) });

            if (!result)
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            _emailContainer = (IEmailContainer)args[0];

            // The body editor is initialized first, with the owning form and Email mode, because
            // it is passed to the view model's constructor below.
            var r2 = ucTextControl.Initialize(new object[] { this.FindForm(), TextControlMode.Email });
            if (r2.IsError) return r2;

            // Both services are resolved through MEF here and handed only to the view model; the
            // page keeps no reference to them.
            var sentMailWriter = MefService.GetExportedValue<ISentMailWriterService>();
            var emailService = MefService.GetExportedValue<IEmailService>();

            SourceVm = new EmailMessagePageViewModel(this.VmSvcPkg, 
                _emailContainer, emailService, sentMailWriter, ucTextControl);

            // Subscribed before the view model loads its profiles, so a database without any
            // profile gets the notice when the window opens.
            SubscribeToEvents();

            r2 = SourceVm.Initialize(this);
            if (r2.IsError) return r2;

            // Buttons are wired only after the view model has initialized, since their handlers
            // call into it.
            SetupButtons();

            // These registrations keep the preview controls, the Fields button and the profile
            // list in step with messages sent from elsewhere.
            Messenger.Default.Register<EmailTypeChangedMessage>(this, ProcessEmailTypeChangedMessage);
            Messenger.Default.Register<EmailFieldListClosedMessage>(this, ProcessEmailFieldListClosedMsg);
            Messenger.Default.Register<EmailProfilesChangedMessage>(this, ProcessEmailProfilesChangedMessage);


            return r2;
        }
        
        protected override IResult InitializeDataBindings()
        {
            // Each two-way binding updates the view model on every property change, so the
            // validation tests see current values without waiting for focus to leave a control.
            BindingService.Set(tbSubject, nameof(tbSubject.Text), SourceVm,
                () => SourceVm.Subject, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tgPreview, nameof(tgPreview.Value), SourceVm,
                () => SourceVm.IsPreview, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddFormat, nameof(ddFormat.DataSource), SourceVm, 
                () => SourceVm.EmailFormats, DataSourceUpdateMode.OnPropertyChanged, true);

            // Each combo box shows one named property of its DTO, while SelectedValue carries the
            // chosen item to the view model.
            ddFormat.DisplayMember = nameof(EmailFormatDto.EmailFormatName);

            BindingService.Set(ddFormat, "SelectedValue", SourceVm, 
                () => SourceVm.SelectedEmailFormat, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddPriority, nameof(ddPriority.DataSource), SourceVm, 
                () => SourceVm.EmailPriorities, DataSourceUpdateMode.OnPropertyChanged, true);

            ddPriority.DisplayMember = nameof(EmailPriorityDto.Description);

            BindingService.Set(ddPriority, "SelectedValue", SourceVm, 
                () => SourceVm.SelectedEmailPriority, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(ddProfile, nameof(ddProfile.DataSource), SourceVm, 
                () => SourceVm.EmailProfiles, DataSourceUpdateMode.OnPropertyChanged, true);

            ddProfile.DisplayMember = nameof(EmailProfileDto.ProfileName);

            BindingService.Set(ddProfile, "SelectedValue", SourceVm, 
                () => SourceVm.SelectedEmailProfile, DataSourceUpdateMode.OnPropertyChanged, true);

            // One-way binding to the ActiveMessage object passed here, so the Link button is
            // visible only while that message's IsHtml is true.
            BindingService.SetOneWay(btnLink, nameof(btnLink.Visible), SourceVm.ActiveMessage, () => 
                SourceVm.ActiveMessage.IsHtml);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // A profile and a priority must be chosen and the subject must be non-empty; each test
            // reads the view model, not the control.
            var rule = new ValidationRule
            {
                TargetControl = ddProfile,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
               {
                   return SourceVm.SelectedEmailProfile != null;
               }
            };

            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = ddPriority,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    return SourceVm.SelectedEmailPriority != null;
                }
            };

            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = tbSubject,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
               {
                   return !String.IsNullOrEmpty(SourceVm.Subject);
               }
            };

            rules.Add(rule);

            return new Ok();
        }

        public void OpenSentMail()
        {
            // The dialog fills EmailIdToLoad, which starts at 0; only an OK result with a positive
            // id reloads a sent message into the page.
            var viewData = new ViewDataSentMailDto(_emailContainer.WorkspaceType, 0);

            var dr = ViewSvc.OpenDialogWithParm(ExportKeys.OpenSentMail, viewData, FindForm());

            if (dr == DialogResult.OK)
            {
                if (viewData.EmailIdToLoad > 0)
                {
                    SourceVm.ReloadSentMailMessage(viewData.EmailIdToLoad);
                }
            }
        }

        #endregion Child User Control Overrides

        #region Private Methods

        private void SetupButtons()
        {
            // Both split-button items call SendEmailAsync: Send passes false for a real send, Test
            // passes true to run previews and processing without sending.
            var sendBtn = btnSend.AddButtonItem("Send", "Queue email for sending.", true);

            sendBtn.Click += (b, e) =>
            {
                SendEmailAsync(false);
            };

            var testBtn = btnSend.AddButtonItem("Test", "Display previews and process messages, but do not actually send any email.", false);

            testBtn.Click += (b, e) =>
            {
                SendEmailAsync(true);
            };

            btnEditProfiles.Image = Images.MenuEdit20;
            btnEditProfiles.ToolTipText = "Manage email profiles.";
            btnEditProfiles.ClickSecure += BtnEditProfilesOnClickSecure;

            // Each handler is removed before it is added, so calling this again leaves one
            // subscription per button.
            this.btnLoadMessage.Click -= BtnLoadMessageOnClick;
            this.btnLoadMessage.Click += BtnLoadMessageOnClick;

            this.btnSaveMessage.Click -= BtnSaveMessage_Click;
            this.btnSaveMessage.Click += BtnSaveMessage_Click;

            this.btnFields.Click -= BtnFieldsOnClick;
            this.btnFields.Click += BtnFieldsOnClick;
            this.btnFields.ToolTipText = "Open the list of available fields.";

            this.btnLink.Click -= BtnLink_Click;
            this.btnLink.Click += BtnLink_Click;
            this.btnLink.ToolTipText = "Insert a clickable URL hyperlink.";
        }

        private void BtnLink_Click(object sender, EventArgs e)
        {
            ucTextControl.InsertLink();
        }

        private void SubscribeToEvents()
        {
            SourceVm.OnNoProfilesAvailable += (b, e) =>
            {
                Messenger.Default.Send(new NotificationNoDataFound("No email profiles have been defined. " +
                    "At least one email profile must be created before you will be able to send email."));
            };
        }
        
        private void BtnLoadMessageOnClick(object sender, EventArgs e)
        {
            var emailMessage = new EmailSavedMessageDto();
            var viewData = new ViewDataTDto<EmailSavedMessageDto>(emailMessage);

            // The dialog replaces viewData.Value with the chosen saved message; any result other
            // than OK leaves the page unchanged.
            var dr = ViewSvc.OpenDialogWithParm(ExportKeys.LoadSavedEmailMessage, viewData, this.FindForm());

            if (dr == DialogResult.OK)
            {
                emailMessage = viewData.Value;
                SourceVm.LoadMessage(emailMessage);
            }
        }

        private void BtnSaveMessage_Click(object sender, EventArgs e)
        {
            // Asks for a description of at most 50 characters, prefilled with the active message's
            // description when there is one.
            var inputObj = new InputStringDto
            {
                Title = "Save As",
                FieldLabel = "Description",
                DefaultValue = SourceVm.ActiveMessage?.MessageDescription,
                Limit = 50
            };

            var s = InputSvc.GetInputString(inputObj);

            // A null or empty answer, as from cancelling, skips the save; otherwise the editor's
            // current document bytes are stored under that description.
            if (!String.IsNullOrEmpty(s))
            {
                var bytes = ucTextControl.GetDocumentBytes();
                SourceVm.SaveMessage(s, bytes);
            }
        }

        private void BtnEditProfilesOnClickSecure(object sender, EventArgs e)
        {
            ViewSvc.OpenDialog(ExportKeys.EditEmailProfiles, ParentForm);
        }

        private void BtnFieldsOnClick(object sender, EventArgs e)
        {
            // Opens the field list near the parent form and disables the Fields button until
            // EmailFieldListClosedMessage re-enables it, so this page opens one list at a time.
            var p = EmbeddedFieldHelper.GetFieldDisplayPosition(ParentForm);

            var viewData = new ViewDataTDto<WorkspaceTypeEnum>(_emailContainer.WorkspaceType, 
                DocumentFieldTypeEnum.EmailSubject);

            this.ViewSvc.OpenViewWithParm(ExportKeys.FieldList, p, viewData, ParentForm);
            btnFields.Enabled = false;
        }

        private void ProcessEmailFieldListClosedMsg(EmailFieldListClosedMessage msg)
        {
            btnFields.Enabled = true;
        }

        private async void SendEmailAsync(bool isTestMode)
        {
            ResetProgressBar();

            // Either validation failing returns before IsTestMode is set or the form is marked
            // busy.
            if (!ValidateChildren())
            {
                return;
            }
            
            if (!_emailContainer.ValidateBeforeSending())
            {
                return;
            }

            var closeForm = false;
            SourceVm.IsTestMode = isTestMode;

            try
            {
                IResult result;
                SetFormBusy(true, true);

                if (_emailContainer.EmailType.IsPersonalized)
                {
                    // ConfigureAwait(false) lets the rest of this method resume off the UI thread,
                    // which is why later control access goes through ChangeUiThread; the generic
                    // path has no await and stays on the calling thread.
                    result = await SourceVm.SendPersonalizedEmailAsync(UpdateProgressBar).ConfigureAwait(false);
                }
                else
                {
                    result = SourceVm.SendGenericEmail(UpdateProgressBar);
                }

                if (result.IsError)
                {
                    ChangeUiThread(() =>
                    {
                        ExceptionSvc.HandleErrorResult(result);
                    });

                    return;
                }

                // beginSending is assigned inside the delegate and read after it: OK starts the
                // send, Cancel erases what was queued.
                var beginSending = false;

                ChangeUiThread(() =>
                {
                    beginSending = InputSvc.OkCancel("Email is queued and ready to send." +
                        "\n\nChoose OK to close this window and send email. A notice will appear when " +
                        "the process is finished.", true);
                });

                if (beginSending)
                {
                    // Sent-mail records are written before sending begins; if writing fails the
                    // queue is erased, so no mail is sent without its record.
                    var sendResult = SourceVm.WriteSentMail();

                    if (sendResult.IsError)
                    {
                        ChangeUiThread(() =>
                        {
                            ExceptionSvc.HandleErrorResult(sendResult);
                        });

                        SourceVm.EraseQueue();
                        return;
                    }

                    SourceVm.BeginSendingEmail();
                    closeForm = true;
                }
                else
                {
                    SourceVm.EraseQueue();
                }
            }
            finally
            {
                // Runs on every exit, including the error returns: the form is released from busy,
                // then either closed after a successful start or left open with its progress bar
                // reset.
                ChangeUiThread(() =>
                {
                    SetFormBusy(false, false);
                });

                if (closeForm)
                {
                    ChangeUiThread(() =>
                    {
                        ParentForm?.Close();
                    });
                }
                else
                {
                    ResetProgressBar();
                }
            }
        }

        private void ResetProgressBar()
        {
            ChangeUiThread(() =>
            {
                progressBar.Value1 = 0;
                progressBar.Visible = false;
            });
        }

        private void UpdateProgressBar(int maxValue, int currentValue, bool isVisible)
        {
            ChangeUiThread(() =>
            {
                progressBar.Visible = isVisible;

                // Maximum changes only when the reported total differs, and currentValue is
                // clamped to it: with maxValue 50 and currentValue 60 the bar shows 50. While
                // hidden, Value1 is left as it was.
                if (maxValue != progressBar.Maximum)
                {
                    progressBar.Maximum = maxValue;
                }

                if (progressBar.Visible)
                {
                    currentValue = Math.Min(currentValue, progressBar.Maximum);
                    progressBar.Value1 = currentValue;
                }
            });
        }

        private void ProcessEmailProfilesChangedMessage(EmailProfilesChangedMessage msg)
        {
            SourceVm.RefreshProfiles(msg.ProfileList);
        }

        private void ProcessEmailTypeChangedMessage(EmailTypeChangedMessage msg)
        {
            // Non-personalized email turns the preview toggle off, hides it with its label and
            // disables Fields; personalized email shows and enables them again without changing
            // the toggle's value.
            if (!msg.EmailType.IsPersonalized)
            {
                tgPreview.Value = false;
            }

            lblPreview.Visible = msg.EmailType.IsPersonalized;
            tgPreview.Visible = msg.EmailType.IsPersonalized;
            btnFields.Enabled = msg.EmailType.IsPersonalized;
        }

        #endregion Private Methods
    }
}
