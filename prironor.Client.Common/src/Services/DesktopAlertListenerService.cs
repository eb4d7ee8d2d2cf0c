/*
 * Shows one shared Telerik desktop alert in response to messenger messages. The constructor stores
 * the alert and the host form, points the alert manager at the form's screen and then registers
 * two handlers. Each handler rewrites the alert's image, text and closing settings before showing
 * it through the form. The email-completed handler also adds a button that opens the message's log
 * file when that file exists.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Diagnostics;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.Exceptions;
using prironor.Shared.Helpers;
using prironor.Shared.Messages;
using prironor.Shared.Messages.DesktopAlert;

namespace prironor.Client.Common.Services
{
    public class DesktopAlertListenerService
    {
        public DesktopAlertListenerService(ViewBase appForm, RadDesktopAlert desktopAlert)
        {
            DesktopAlert = desktopAlert;
            AppForm = appForm;
            AlertManager = DesktopAlertManager.Instance;
            // The screen is taken from the form's handle once, at construction.
            AlertManager.SetActiveScreen(Screen.FromHandle(AppForm.Handle));

            RegisterForMessages();
        }

        private DesktopAlertManager AlertManager { get; }
        private RadDesktopAlert DesktopAlert { get; }
        private ViewBase AppForm { get; }

        private void RegisterForMessages()
        {
            Messenger.Default.Register<GeneralDesktopAlertMessage>(this, true, ProcessGeneralDesktopAlertMessage);
            Messenger.Default.Register<EmailCompletedDesktopMessage>(this, ProcessEmailCompletedDesktopMessage);
        }

        private void ProcessGeneralDesktopAlertMessage(GeneralDesktopAlertMessage msg)
        {
            // A message without its own image falls back to Images.IconAlert24.
            DesktopAlert.ContentImage = msg.AlertImage ?? Images.IconAlert24;
            DesktopAlert.ContentText = msg.AlertText;
            DesktopAlert.AutoClose = msg.IsAutoClose;
            DesktopAlert.AutoCloseDelay = msg.AutoCloseDelay;

            DesktopAlert.ScreenPosition = AlertScreenPosition.BottomRight;
            ShowAlert();
        }

        private void ProcessEmailCompletedDesktopMessage(EmailCompletedDesktopMessage msg)
        {
            DesktopAlert.ContentImage = msg.AlertImage;
            DesktopAlert.ContentText = msg.AlertText;
            DesktopAlert.ScreenPosition = AlertScreenPosition.BottomRight;
            DesktopAlert.AutoClose = true;
            // Email alerts always close on their own with a delay of 30, whatever settings an
            // earlier general alert left.
            DesktopAlert.AutoCloseDelay = 30;

            // The same alert object is reused, so the previous log button is removed first;
            // otherwise each email message would add another.
            TryRemoveExistingButton("View Log File");

            if (File.Exists(msg.LogFile))
            {
                var logFileButton = new RadButtonElement("View Log File")
                {
                    ShowBorder = true,
                    ToolTipText = "Open the log file containing processing errors or status messages."
                };

                // The handler captures this message's log path, so the button opens the file named
                // by the message that created it.
                logFileButton.Click += (sender, args) => { OpenFile(msg.LogFile); };

                DesktopAlert.ButtonItems.Add(logFileButton);
            }

            ShowAlert();
        }


        /// <summary>
        /// A path with no directory part is rejected. Otherwise the file opens in its associated
        /// application, as a record's files do.
        /// </summary>
        private static void OpenFile(string fileName)
        {
            var workingDirectory = Path.GetDirectoryName(fileName);

            if (string.IsNullOrEmpty(workingDirectory))
            {
                throw new ProgramException("The file or file location is not valid.");
            }

            // Disposing the Process object after Start releases only the handle; the opened
            // application keeps running.
            using (var p = ProcessHelper.CreateFileOpenProcess(fileName))
            {
                p.Start();
            }
        }

        private void ShowAlert()
        {
            // Both handlers end here, so every alert is shown through the host form's
            // ChangeUiThread.
            AppForm.ChangeUiThread((() => { DesktopAlert.Show(); }));
        }

        /// <summary>
        /// Removes only the first button whose text matches; with no buttons it returns at once.
        /// </summary>
        private void TryRemoveExistingButton(string buttonText)
        {
            if (DesktopAlert.ButtonItems.Any() == false) { return; }

            var buttonToRemove = DesktopAlert.ButtonItems
                .FirstOrDefault(p => p.Text == buttonText);

            if (buttonToRemove != null)
            {
                DesktopAlert.ButtonItems.Remove(buttonToRemove);
            }
        }
    }
}
