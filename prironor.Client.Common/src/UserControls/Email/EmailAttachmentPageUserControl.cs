/*
 * Attachments page of the email window. InitializeStart takes the IEmailContainer and builds an
 * EmailAttachmentViewModel over it and the directory service. It forwards the model's count
 * changes as EmailAttachmentCountChangedMessage and loads any attachments the container already
 * holds. It then prepares the grid, buttons and events. InitializeDataBindings binds the grid and
 * the delete button to the model, and InitializeEnd publishes the starting count. Both read
 * SourceVm, which only InitializeStart creates.
 */
using prironor.Client.Common.ViewModels.Email;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Email
{
    /// <summary>
    /// Attachments page of the email window: the list of attached files, with add and delete.
    /// Every change of the list is written to the email container and its count published.
    /// </summary>
    public partial class EmailAttachmentPageUserControl : MtUserControlBase
    {
        private IEmailContainer _emailContainer;

        #region Constructors

        public EmailAttachmentPageUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        #endregion Constructors


        #region Properties

        private EmailAttachmentViewModel SourceVm { get; set; }

        #endregion


        #region HOOKS - INITIALIZATION AND DATA BINDING SECTION

        /// <summary>
        /// Expects exactly one argument, an IEmailContainer, in args[0].
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            // Exactly one argument of type IEmailContainer is accepted; anything else returns
            // AppErrorInvalidArg before the view model exists.
            if (!CheckArgs(args, new[] { typeof(IEmailContainer) }))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            _emailContainer = (IEmailContainer)args[0];

            var dirSvc = MefService.GetExportedValue<IDirectoryService>();

            SourceVm = new EmailAttachmentViewModel(VmSvcPkg, dirSvc, _emailContainer);
            // The forwarder is attached before Initialize and the refresh below, so any count
            // change they raise is already published.
            SourceVm.OnAttachmentCountChanged += (s, count) => Messenger.Default.Send(new EmailAttachmentCountChangedMessage(count));

            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Attachments already in the container (a forwarded or loaded message) are shown.
            if (_emailContainer.AttachmentList != null)
            {
                SourceVm.RefreshAttachmentListFromEmailContainer(_emailContainer.AttachmentList);
            }

            gvAttachments.MultiSelect = true;
            // Columns are created from EmailAttachmentDto because the designer turns
            // AutoGenerateColumns off.
            gvAttachments.CreateColumns<EmailAttachmentDto>();

            SetupButtons();
            SetupEvents();

            return result;
        }

        protected override IResult InitializeEnd()
        {
            // The count is sent once at the end even when nothing changed, so listeners also learn
            // a starting count of 0.
            Messenger.Default.Send(new EmailAttachmentCountChangedMessage(SourceVm.AttachmentList.Count));

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(gvAttachments, "DataSource", SourceVm, () => SourceVm.AttachmentList);

            // Delete is enabled only while the view model's IsDeleteAllowed is true.
            BindingService.SetOneWay(btnDelete, "Enabled", SourceVm, () => SourceVm.IsDeleteAllowed);

            return new Ok();
        }

        #endregion

        #region SETUP

        private void SetupButtons()
        {
            btnAdd.Image = Resources.Images.ButtonAdd24;
            btnAdd.ToolTipText = "Attach files";

            btnDelete.Image = Resources.Images.ButtonDelete24;
            btnDelete.ToolTipText = "Remove selected attachments";
        }

        private void SetupEvents()
        {
            // Every selection change passes the selected rows to the view model, and
            // IsDeleteAllowed, bound to the delete button, depends on them.
            gvAttachments.SelectionChanged += (b, e) => { SourceVm.OnListSelectionChanged(gvAttachments.SelectedRows); };

            btnAdd.ClickSecure += (b, e) => { SourceVm.AddAttachment(); };
            btnDelete.ClickSecure += (b, e) => { SourceVm.DeleteAttachment(); };

            // A message loaded on the message page brings its own attachments into the container.
            Messenger.Default.Register<EmailAttachmentListChangedMessage>(this, msg =>
            {
                // The list is read again from the container, not from the message, so the page
                // shows whatever the container holds at that moment.
                SourceVm.RefreshAttachmentListFromEmailContainer(_emailContainer.AttachmentList);
            });
        }

        #endregion
    }
}
