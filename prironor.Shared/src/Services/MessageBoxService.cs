/*
 * Turns messenger notifications and prompts into Windows Forms message boxes, and hands the
 * pressed button of a prompt back to its sender. The constructor claims a static listener slot
 * under a lock, and only the instance that wins the slot registers both handlers. Dispose frees
 * the slot and unregisters. Both handlers and ShowUnhandledException all go through Show, which
 * picks an owner form and moves the call onto that form's thread when needed. Small mapping
 * methods turn the program's prompt enums into box buttons, icons and default positions, and turn
 * the pressed DialogResult back into a prompt result.
 */
using System;
using System.Text;
using System.Windows.Forms;
using NLog;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Shows the notifications and prompts sent through the messenger as message boxes. Only one
    /// instance listens at a time: the first one created, until it is disposed. A prompt's callback
    /// runs with the pressed button before Send returns.
    /// </summary>
    public class MessageBoxService : IDisposable
    {
        #region Fields

        /// <summary>
        /// Guards the claim and release of _listener, so two instances built at the same moment on
        /// different threads cannot both register.
        /// </summary>
        private static readonly object ListenerLock = new object();
        /// <summary>
        /// The one instance that receives messages. It is null when no instance does, so the next
        /// instance created takes over.
        /// </summary>
        private static MessageBoxService _listener;

        #endregion

        #region Constructor

        public MessageBoxService()
        {
            lock (ListenerLock)
            {
                // A later instance can still call ShowUnhandledException but never registers, so
                // each message is shown once rather than once per instance.
                if (_listener != null)
                {
                    return;
                }

                _listener = this;
            }

            // Registration happens outside the lock, because the lock only has to decide which
            // instance owns the slot.
            Messenger.Default.Register<NotificationMessageBase>(this, true, ShowNotification);
            Messenger.Default.Register<NotificationPromptMessageBase>(this, true, ShowPrompt);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Logs the exception and shows its message, with the inner exceptions' messages below it.
        /// </summary>
        public void ShowUnhandledException(Exception ex)
        {
            LogManager.GetLogger(ApplicationService.ApplicationLogName).Fatal(ex, "Unhandled exception");

            var text = new StringBuilder();
            text.AppendLine("An unexpected error occurred and the operation could not be completed.");
            text.AppendLine();

            // Walks the InnerException chain from the outermost exception inward, one line per
            // exception: an outer "Save failed" wrapping "Timeout" gives those two lines in that
            // order.
            for (Exception current = ex; current != null; current = current.InnerException)
            {
                text.AppendLine(current.Message);
            }

            text.AppendLine();
            text.Append("If this message continues to appear, please contact Support.");

            Show(text.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public void Dispose()
        {
            lock (ListenerLock)
            {
                // An instance that never won the slot has nothing registered, so it returns
                // without touching the messenger or clearing another instance's claim.
                if (_listener != this)
                {
                    return;
                }

                _listener = null;
            }

            Messenger.Default.Unregister(this);
        }

        #endregion

        #region Message Handlers

        private void ShowNotification(NotificationMessageBase msg)
        {
            Show(msg.Message, MessageBoxButtons.OK, ToMessageBoxIcon(msg.Icon), MessageBoxDefaultButton.Button1);
        }

        private void ShowPrompt(NotificationPromptMessageBase msg)
        {
            // Show blocks until the box closes, so the callback below gets the button actually
            // pressed and runs before the sender's Send returns.
            DialogResult result = Show(msg.Message, ToMessageBoxButtons(msg.ButtonSet), ToMessageBoxIcon(msg.Icon), ToDefaultButton(msg.ButtonSet, msg.DefaultButton));

            // A prompt without a callback is still shown, and the pressed button is dropped.
            msg.CallbackAction?.Invoke(ToPromptResult(result));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A message sent from a worker thread is shown on the thread of the open forms, which also
        /// own the box.
        /// </summary>
        private static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Prefers the active form, then the first open form. With no form open, the box is
            // shown without an owner on the calling thread.
            Form owner = Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);

            // Invoke runs the box on the owner's thread and waits for it to close, so a caller on
            // a worker thread still gets the DialogResult back.
            if (owner != null && !owner.IsDisposed && owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => MessageBox.Show(owner, text, ApplicationService.ApplicationName, buttons, icon, defaultButton)));
            }

            // A disposed owner is not passed in; the box is then shown without an owner.
            return owner != null && !owner.IsDisposed
                ? MessageBox.Show(owner, text, ApplicationService.ApplicationName, buttons, icon, defaultButton)
                : MessageBox.Show(text, ApplicationService.ApplicationName, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Any value not listed here maps to Information.
        /// </summary>
        private static MessageBoxIcon ToMessageBoxIcon(PromptIconEnum icon)
        {
            switch (icon)
            {
                case PromptIconEnum.Help:
                    return MessageBoxIcon.Question;
                case PromptIconEnum.Warning:
                    return MessageBoxIcon.Warning;
                case PromptIconEnum.Blocking:
                    return MessageBoxIcon.Stop;
                case PromptIconEnum.Critical:
                    return MessageBoxIcon.Error;
                default:
                    return MessageBoxIcon.Information;
            }
        }

        /// <summary>
        /// Any button set not listed here, such as plain OK, gives a single OK button.
        /// </summary>
        private static MessageBoxButtons ToMessageBoxButtons(PromptButtonSetEnum buttonSet)
        {
            switch (buttonSet)
            {
                case PromptButtonSetEnum.OkCancel:
                    return MessageBoxButtons.OKCancel;
                case PromptButtonSetEnum.YesNo:
                    return MessageBoxButtons.YesNo;
                case PromptButtonSetEnum.YesNoCancel:
                    return MessageBoxButtons.YesNoCancel;
                case PromptButtonSetEnum.AbortRetryIgnore:
                    return MessageBoxButtons.AbortRetryIgnore;
                case PromptButtonSetEnum.RetryCancel:
                    return MessageBoxButtons.RetryCancel;
                default:
                    return MessageBoxButtons.OK;
            }
        }

        /// <summary>
        /// The default button is named by what it does; the box wants its position in the set.
        /// </summary>
        private static MessageBoxDefaultButton ToDefaultButton(PromptButtonSetEnum buttonSet, PromptDefaultButtonEnum defaultButton)
        {
            // Positions follow the box's own button order. YesNo with No gives Button2.
            // YesNoCancel with Cancel gives Button3, while OkCancel with Cancel gives Button2.
            // AbortRetryIgnore with Ignore gives Button3. A first button, or a name that is not in
            // the set (such as Cancel with plain OK), falls to Button1.
            switch (defaultButton)
            {
                case PromptDefaultButtonEnum.No:
                case PromptDefaultButtonEnum.Retry when buttonSet == PromptButtonSetEnum.AbortRetryIgnore:
                case PromptDefaultButtonEnum.Cancel when buttonSet == PromptButtonSetEnum.OkCancel || buttonSet == PromptButtonSetEnum.RetryCancel:
                    return MessageBoxDefaultButton.Button2;
                case PromptDefaultButtonEnum.Ignore:
                case PromptDefaultButtonEnum.Cancel when buttonSet == PromptButtonSetEnum.YesNoCancel:
                    return MessageBoxDefaultButton.Button3;
                default:
                    return MessageBoxDefaultButton.Button1;
            }
        }

        /// <summary>
        /// A DialogResult outside the listed buttons, such as None, maps to None.
        /// </summary>
        private static PromptResultTypeEnum ToPromptResult(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK:
                    return PromptResultTypeEnum.OK;
                case DialogResult.Cancel:
                    return PromptResultTypeEnum.Cancel;
                case DialogResult.Yes:
                    return PromptResultTypeEnum.Yes;
                case DialogResult.No:
                    return PromptResultTypeEnum.No;
                case DialogResult.Abort:
                    return PromptResultTypeEnum.Abort;
                case DialogResult.Retry:
                    return PromptResultTypeEnum.Retry;
                case DialogResult.Ignore:
                    return PromptResultTypeEnum.Ignore;
                default:
                    return PromptResultTypeEnum.None;
            }
        }

        #endregion
    }
}
