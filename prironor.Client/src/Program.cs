using System;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Services;

namespace prironor.Client
{
    public class Program : ApplicationBase
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            SetProcessDpiAwareness(ProcessDpiAwareness.ProcessSystemAware);

            try
            {
                // Run takes the single-instance mutex of the client's project and edition itself.
                Run(new ApplicationArgsDto
                {
                    ProjectType = ProjectTypeEnum.MemberTies,
                    MainWindowName = "MainView",
                    MefBootstrapper = new MefAppBootstrapper(),
                    CommandLineArgs = args
                });
            }
            catch (Exception ex)
            {
                // This is the last place to catch errors, so they are shown to the user instead of
                // ending the process silently.
                using (var messageBoxService = new MessageBoxService())
                {
                    messageBoxService.ShowUnhandledException(ex);
                }
            }
        }
    }
}
