/*
 * Runs an email addressing page that pairs a recipient grid with To, CC and BCC grids, all backed
 * by an EmailAddressPageViewModel. InitializeStart must receive an IEmailContainer; it builds the
 * view model from services obtained through MefService, then sets up grid columns, buttons and
 * event handlers. InitializeDataBindings ties grid data sources, the email type combo, panel
 * visibility and button enabled states to view model properties, so buttons only forward clicks to
 * the view model. ValidateBeforeSending is registered on the container and copies the chosen email
 * type and the non-error addresses into it before a send.
 */
using prironor.Client.Common.ViewModels.Email;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Collections.Generic;
using System.Linq;

namespace prironor.Client.Common.UserControls.Email
{
    public partial class EmailAddressPageUserControl : MtUserControlBase
    {
        /// <summary>
        /// HTML shown in the description label; the EmailType member names are interpolated into
        /// the bold headings, so renaming those enum members changes the visible text.
        /// </summary>
        private readonly string _descriptionText =
            "<html>" +
            "<p>The Email Type determines how messages are addressed.</p>" +
            "<br>" +
            $"<p><b>{EmailType.SendIndividually}:</b><br>Using this setting, a separate email will be generated and sent to each address. This is normally the preferred option, because sending individual emails lends a " +
            "more personal and professional touch, since each person receives an email addressed directly to them. This option also enables you to insert database fields into the message using the Fields list on the Message tab.</p>" +
            "<br>" +
            $"<p><b>{EmailType.GenericAddress}:</b><br>Using this setting, you can manually assign names to the TO, CC, and/or BCC fields of a single message, and every recipient will receive an identical email. Note that database fields cannot " +
            "be used in this case, because everyone receives the same message with no personalization.</p></html>";

        /// <summary>
        /// Assigned in InitializeStart from args[0]; ValidateBeforeSending writes the final lists
        /// into it, and SetupEvents registers the validation callback on it, so it must be set
        /// before SetupEvents runs.
        /// </summary>
        private IEmailContainer _emailContainer;

        #region Constructors

        public EmailAddressPageUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();

            addressStripView.ViewElement.BackColor = System.Drawing.Color.Transparent;

            // The description label is given the same location and size as the tab strip so both
            // fill the same area of pnlAddresses; the IsDescriptionVisible and
            // IsToCcBccPanelVisible bindings decide which one shows.
            lblEmailTypeDescription.Location = addressStripView.Location;
            lblEmailTypeDescription.Size = addressStripView.Size;
            // Replaces the designer's placeholder text with the HTML description.
            lblEmailTypeDescription.Text = _descriptionText;
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Null until InitializeStart succeeds; InitializeEnd, RefreshAddressCount, the bindings
        /// and every event handler dereference it.
        /// </summary>
        private EmailAddressPageViewModel SourceVm { get; set; }

        #endregion


        #region HOOKS - INITIALIZATION AND DATA BINDING SECTION

