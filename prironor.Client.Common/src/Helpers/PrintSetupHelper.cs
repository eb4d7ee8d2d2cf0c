/*
 * Shows the standard print dialog over the active form with caller-chosen options. When the user
 * confirms, it broadcasts the chosen printer settings through the default messenger as a
 * PrinterSettingsChangedMessage and returns the dialog result. Dispose does nothing.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using prironor.Mvvm.Messenging;
using prironor.Shared.Messages;

namespace prironor.Client.Common.Helpers
{
    public class PrintSetupHelper : IDisposable
    {
        public DialogResult ShowDialog(bool allowPrintToFile = true, bool allowSomePages = true, bool showNetwork = true, bool showHelp = true)
        {
            // Fresh settings each call, so the dialog opens on the system default printer rather
            // than an earlier choice.
            var printerSettings = new PrinterSettings();
            var printDocument = new PrintDocument { PrinterSettings = printerSettings };
            var printDialog = new PrintDialog
            {
                Document = printDocument,
                AllowPrintToFile = allowPrintToFile,
                AllowSomePages = allowSomePages,
                ShowNetwork = showNetwork,
                ShowHelp = showHelp
            };
            var result = printDialog.ShowDialog(Form.ActiveForm);
            // Only OK notifies listeners; Cancel returns the result with no message sent.
            if (result == DialogResult.OK)
            {
                printerSettings = printDialog.PrinterSettings;                
                Messenger.Default.Send(new PrinterSettingsChangedMessage(printerSettings));
            }
            return result;
        }

        #region IDisposable Support

        public void Dispose()
        {

        }

        #endregion IDisposable Support
    }
}
