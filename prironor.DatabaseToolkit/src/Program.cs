/*
 * Starts the toolkit as a single-instance desktop application. It sets system DPI awareness and
 * tries to take a named mutex without waiting. Only when the mutex is acquired does it run the
 * application with toolkit settings and this assembly's bootstrapper; otherwise it reports that
 * the application is already running.
 */
using System;
using System.Threading;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Services;

namespace prironor.DatabaseToolkit;

public class Program:ApplicationBase {
  [STAThread]
  static void Main( string[] args )
  {
    SetProcessDpiAwareness( ProcessDpiAwareness.ProcessSystemAware );

    Mutex mutex = new(false,"CF4E9604-4C1D-4757-864A-F4381158E716");
    try
    {
      // A zero timeout returns at once, and false means another process already holds this mutex.
      if ( mutex.WaitOne( 0,false ) )
      {
        try
        {
          Run( new ApplicationArgsDto
          {
            ProjectType = ProjectTypeEnum.Toolkit,
            MainWindowName = "ToolkitView",
            MefBootstrapper = new MefAppBootstrapper()  ,
            CommandLineArgs = args
          } );
        }
        catch ( Exception ex )
        {
          // Any exception escaping Run is shown to the user in a message box instead of ending the
          // process unhandled.
          using ( var msgBox = new MessageBoxService() )
          {
            msgBox.ShowUnhandledException( ex );
          }
        }


      }
      else
      {
        ShowAppIsRunningMessage( "Database Toolkit" );
      }
    }
    finally
    {
      // Runs on both paths, so the mutex handle is closed whether or not the application ran.
      mutex.Close();
    }
  }
}
