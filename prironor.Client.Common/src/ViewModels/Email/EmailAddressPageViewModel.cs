/*
 * Backs an email addressing page. The user picks recipients from a pool (DisplayRecipientList)
 * into To, Cc and Bcc lists, moves them back, and can add, edit, delete, import and export pool
 * entries. At construction the pool is seeded from the container's cleaned recipient list, and
 * ValidateAddresses is registered so the container can pull the four lists back. Grid selection
 * events fill the Selected*Records lists through OnListSelectionChanged. The move and delete
 * methods read those lists and change the bound lists, with a flag muting selection events during
 * the loop. OnInitialize loads the email types and the generic-email permission that
 * SelectedEmailType checks.
 */
namespace prironor.Client.Common.ViewModels.Email
{
    using AgileObjects.AgileMapper;
    using prironor.Enum;
    using prironor.Mvvm.Messenging;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.Email;
    using prironor.Shared.DTOs.General;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Exceptions;
    using prironor.Shared.Helpers;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.Services;
    using prironor.Shared.Notifications;
    using prironor.Shared.Results;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public class EmailAddressPageViewModel : MtViewModelBase
    {
        private readonly IEmailService _emailSvc;
        private readonly IEmailContainer _emailContainer;
        private readonly IDirectoryService _directorySvc;

        /// <summary>
        /// Set while a move or delete loop runs so OnListSelectionChanged returns early. It is true
        /// for every pass except the one at index 0, so selection events raised by the loop's last
        /// change are still handled and the selection lists resync with the grids.
        /// </summary>
        private bool _isIgnoreSelectionChangedEvents;

        private BindingList<EmailTypeDto> _emailTypeList;
        private EmailTypeDto _selectedEmailType;
        private BindingList<EmailRecipientDto> _displayRecipientList;
        private BindingList<EmailRecipientDto> _toList;
        private BindingList<EmailRecipientDto> _ccList;
        private BindingList<EmailRecipientDto> _bccList;

        /// <summary>
        /// These mirror the rows currently selected in the pool, To, Cc and Bcc grids. Only
        /// OnListSelectionChanged and the move/delete loops change them. Their getters create them
        /// on first read, and their setters raise no change notification.
        /// </summary>
        private List<EmailRecipientDto> _selectedRecipientListRecords;
        private List<EmailRecipientDto> _selectedToListRecords;
        private List<EmailRecipientDto> _selectedCcListRecords;
        private List<EmailRecipientDto> _selectedBccListRecords;

        public EmailAddressPageViewModel(VmServicePkg svcPkg, IEmailContainer emailContainer, IEmailService emailSvc, IDirectoryService directorySvc)
            : base(svcPkg)
        {
            this._emailContainer = emailContainer;
            this._emailSvc = emailSvc;
            this._directorySvc = directorySvc;
            // The pool must be filled before the container can call ValidateAddresses, so
            // registration comes second.
            this.CleanAndSetRecipientListFromContainer(this._emailContainer);
            this._emailContainer.SetAddressValidationMethod(this.ValidateAddresses);
        }

        /// <summary>
        /// These flags are computed on read, so the view only sees new values when
        /// OnListSelectionChanged or RefreshListIndicators raises their names.
        /// </summary>
        public bool IsAnyRecipientsSelected => this.SelectedRecipientListRecords?.Count > 0;

        public bool IsOneRecipientSelected => this.SelectedRecipientListRecords?.Count == 1;

        public bool IsAnyToSelected => this.SelectedToListRecords?.Count > 0;

        public bool IsAnyCcSelected => this.SelectedCcListRecords?.Count > 0;

        public bool IsAnyBccSelected => this.SelectedBccListRecords?.Count > 0;

        /// <summary>
        /// Both panel flags are false when no type is selected, or when EmailTypeList is not loaded
        /// yet.
        /// </summary>
        public bool IsToCcBccPanelVisible => this.SelectedEmailType?.EmailTypeId == (int)EmailType.Generic;

        public bool IsDescriptionVisible => this.SelectedEmailType?.EmailTypeId == (int)EmailType.Personalized;

        /// <summary>
        /// Assigned once in OnInitialize; stays false if loading the email types fails there.
        /// </summary>
        public bool IsGenericEmailAllowed { get; private set; }

        public BindingList<EmailTypeDto> EmailTypeList
        {
            get => this._emailTypeList;
            set => this.SetValue(ref this._emailTypeList, value);
        }

        public EmailTypeDto SelectedEmailType
        {
            // Until a type is chosen, this falls back to the Personalized entry of EmailTypeList.
            // It gives null if the list is not loaded or has no such entry.
            get => this._selectedEmailType ?? this.EmailTypeList?.FirstOrDefault(p => p.EmailTypeId == (int)EmailType.Personalized);
            set
            {
                // Outside initialization, picking a non-personalized type without the generic
                // permission shows a message. The value is still stored, announced and broadcast
                // by the lines below.
                if (!this.IsInitializing && !this.IsGenericEmailAllowed && value.IsPersonalized is false)
                {
                    this.SecuritySvc.ShowGeneralMessage();
                }

                this.SetValue(ref this._selectedEmailType, value);
                this.RaisePropertyChanged(nameof(this.IsToCcBccPanelVisible));
                this.RaisePropertyChanged(nameof(this.IsDescriptionVisible));
                // The message goes out after the two visibility notifications, carrying the newly
                // assigned type.
                Messenger.Default.Send(new Shared.Messages.EmailTypeChangedMessage(value));
            }
        }

        public BindingList<EmailRecipientDto> DisplayRecipientList
        {
            // Created on first read so bindings and Add calls never meet null; the setter swaps
            // the whole list and raises a change through SetValue.
            get => this._displayRecipientList ??= new BindingList<EmailRecipientDto>();
            set => this.SetValue(ref this._displayRecipientList, value);
        }

        public BindingList<EmailRecipientDto> ToList
        {
            get => this._toList ??= new BindingList<EmailRecipientDto>();
            set => this.SetValue(ref this._toList, value);
        }

        public BindingList<EmailRecipientDto> CcList
        {
            get => this._ccList ??= new BindingList<EmailRecipientDto>();
            set => this.SetValue(ref this._ccList, value);
        }

        public BindingList<EmailRecipientDto> BccList
        {
            get => this._bccList ??= new BindingList<EmailRecipientDto>();
            set => this.SetValue(ref this._bccList, value);
        }

        public List<EmailRecipientDto> SelectedRecipientListRecords
        {
            get => this._selectedRecipientListRecords ??= new List<EmailRecipientDto>();
            set => this._selectedRecipientListRecords = value;
        }

        public List<EmailRecipientDto> SelectedToListRecords
        {
            get => this._selectedToListRecords ??= new List<EmailRecipientDto>();
            set => this._selectedToListRecords = value;
        }

        public List<EmailRecipientDto> SelectedCcListRecords
        {
            get => this._selectedCcListRecords ??= new List<EmailRecipientDto>();
            set => this._selectedCcListRecords = value;
        }

        public List<EmailRecipientDto> SelectedBccListRecords
        {
            get => this._selectedBccListRecords ??= new List<EmailRecipientDto>();
            set => this._selectedBccListRecords = value;
        }

        /// <summary>
        /// Rebuilds the selection list for the grid named by listFlag from that grid's selected
        /// rows. A row whose DataBoundItem is not an EmailRecipientDto adds null, and an empty row
        /// collection leaves the list empty. Flags outside To, Cc, Bcc and All change nothing.
        /// </summary>
        public void OnListSelectionChanged(EmailFlag listFlag, Telerik.WinControls.UI.GridViewSelectedRowsCollection selectedRows)
        {
            if (this._isIgnoreSelectionChangedEvents)
            {
                return;
            }

            // Clearing first makes the list match the grid's current selection instead of piling
            // up earlier selections.
            switch (listFlag)
            {
                case EmailFlag.To:
                    this.SelectedToListRecords.Clear();
                    break;
                case EmailFlag.Cc:
                    this.SelectedCcListRecords.Clear();
                    break;
                case EmailFlag.Bcc:
                    this.SelectedBccListRecords.Clear();
                    break;
                case EmailFlag.All:
                    this.SelectedRecipientListRecords.Clear();
                    break;
            }

            foreach (Telerik.WinControls.UI.GridViewRowInfo row in selectedRows)
            {
                switch (listFlag)
                {
                    case EmailFlag.To:
                        this.SelectedToListRecords.Add(row.DataBoundItem as EmailRecipientDto);
                        break;
                    case EmailFlag.Cc:
                        this.SelectedCcListRecords.Add(row.DataBoundItem as EmailRecipientDto);
                        break;
                    case EmailFlag.Bcc:
                        this.SelectedBccListRecords.Add(row.DataBoundItem as EmailRecipientDto);
                        break;
                    case EmailFlag.All:
                        this.SelectedRecipientListRecords.Add(row.DataBoundItem as EmailRecipientDto);
                        break;
                }
            }

            switch (listFlag)
            {
                case EmailFlag.To:
                    this.RaisePropertyChanged(nameof(this.IsAnyToSelected));
                    break;
                case EmailFlag.Cc:
                    this.RaisePropertyChanged(nameof(this.IsAnyCcSelected));
                    break;
                case EmailFlag.Bcc:
                    this.RaisePropertyChanged(nameof(this.IsAnyBccSelected));
                    break;
                // The pool is the only list with a single-selection flag, so only it raises
                // IsOneRecipientSelected.
                case EmailFlag.All:
                    this.RaisePropertyChanged(nameof(this.IsAnyRecipientsSelected));
                    this.RaisePropertyChanged(nameof(this.IsOneRecipientSelected));
                    break;
            }
        }

        /// <summary>
        /// A failure loading the email types returns DbError before the permission check, so
        /// IsGenericEmailAllowed keeps its default false.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                this.EmailTypeList = this.DataSvc.GetCollection<EmailTypeDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            this.IsGenericEmailAllowed = this.SecuritySvc.CheckAllowed(SecurityKey.GenericEmailAddress);

            return new Ok();
        }