        protected override IResult InitializeStart(params object[] args)
        {
            // test args
            if (!CheckArgs(args, new[] { typeof(IEmailContainer) }))
            {
                // Returned when CheckArgs rejects the arguments, before any view model or setup
                // work is done.
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            _emailContainer = (IEmailContainer)args[0];

            var emailSvc = MefService.GetExportedValue<IEmailService>();
            var dirSvc = MefService.GetExportedValue<IDirectoryService>();

            SourceVm = new EmailAddressPageViewModel(VmSvcPkg, _emailContainer, emailSvc, dirSvc);
            // On an error result the method returns at once, leaving grids, buttons and events
            // unconfigured.
            var result = SourceVm.Initialize(this);

            if (result.IsError)
            {
                return result;
            }

            // Allow multi-select on grid views
            gvRecipients.MultiSelect = true;
            // Multi-select matters because the add, remove and delete actions work on every
            // selected row, not only the current one.
            gvTo.MultiSelect = true;
            gvCc.MultiSelect = true;
            gvBcc.MultiSelect = true;

            SetupGridColumns();
            SetupButtons();
            // Runs last because it also hooks ValidateBeforeSending onto _emailContainer.
            SetupEvents();

            return result;
        }

        protected override IResult InitializeEnd()
        {
            // Broadcasts the starting recipient count so listeners can show it once initialization
            // finishes.
            Messenger.Default.Send(new EmailAddressCountChangedMessage(SourceVm.DisplayRecipientList.Count));

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // data sources
            BindingService.Set(gvRecipients, "DataSource", SourceVm, () => SourceVm.DisplayRecipientList);
            BindingService.Set(gvTo, "DataSource", SourceVm, () => SourceVm.ToList);
            BindingService.Set(gvCc, "DataSource", SourceVm, () => SourceVm.CcList);
            BindingService.Set(gvBcc, "DataSource", SourceVm, () => SourceVm.BccList);

            // combo boxes
            BindingService.Set(ddEmailType, "DataSource", SourceVm, () => SourceVm.EmailTypeList);
            ddEmailType.DisplayMember = "EmailTypeName";
            // The combo shows each item's EmailTypeName and keeps the selection in step with
            // SelectedEmailType.
            BindingService.Set(ddEmailType, "SelectedValue", SourceVm, () => SourceVm.SelectedEmailType);

            // label descriptions
            BindingService.SetOneWay(lblEmailTypeDescription, "Visible", SourceVm, () => SourceVm.IsDescriptionVisible);

            //panels
            BindingService.SetOneWay(addressStripView, "Visible", SourceVm, () => SourceVm.IsToCcBccPanelVisible);

            // button enabled
            BindingService.SetOneWay(btnToAdd, "Enabled", SourceVm, () => SourceVm.IsAnyRecipientsSelected);
            // All three add buttons follow the recipient grid's selection, while each remove
            // button follows the selection in its own list.
            BindingService.SetOneWay(btnCcAdd, "Enabled", SourceVm, () => SourceVm.IsAnyRecipientsSelected);
            BindingService.SetOneWay(btnBccAdd, "Enabled", SourceVm, () => SourceVm.IsAnyRecipientsSelected);

            BindingService.SetOneWay(btnToRemove, "Enabled", SourceVm, () => SourceVm.IsAnyToSelected);
            BindingService.SetOneWay(btnCcRemove, "Enabled", SourceVm, () => SourceVm.IsAnyCcSelected);
            BindingService.SetOneWay(btnBccRemove, "Enabled", SourceVm, () => SourceVm.IsAnyBccSelected);

            // Edit follows IsOneRecipientSelected while Delete follows IsAnyRecipientsSelected, so
            // the two can differ for the same selection.
            BindingService.SetOneWay(btnEdit, "Enabled", SourceVm, () => SourceVm.IsOneRecipientSelected);
            BindingService.SetOneWay(btnDelete, "Enabled", SourceVm, () => SourceVm.IsAnyRecipientsSelected);

            // When IsGenericEmailAllowed is false the whole To/CC/BCC strip is disabled.
            BindingService.SetOneWay(addressStripView, "Enabled", SourceVm, () => SourceVm.IsGenericEmailAllowed);

            return new Ok();
        }

        #endregion

        /// <summary>
        /// Lets outside callers rebroadcast the current DisplayRecipientList count using the same
        /// message as InitializeEnd.
        /// </summary>
        public void RefreshAddressCount()
        {
            Messenger.Default.Send(new EmailAddressCountChangedMessage(SourceVm.DisplayRecipientList.Count));
        }

        #region SETUP

        /// <summary>
        /// Called through the container's validation delegate, it writes the selected email type
        /// into the container and fills only the lists that match that type. It returns false after
        /// sending a notification when no usable recipient remains.
        /// </summary>
        private bool ValidateBeforeSending()
        {
            _emailContainer.EmailType = SourceVm.SelectedEmailType;

            bool noRecipients;

            // build up 1 list or the other
            if (SourceVm.SelectedEmailType.EmailTypeId == (int)EmailType.SendIndividually)
            {
                // Rows flagged IsError are dropped; for example five displayed recipients with two
                // errors leave three in RecipientList.
                _emailContainer.RecipientList = SourceVm.DisplayRecipientList.Where(p => !p.IsError).ToList();
                _emailContainer.ToList?.Clear();
                _emailContainer.CcList?.Clear();
                _emailContainer.BccList?.Clear();

                noRecipients = _emailContainer.RecipientList.Count == 0;
            }
            else
            {
                _emailContainer.RecipientList?.Clear();
                // Each list is filtered the same way, dropping IsError entries.
                _emailContainer.ToList = SourceVm.ToList?.Where(p => !p.IsError).ToList();
                _emailContainer.CcList = SourceVm.CcList?.Where(p => !p.IsError).ToList();
                _emailContainer.BccList = SourceVm.BccList?.Where(p => !p.IsError).ToList();

                // The three counts are added; for example 2 To, 0 CC and 1 BCC give 3, so sending
                // may proceed, while 0 + 0 + 0 counts as no recipients.
                noRecipients = _emailContainer.ToList?.Count + _emailContainer.CcList?.Count +
                               _emailContainer.BccList?.Count == 0;
            }

            // we need at least 1
            if (noRecipients)
            {
                // The user is told through a NotificationOkMessage on the messenger instead of a
                // direct dialog.
                var notifyOk = new NotificationOkMessage("No email recipients found.");
                Messenger.Default.Send(notifyOk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the designer images with shared resource images; add buttons use move-right and
        /// remove buttons move-left, matching the move from the recipient grid into the lists.
        /// </summary>
        private void SetupButtons()
        {
            // BUTTONS  - BUTTON LOOKS AND FEEL AND TOOL TIPS

            btnToAdd.Image = Resources.Images.ButtonMoveRight24;
            btnToAdd.ToolTipText = "Add selected recipients to the To list.";

            btnToRemove.Image = Resources.Images.ButtonMoveLeft24;
            btnToRemove.ToolTipText = "Remove selected recipients from the To list.";

            btnCcAdd.Image = Resources.Images.ButtonMoveRight24;
            btnCcAdd.ToolTipText = "Add selected recipients to the CC list.";

            btnCcRemove.Image = Resources.Images.ButtonMoveLeft24;
            btnCcRemove.ToolTipText = "Remove selected recipients from the CC list.";

            btnBccAdd.Image = Resources.Images.ButtonMoveRight24;
            btnBccAdd.ToolTipText = "Add selected recipients to the BCC list.";

            btnBccRemove.Image = Resources.Images.ButtonMoveLeft24;
            btnBccRemove.ToolTipText = "Remove selected recipients from the BCC list.";

            btnSaveAddressList.Image = Resources.Images.ButtonSaveToFile24;
            btnSaveAddressList.ToolTipText = "Save recipient list to a file.";

            btnLoadAddressList.Image = Resources.Images.ButtonFolderBrowse24;
            btnLoadAddressList.ToolTipText = "Load recipient list from a file.";

            btnAdd.Image = Resources.Images.ButtonAdd24;
            btnAdd.ToolTipText = "Add";

            btnEdit.Image = Resources.Images.ButtonEdit24;
            btnEdit.ToolTipText = "Edit";

            btnDelete.Image = Resources.Images.ButtonDelete24;
            btnDelete.ToolTipText = "Delete";

            btnSearch.Image = Resources.Images.ButtonSearchList24;
            btnSearch.ToolTipText = "Search for an existing record.";
        }

        private void SetupEvents()
        {
            // Selection changed
            gvRecipients.SelectionChanged += (b, e) => { SourceVm.OnListSelectionChanged(EmailFlag.Recipient, gvRecipients.SelectedRows); };
            gvTo.SelectionChanged += (b, e) => { SourceVm.OnListSelectionChanged(EmailFlag.To, gvTo.SelectedRows); };
            gvCc.SelectionChanged += (b, e) => { SourceVm.OnListSelectionChanged(EmailFlag.Cc, gvCc.SelectedRows); };
            gvBcc.SelectionChanged += (b, e) => { SourceVm.OnListSelectionChanged(EmailFlag.Bcc, gvBcc.SelectedRows); };

            // To buttons
            btnToAdd.ClickSecure += (b, e) =>
            {
                SourceVm.AddSelectedToList(EmailFlag.To);
            };

            btnToRemove.ClickSecure += (b, e) =>
            {
                SourceVm.RemoveSelectedFromList(EmailFlag.To);
            };

            // CC buttons
            btnCcAdd.ClickSecure += (b, e) =>
            {
                SourceVm.AddSelectedToList(EmailFlag.Cc);
            };

            btnCcRemove.ClickSecure += (b, e) =>
            {
                SourceVm.RemoveSelectedFromList(EmailFlag.Cc);
            };

            // BCC buttons
            btnBccAdd.ClickSecure += (b, e) =>
            {
                SourceVm.AddSelectedToList(EmailFlag.Bcc);
            };

            btnBccRemove.ClickSecure += (b, e) =>
            {
                SourceVm.RemoveSelectedFromList(EmailFlag.Bcc);
            };

            // Recipients buttons
            btnAdd.ClickSecure += (b, e) =>
            {
                SourceVm.AddNewRecipient();
                // Adding changes the recipient total, so the count message is sent again; Edit
                // below leaves the count unchanged and sends none.
                Messenger.Default.Send(new EmailAddressCountChangedMessage(SourceVm.DisplayRecipientList.Count));
            };

            btnEdit.ClickSecure += (b, e) =>
            {
                SourceVm.EditSelectedRecipient();
            };

            btnDelete.ClickSecure += (b, e) =>
            {
                SourceVm.DeleteSelectedRecipients();
                Messenger.Default.Send(new EmailAddressCountChangedMessage(SourceVm.DisplayRecipientList.Count));
            };

            btnSearch.ClickSecure += (b, e) =>
            {
                SearchForRecipient();
                Messenger.Default.Send(new EmailAddressCountChangedMessage(SourceVm.DisplayRecipientList.Count));
            };

            // Load / Save buttons
            btnLoadAddressList.ClickSecure += (b, e) =>
            {
                SourceVm.LoadAddressListFromFile();
            };

            btnSaveAddressList.ClickSecure += (b, e) =>
            {
                SourceVm.SaveAddressListToFile();
            };

            // Registers the validation method on the container so the container can call it before
            // sending.
            _emailContainer.SetAddressValidationMethod(ValidateBeforeSending);
        }

        /// <summary>
        /// Opens the member quick-search dialog with a ViewDataQuickSelectDto, which the dialog
        /// fills with its selections. On OK, each MemberQuickSearchResultDto becomes an
        /// EmailRecipientDto with IsError false. Other item types are skipped.
        /// </summary>
        private void SearchForRecipient()
        {
            var vd = new ViewDataQuickSelectDto(QuickSelectTypeEnum.Member);
            var result = ViewSvc.OpenDialogWithParm("QuickSearchMemberView", vd, ParentForm);

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                var qsList = vd.ResultList;

                // A null ResultList also fails this test, so a dialog that returns nothing appends
                // nothing.
                if (qsList?.Count > 0)
                {
                    var recipientList = new List<EmailRecipientDto>();

                    foreach (var item in qsList)
                    {
                        if (item is MemberQuickSearchResultDto result1)
                        {
                            recipientList.Add(new EmailRecipientDto()
                            {
                                RecordId = result1.RecordId,
                                ToAddress = result1.EmailAddress,
                                ToName = result1.DisplayName,
                                IsError = false
                            });
                        }
                    }

                    // The list may still be empty here when no result was a
                    // MemberQuickSearchResultDto.
                    SourceVm.AppendRecipients(recipientList);
                }
            }
        }

        /// <summary>
        /// The designer turns off AutoGenerateColumns on all four grids, so the EmailRecipientDto
        /// columns created here are the only columns they show.
        /// </summary>
        private void SetupGridColumns()
        {
            // create columns by type
            gvRecipients.CreateColumns<EmailRecipientDto>();
            gvTo.CreateColumns<EmailRecipientDto>();
            gvCc.CreateColumns<EmailRecipientDto>();
            gvBcc.CreateColumns<EmailRecipientDto>();
        }

        #endregion
    }
}
