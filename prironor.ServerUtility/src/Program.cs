/*
 * Entry point for the server utility. A named mutex lets only one instance run at a time. The
 * winning instance starts the shared application host as a tool, with the server utility view as
 * its main window and the bootstrapper above for composition. Any exception that escapes the run
 * is shown in a message box.
 */
using System;
using System.Threading;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Services;

namespace prironor.ServerUtility
{
    public class Program : ApplicationBase
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            SetProcessDpiAwareness(ProcessDpiAwareness.Default);

            string mutexName = "853C9A81-3611-45FE-8E0E-9EE07C126381";
            Mutex mutex = new Mutex(false, mutexName);
            try
            {
                // A zero timeout makes this a non-blocking check. It succeeds only if no other
                // process holds the mutex; otherwise control falls through to the already-running
                // message.
                if (mutex.WaitOne(0, false))
                {
                    try
                    {
                        Run(new ApplicationArgsDto
                        {
                            ProjectType = ProjectTypeEnum.Tool,
                            MainWindowName = "ServerUtilityView",
                            MefBootstrapper = new MefAppBootstrapper(),
                        });
                    }
                    catch (Exception ex)
                    {
                        using (var messageBoxService = new MessageBoxService())
                        {
                            messageBoxService.ShowUnhandledException(ex);
                        }
                    }
                    // Returning here keeps a normal run or a handled crash from also showing the
                    // already-running message.
                    return;
                }

                ShowAppIsRunningMessage("Server Utility");
            }
            finally
            {
                // Close frees the mutex handle whether this instance ran or was turned away.
                mutex.Close();
            }
        }
    }
}