        /// <summary>
        /// The container calls this through the method registered in the constructor. Each list is
        /// copied into a new List, so later edits in the page reach the container only when this
        /// runs again. It always reports success.
        /// </summary>
        public bool ValidateAddresses()
        {
            this._emailContainer.RecipientList = this.DisplayRecipientList.ToList();
            this._emailContainer.ToList = this.ToList.ToList();
            this._emailContainer.CcList = this.CcList.ToList();
            this._emailContainer.BccList = this.BccList.ToList();
            return true;
        }

        public void AddSelectedToList(EmailFlag list)
        {
            // Runs backwards because each pass removes the current item from
            // SelectedRecipientListRecords. With three selected items, i goes 2, 1, 0 and the flag
            // is true, true, false.
            for (int i = this.SelectedRecipientListRecords.Count - 1; i >= 0; i--)
            {
                this._isIgnoreSelectionChangedEvents = i != 0;
                EmailRecipientDto item = this.SelectedRecipientListRecords[i];
                // The target list gets a deep clone, so it never shares an object with the pool
                // entry removed below.
                EmailRecipientDto itemClone = Mapper.DeepClone(item);
                // If list is not To, Cc or Bcc, no clone is added, but the item still leaves the
                // pool and the selection below.
                switch (list)
                {
                    case EmailFlag.To:
                        this.ToList.Add(itemClone);
                        break;
                    case EmailFlag.Cc:
                        this.CcList.Add(itemClone);
                        break;
                    case EmailFlag.Bcc:
                        this.BccList.Add(itemClone);
                        break;
                }

                // Items are added in reverse of the selection order. For example, a selection [A,
                // B] puts B into the target list before A.
                this.DisplayRecipientList.Remove(item);
                this.SelectedRecipientListRecords.Remove(item);
            }

            // Pool and target indicators are raised once after the loop, not on every item.
            this.RefreshListIndicators(EmailFlag.All);
            this.RefreshListIndicators(list);
            this._isIgnoreSelectionChangedEvents = false;
        }

