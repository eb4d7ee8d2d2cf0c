/*
 * Shows one sent email's details in read-only fields and grids: date, time, sender, subject,
 * profile, priority, message, recipients and attachments. InitializeStart takes the save/close
 * button control, hides its save button, creates and initializes the view model, then subscribes
 * to its record-change event and builds the grid columns. InitializeDataBindings binds the two
 * grids and the recipient label to the view model, so it relies on SourceVm already being set by
 * InitializeStart. Each time the current record changes, the field bindings are torn down and
 * rebuilt one-way against the new record.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Email;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.Email
{
    #region Base

    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class SentMailChildUserControl : MtListMaintChildUserControl
    {
        #region Events

        /// <summary>
        /// Runs on every record change, so the header fields always point at the current
        /// RecordToEdit object rather than at a record that is no longer selected.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // IMPORTANT: Remove any bindings that may already exist (prevent duplicate bindings from being created)
            BindingService.Remove(_saveCloseButtons.SaveButton);            
            BindingService.Remove(tbDateSent); BindingService.Remove(tbTimeSent); BindingService.Remove(tbPriority); BindingService.Remove(tbProfileName);
            BindingService.Remove(tbSentBy); BindingService.Remove(tbSubject);
            BindingService.Remove(btnLoadMessage); BindingService.Remove(tbMessage);
            // When RecordToEdit is null, the controls are only unbound and no new binding is
            // created.
            if (SourceVm.RecordToEdit != null)
            {
                BindingService.SetOneWay(tbDateSent, nameof(tbDateSent.Text), SourceVm.RecordToEdit,  () => SourceVm.RecordToEdit.DateSentText);
                BindingService.SetOneWay(tbTimeSent, nameof(tbTimeSent.Text), SourceVm.RecordToEdit,  () => SourceVm.RecordToEdit.TimeSentText);
                BindingService.SetOneWay(tbPriority, nameof(tbPriority.Text), SourceVm.RecordToEdit,  () => SourceVm.RecordToEdit.PriorityName);
                BindingService.SetOneWay(tbProfileName, nameof(tbProfileName.Text), SourceVm.RecordToEdit,  () => SourceVm.RecordToEdit.ProfileName);
                BindingService.SetOneWay(tbSentBy, nameof(tbSentBy.Text), SourceVm.RecordToEdit,  () => SourceVm.RecordToEdit.SentByUserName);
                BindingService.SetOneWay(tbSubject, nameof(tbSubject.Text), SourceVm.RecordToEdit,  () => SourceVm.RecordToEdit.Subject);
                // The "Show Message..." button sits inside tbMessage, and its visibility follows
                // the record's IsFullMessageAvailable flag.
                BindingService.SetOneWay(btnLoadMessage, nameof(btnLoadMessage.Visible), SourceVm.RecordToEdit,  () => SourceVm.RecordToEdit.IsFullMessageAvailable);
                BindingService.SetOneWay(tbMessage, nameof(tbMessage.Text), SourceVm.RecordToEdit,  () => SourceVm.RecordToEdit.Message);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Created in InitializeStart. It stays null if argument checking fails there.
        /// </summary>
        private SentMailChildViewModel SourceVm { get; set; }
        /// <summary>
        /// Supplied as args[0] to InitializeStart. The control hides this object's save button and
        /// updates its cancel text.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons = null;

        #endregion

        #region Construction

        public SentMailChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Expects exactly one ISaveCloseButtonControl argument. Any other argument set returns
        /// AppErrorInvalidArg before any state is assigned.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new Type[] { typeof(ISaveCloseButtonControl) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];
            _saveCloseButtons.HideSaveButton();
            SourceVm = new SentMailChildViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            // On a view model error, the method returns before the record-change handler is
            // attached and before the grid columns and buttons are set up.
            if (result.IsError)
                return result;
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            // Grid columns are generated from the DTO types, so the grids expect lists of those
            // DTOs as their data source.
            gvAttachments.CreateColumns<Shared.DTOs.Email.SentMailAttachmentDto>();
            gvAttachments.SetReadOnly();
            gvRecipientList.CreateColumns<Shared.DTOs.Email.SentMailRecipientDto>();
            gvRecipientList.SetReadOnly();
            SetupButtons();
            return result;
        }
        
        protected override IResult InitializeDataBindings()
        {
            // Both grids take their DataSource from the view model lists. Updates follow
            // OnPropertyChanged.
            BindingService.Set(gvAttachments, nameof(gvAttachments.DataSource), SourceVm, () => SourceVm.AttachmentList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(gvRecipientList, nameof(gvRecipientList.DataSource), SourceVm, () => SourceVm.RecipientList, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.SetOneWay(lblRecipients, nameof(lblRecipients.Text), SourceVm, () => SourceVm.RecipientText);
            return new Ok();
        }
        
        // Return a reference to the object that the MtList binds to.
        public override IListMaintChildViewModelBase GetSourceViewModel() { return SourceVm; }

        private void SetupButtons()
        {
            btnLoadMessage.Click += (b, e) => { SourceVm.LoadMessageText(); };
            btnLoadMessage.ToolTipText = "Click to retrieve the full text of this email.";
            // Passes each edit-mode change from the view model on to the shared buttons, which set
            // their cancel text from IsEditMode.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) => { _saveCloseButtons.SetListMaintCancelText(args.IsEditMode); };
        }

        #endregion
    }
    #endregion
}
