/*
 * Turns failed results and exceptions into messages sent through the default Messenger, so the
 * shell can show notifications or error reports, or exit. Each public method first sends
 * ShellKillBusyMessages to clear busy state. Message text joins the outer and innermost exception
 * messages. The innermost exception is logged unless the exception implements
 * ILoggedAtServerException. The Quietly variants only build and return that text and send no
 * notification.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Exceptions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.DataAccess.Services {
    [Export(typeof(IExceptionService))]
    public class ExceptionService : MtServiceBase, IExceptionService {
        public string HandleErrorResultQuietly(IResult result) {
            Messenger.Default.Send(new ShellKillBusyMessages());
            // A result without an exception gets its message wrapped in a plain Exception, so the
            // same formatting and logging apply.
            var ex = result.Ex ?? new Exception(result.Message);
            var messageText = GetExceptionMessageText(ex);
            return messageText;
        }

        public string HandleExceptionQuietly(Exception ex) {
            Messenger.Default.Send(new ShellKillBusyMessages());
            var messageText = GetExceptionMessageText(ex);
            return messageText;
        }

        public void HandleErrorResult(IResult result) {
            Messenger.Default.Send(new ShellKillBusyMessages());
            // Cancel is checked before the error level and shows only its message, if there is
            // one.
            if (result.IsCancel) {
                HandleCancelResult(result);
                return;
            }
            // Exception-level results that carry an exception go to HandleException and skip the
            // level remapping below.
            if (result.ErrorLvl == ErrorLevel.Exception && result.Ex != null) {
                HandleException(result.Ex);
                return;
            }
            var ex = result.Ex ?? new Exception(result.Message);
            var messageText = GetExceptionMessageText(ex);
            var errorLevel = result.ErrorLvl;
            // The exception type overrides the result level: DatabaseException gives Database and
            // ProgramFatalException gives Fatal. A Database-level result with any other exception
            // drops to Exception and gets a critical notification instead of the database error
            // path.
            if (ex is DatabaseException) errorLevel = ErrorLevel.Database;
            else if (ex is ProgramFatalException) errorLevel = ErrorLevel.Fatal;
            else if (errorLevel == ErrorLevel.Database) errorLevel = ErrorLevel.Exception;

            switch (errorLevel) {
                case ErrorLevel.ExitApp:
                    // ExitApp shows an OK notification only when the message is non-empty. No exit
                    // message is sent here.
                    if (!string.IsNullOrEmpty(ex.Message))
                        Messenger.Default.Send(new NotificationOkMessage(messageText));
                    break;
                case ErrorLevel.Exception:
                    Messenger.Default.Send(new NotificationCriticalMessage(messageText));
                    break;
                case ErrorLevel.Database:
                    ShowDatabaseErrorMessage(ex.Message);
                    break;
                case ErrorLevel.Fatal:
                    // Shows only the outer message, not the combined text, then asks the
                    // application to exit.
                    Messenger.Default.Send(new NotificationCriticalMessage(ex.Message));
                    Messenger.Default.Send(new ForceApplicationExitMessage());
                    break;
                case ErrorLevel.Warning:
                    Messenger.Default.Send(new NotificationWarningMessage(messageText));
                    break;
                // Any other level sends nothing beyond the busy-state clear.
                default:
                    break;
            }
        }

        public void HandleException(Exception e) {
            Messenger.Default.Send(new ShellKillBusyMessages());
            var errorMessage = GetExceptionMessageText(e);
            // ProgramException types show their own message as a warning, and
            // ProgramFatalException also forces an exit. Every other exception goes to the
            // database error display with the combined text.
            if (e is ProgramException) {
                Messenger.Default.Send(new NotificationWarningMessage(e.Message));
                if (e is ProgramFatalException) {
                    Messenger.Default.Send(new ForceApplicationExitMessage());
                }
            } else {
                ShowDatabaseErrorMessage(errorMessage);
            }
        }

        private static void HandleCancelResult(IResult result) {
            if (!string.IsNullOrEmpty(result.Message)) {
                Messenger.Default.Send(new NotificationOkMessage(result.Message));
            }
        }

        private string GetExceptionMessageText(Exception ex) {
            string messageText;
            var baseException = ex.GetBaseException();
            // GetBaseException returns the innermost exception. A lone "Timeout" stays "Timeout",
            // while "Save failed" wrapping "Deadlock" becomes "Save failed", a blank line, then
            // "Deadlock".
            if (baseException.Message == ex.Message) {
                messageText = ex.Message;
            } else {
                messageText = ex.Message + Environment.NewLine + Environment.NewLine + baseException.Message;
            }
            if (!(ex is ILoggedAtServerException)) Log.Error(baseException);
            return messageText;
        }

        private void ShowDatabaseErrorMessage(string errorMessageText) {
            // Messages starting with "(55999)" appear as a plain warning. Otherwise a database
            // error report message is sent when an internet connection is available, and a
            // critical notification when it is not.
            if (errorMessageText.StartsWith("(55999)")) {
                Messenger.Default.Send(new NotificationWarningMessage(errorMessageText));
            } else {
                if (InternetHelper.IsInternetConnectionAvailable(false)) {
                    var reportDto = new DatabaseErrorDto {
                        ErrorMessage = errorMessageText
                    };
                    Messenger.Default.Send(new ShowDatabaseErrorMessage(reportDto));
                } else {
                    Messenger.Default.Send(new NotificationCriticalMessage(errorMessageText));
                }
            }
        }
    }
}