        public void RemoveSelectedFromList(EmailFlag list)
        {
            // Copies the selection so the loop's indexes stay valid while the loop removes items
            // from the live selection list. Any other flag gives an empty copy, so nothing moves
            // but the indicators still refresh.
            var selectedList = list switch
            {
                EmailFlag.To => new List<EmailRecipientDto>(this.SelectedToListRecords),
                EmailFlag.Cc => new List<EmailRecipientDto>(this.SelectedCcListRecords),
                EmailFlag.Bcc => new List<EmailRecipientDto>(this.SelectedBccListRecords),
                _ => new List<EmailRecipientDto>(),
            };

            for (int i = selectedList.Count - 1; i >= 0; i--)
            {
                this._isIgnoreSelectionChangedEvents = i != 0;
                var item = selectedList[i];
                var itemClone = Mapper.DeepClone(item);
                // The pool gets a deep clone; the original object is what gets removed from the
                // source list and its selection.
                this.DisplayRecipientList.Add(itemClone);
                switch (list)
                {
                    case EmailFlag.To:
                        this.ToList.Remove(item);
                        this.SelectedToListRecords.Remove(item);
                        break;
                    case EmailFlag.Cc:
                        this.CcList.Remove(item);
                        this.SelectedCcListRecords.Remove(item);
                        break;
                    case EmailFlag.Bcc:
                        this.BccList.Remove(item);
                        this.SelectedBccListRecords.Remove(item);
                        break;
                }
            }

            this.RefreshListIndicators(EmailFlag.All);
            this.RefreshListIndicators(list);
            this._isIgnoreSelectionChangedEvents = false;
        }

