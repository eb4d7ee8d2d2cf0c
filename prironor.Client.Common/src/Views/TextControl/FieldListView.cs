/*
 * Topmost window listing fields to insert into a document or email editor. InitializeForm needs
 * ViewDataTDto<WorkspaceTypeEnum> whose first argument is a DocumentFieldTypeEnum. It stores the
 * workspace type, which selects the help page and log area. On close, the same value decides which
 * closed message goes out through the default Messenger.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms.VisualStyles;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.CustomControls;
using prironor.Client.Common.UserControls.TextControl;
using prironor.Mvvm.Messenging;
using System.Windows.Forms;

namespace prironor.Client.Common.Views.TextControl
{
    [Export("FieldListView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FieldListView : ViewBase
    {
        /// <summary>
        /// Read again by the Closed handler, so it should be set before the window closes; until
        /// then it holds the enum's default value.
        /// </summary>
        private WorkspaceTypeEnum _workspaceType;

        public FieldListView()
        {
            InitializeComponent();
            Shared.Services.ControlModService.SetResizableDialogView(this);

            TopMost = true;
            // Subscribed in the constructor, so a closed message is sent even if InitializeForm
            // failed or never ran.
            Closed += EmailFieldListView_Closed;
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            if (!(viewDataParm is ViewDataTDto<WorkspaceTypeEnum> viewData))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // CheckArgs receives the expected argument type; a failure gives the same
            // invalid-argument error, and Args[0] is cast only after it passes.
            if (!CheckArgs(viewData.Args, typeof(DocumentFieldTypeEnum)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _workspaceType = viewData.Value;

            var fieldType = (DocumentFieldTypeEnum)viewData.Args[0];

            var result = ucFieldList.Initialize(_workspaceType, fieldType);
            if (result.IsError)
            {
                return result;
            }

            // Done only closes the form; the Closed handler then sends the matching message.
            btnClose.Click += (b, e) =>
            {
                Close();
            };

            // Member and group documents share the document help page and log area; every other
            // workspace type is handled as email.
            switch (_workspaceType)
            {
                case WorkspaceTypeEnum.MemberDocuments:
                case WorkspaceTypeEnum.GroupDocuments:

                    SetHelpControlName("FieldListView_Doc");
                    LogOpenCloseEvent(EventLogArea.DocumentEditor, Text);
                    break;
                default:
                    LogOpenCloseEvent(EventLogArea.Email, Text);
                    SetHelpControlName("FieldListView_Email");
                    break;
            }

            // Returns the user control's result, which has already been checked and is not an
            // error here.
            return result;
        }

        /// <summary>
        /// Uses the same document/email split as InitializeForm, so the close message matches the kind
        /// of editor the list was opened for.
        /// </summary>
        private void EmailFieldListView_Closed(object sender, EventArgs e)
        {
            switch (_workspaceType)
            {
                case WorkspaceTypeEnum.MemberDocuments:
                case WorkspaceTypeEnum.GroupDocuments:
                    // Tell any parent components the Field List has been closed.
                    Messenger.Default.Send(new DocumentFieldListClosedMessage());
                    break;
                default:
                    Messenger.Default.Send(new EmailFieldListClosedMessage());
                    break;
            }

        }

    }
}