        /// <summary>
        /// The dialog starts with empty view data. A recipient is added only when the dialog
        /// returns OK and has set Value. Unlike AppendRecipients, there is no cleaning or duplicate
        /// check.
        /// </summary>
        public void AddNewRecipient()
        {
            ViewDataTDto<EmailRecipientDto> recipientViewData = new(null);
            if (this.ViewSvc.OpenDialogWithParm("AddRecipientView", recipientViewData, this.ParentControl.FindForm()) == DialogResult.OK
                && recipientViewData.Value != null)
            {
                this.DisplayRecipientList.Add(recipientViewData.Value);
            }
        }

        /// <summary>
        /// Only the first selected recipient is edited, and the dialog is handed that object
        /// itself, not a clone. The dialog result is ignored and no change notification is raised
        /// here.
        /// </summary>
        public void EditSelectedRecipient()
        {
            EmailRecipientDto item = this.SelectedRecipientListRecords.FirstOrDefault();
            if (item is null)
            {
                return;
            }

            ViewDataTDto<EmailRecipientDto> recipientViewData = new(item);
            this.ViewSvc.OpenDialogWithParm("AddRecipientView", recipientViewData, this.ParentControl.FindForm());
        }

        /// <summary>
        /// Runs backwards for the same reason as AddSelectedToList; only the pool's indicators need
        /// refreshing because no other list changes.
        /// </summary>
        public void DeleteSelectedRecipients()
        {
            for (int i = this.SelectedRecipientListRecords.Count - 1; i >= 0; i--)
            {
                this._isIgnoreSelectionChangedEvents = i != 0;
                var item = this.SelectedRecipientListRecords[i];
                this.DisplayRecipientList.Remove(item);
                this.SelectedRecipientListRecords.Remove(item);
            }

            this.RefreshListIndicators(EmailFlag.All);
        }

        public void AppendRecipients(List<EmailRecipientDto> recipients)
        {
            // Counted before cleaning, so the message wording follows how many recipients were
            // passed in. Entries dropped by CleanRecipientList are not counted as skipped.
            var numRecipients = recipients.Count;
            var numSkipped = 0;
            recipients = this._emailSvc.CleanRecipientList(recipients);

            foreach (var dto in recipients)
            {
                // append only if the recipient does not already exist in the list
                if (this.DisplayRecipientList.FirstOrDefault(p => p.DisplayName == dto.DisplayName && p.ToAddress == dto.ToAddress) is null)
                {
                    this.DisplayRecipientList.Add(dto);
                    continue;
                }

                numSkipped += 1;
            }

            // notice - at least one duplicate found
            if (numSkipped > 0)
            {
                // For example, one recipient passed in and skipped gives "the selected recipient",
                // while five passed in with two skipped gives "2 of the selected recipients".
                var txt = numRecipients == 1 ? "the selected recipient" : $"{numSkipped} of the selected recipients";
                Messenger.Default.Send(new NotificationOkMessage("The list already contains " + txt + "."));
            }
        }

        public void LoadAddressListFromFile()
        {
            var file = this._directorySvc.BrowseForFileOpen(null, this._directorySvc.TxtFilter, this._directorySvc.GetLastImportDirectory());

            // does the path exist?
            if (!File.Exists(file))
            {
                Messenger.Default.Send(new NotificationOkMessage("The specified file is not valid or does not exist."));
                return;
            }

            // The last import folder is saved only after the file is confirmed to exist.
            this._directorySvc.SetLastImportDirectory(Path.GetDirectoryName(file));
            var items = File.ReadAllLines(file);

            // Each line, blank ones included, becomes a recipient with the line as ToAddress.
            // Imported lines get no cleaning and no duplicate check.
            foreach (var toAddress in items)
            {
                EmailRecipientDto dto = new()
                {
                    FullName = string.Empty,
                    RecordId = 0,
                    ToAddress = toAddress,
                    ToName = string.Empty,
                };

                this.DisplayRecipientList.Add(dto);
            }
        }

        public void SaveAddressListToFile()
        {
            // An empty pool returns before the save dialog opens.
            if (this.DisplayRecipientList.Any() is false)
            {
                return;
            }

            var file = this._directorySvc.BrowseForFileSave(null, this._directorySvc.TxtFilter, this._directorySvc.GetLastExportDirectory(), string.Empty);

            // A cancelled save dialog returns before the export folder is remembered.
            if (string.IsNullOrEmpty(file))
            {
                return;
            }

            this._directorySvc.SetLastExportDirectory(Path.GetDirectoryName(file));

            var sb = new StringBuilder();
            foreach (var dto in this.DisplayRecipientList)
            {
                // Recipients with no EmailAddress are left out, so the file can hold fewer lines
                // than the pool has entries.
                if (string.IsNullOrEmpty(dto.EmailAddress))
                {
                    continue;
                }

                sb.AppendLine(dto.EmailAddress);
            }

            // Failures writing the file or starting the viewer process go to ExceptionSvc instead
            // of escaping to the caller.
            try
            {
                File.WriteAllText(file, sb.ToString());

                if (this.InputSvc.FileSavedOpenFile(file))
                {
                    // The process object is disposed when this block ends; disposing does not stop
                    // a process that has already started.
                    using var p = ProcessHelper.CreateFileOpenProcess(file);
                    p.Start();
                }
            }
            catch (Exception ex)
            {
                this.ExceptionSvc.HandleException(ex);
            }
        }

        /// <summary>
        /// Raises the selection list, its any-selected flag and the bound list for one of the four
        /// lists. Callers invoke it once per affected list after a bulk change.
        /// </summary>
        private void RefreshListIndicators(EmailFlag flag)
        {
            switch (flag)
            {
                case EmailFlag.To:
                    this.RaisePropertyChanged(nameof(this.SelectedToListRecords));
                    this.RaisePropertyChanged(nameof(this.IsAnyToSelected));
                    this.RaisePropertyChanged(nameof(this.ToList));
                    break;
                case EmailFlag.Cc:
                    this.RaisePropertyChanged(nameof(this.SelectedCcListRecords));
                    this.RaisePropertyChanged(nameof(this.IsAnyCcSelected));
                    this.RaisePropertyChanged(nameof(this.CcList));
                    break;
                case EmailFlag.Bcc:
                    this.RaisePropertyChanged(nameof(this.SelectedBccListRecords));
                    this.RaisePropertyChanged(nameof(this.IsAnyBccSelected));
                    this.RaisePropertyChanged(nameof(this.BccList));
                    break;
                case EmailFlag.All:
                    this.RaisePropertyChanged(nameof(this.SelectedRecipientListRecords));
                    this.RaisePropertyChanged(nameof(this.IsAnyRecipientsSelected));
                    this.RaisePropertyChanged(nameof(this.DisplayRecipientList));
                    break;
            }
        }

        /// <summary>
        /// Runs only from the constructor. The container gets the cleaned list back, and the pool
        /// is a BindingList built over that same list instance. The two therefore share contents
        /// until ValidateAddresses assigns fresh copies.
        /// </summary>
        private void CleanAndSetRecipientListFromContainer(IEmailContainer container)
        {
            var recipientList = container.RecipientList;

            // With no recipient list in the container, the pool stays the empty list its getter
            // creates.
            if (recipientList is not null)
            {
                var cleanList = this._emailSvc.CleanRecipientList(recipientList);
                container.RecipientList = cleanList;
                this.DisplayRecipientList = new BindingList<EmailRecipientDto>(cleanList);
            }
        }
    }
}
