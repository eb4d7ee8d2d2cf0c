/*
 * Drives the database backup tool. It lists the login's database profiles and fills in backup
 * defaults whenever a profile is chosen, either in the UI or through the first command-line
 * argument. Choosing a profile sets login credentials, then the last backup date, a backup folder
 * and a dated file name. RunTool validates the input, makes sure the folder exists and starts the
 * asynchronous backup. The backup reports progress and results through the parent user control and
 * saves the profile's new backup date and folder back through the login data.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Linq;
using prironor.Enum;
using prironor.DataAccess.DataCommands;
using prironor.Shared.DTOs.Picklists;
using prironor.Mvvm.Messenging;
using prironor.Shared.Services;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Notifications;
using prironor.Shared.Extensions;

namespace prironor.DatabaseToolkit.ViewModels
{

  public class BackupDatabaseViewModel:ToolkitUserControlViewModelBase {
    /// <summary>
    /// Supplied at construction. Its DatabaseProfiles fill the list, and the whole object is saved
    /// after a successful backup.
    /// </summary>
    private readonly LoginDto _loginData; // Data
    private readonly IDirectoryService _directorySvc;
    // Data
    private BindingList<DatabaseProfileDto> _databaseProfileList;
    private DatabaseProfileDto _selectedDatabaseProfile;

    // Backup Panel
    private BackupDatabaseDto _backupSettings;
    public BackupDatabaseViewModel( VmServicePkg svcPkg,IDirectoryService directorySvc,LoginDto loginData )
      : base( svcPkg,ToolkitToolType.Backup )
    {
      _directorySvc = directorySvc;
      _loginData = loginData;
    }

    #region "Public Properties"

    // Binding
    public BindingList<DatabaseProfileDto> DatabaseProfileList
    {
      get => _databaseProfileList; set => SetValue( ref _databaseProfileList,value );
    }

    /// <summary>
    /// Every assignment reruns SetDefaults. SetDefaults returns at once for null, so clearing the
    /// selection leaves the current settings as they are.
    /// </summary>
    public DatabaseProfileDto SelectedDatabaseProfile
    {
      get => _selectedDatabaseProfile;
      set
      {
        SetValue( ref _selectedDatabaseProfile,value );
        SetDefaults();
      }
    }

    public BackupDatabaseDto BackupSettings
    {
      get => _backupSettings; set => SetValue( ref _backupSettings,value );
    }
    #endregion

    #region Control Properties
    // Status Panel
    public bool IsRunToolAllowed => SelectedDatabaseProfile != null;

    #endregion

    #region Public Methods

    /// <summary>
    /// Clears the profile, folder, file name and date held in BackupSettings.
    /// SelectedDatabaseProfile itself is left unchanged, so IsRunToolAllowed keeps following that
    /// property.
    /// </summary>
    public override void ResetTool()
    {
      // Default Database Profile, Folder,Last Results
      BackupSettings.DatabaseProfile = null;
      BackupSettings.SelectedBackupDirectory = null;
      BackupSettings.SelectedBackupFileName = null;
      BackupSettings.LastBackupDate = null;
      RaisePropertyChanged( nameof( IsRunToolAllowed ) );
      ClearResults();
    }
    #endregion

    #region Protected Methods
    protected override IResult OnInitialize( object[ ] args )
    {
      DatabaseProfileList = _loginData.DatabaseProfiles;
      // BackupSettings must exist before a profile is selected, because SetDefaults writes into
      // it.
      BackupSettings = new BackupDatabaseDto();

      // If command line argument is specified, connect to that profile
      if ( ApplicationService.CommandLineArgs.Length > 0 )
      {
        string argFolder = ApplicationService.CommandLineArgs[0];
        // If no profile's DatabaseFolder equals the argument, FirstOrDefault yields null and
        // nothing is selected. If one matches, the setter runs SetDefaults, and the call below
        // repeats the same lookups.
        SelectedDatabaseProfile = DatabaseProfileList.FirstOrDefault( p => p.DatabaseFolder == argFolder );
      }
      SetDefaults();

      // Setup Events
      BackupSettings.PropertyChanged += ( e,p ) =>
      {
        // Any change to the settings re-raises IsRunToolAllowed so that bound controls re-evaluate
        // it.
        RaisePropertyChanged( nameof( IsRunToolAllowed ) );
      };

      return new Ok();
    }

    public override void RunTool()
    {
      // Stops without a message when no profile is chosen or the parent control's validation
      // fails.
      if ( !IsRunToolAllowed || !ParentControl.ValidateChildren() )
      {
        return;
      }
      if ( !Directory.Exists( BackupSettings.SelectedBackupDirectory ) )
      {
        // A missing folder is created only if the user agrees. If the user declines, nothing runs.
        if ( !InputSvc.CreateMissingDirectory( BackupSettings.SelectedBackupDirectory ) )
        {
          return;
        }
        try
        {
          Directory.CreateDirectory( BackupSettings.SelectedBackupDirectory );
        }
        catch(Exception) 
        {
          Messenger.Default.Send( new NotificationOkMessage( "The specified folder does not exist and could not be created.") );
          return;
        }
      }
      // BackupDatabase is async void, so RunTool returns before the backup finishes. Its errors
      // are handled inside it.
      BackupDatabase();
    }

    public void BrowseForFolder()
    {
      string folder = _directorySvc.BrowseForFolder( "Choose the folder where the backup file should be saved.",BackupSettings.SelectedBackupDirectory,true );
      // A null or empty result, for example when the dialog is cancelled, keeps the current
      // folder.
      if ( !string.IsNullOrEmpty( folder ) )
      {
        BackupSettings.SelectedBackupDirectory = folder;
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// If setting the credentials throws, the exception is handled and the date and location are
    /// not refreshed. The previous values then stay in BackupSettings.
    /// </summary>
    private void SetDefaults()
    {
      if ( SelectedDatabaseProfile == null )
      {
        return;
      }
      try
      {
        // If we have a connection string, set the Login Credentials, otherwise we're done.
        DataSvc.SetLoginCredentials( SelectedDatabaseProfile );
      }
      catch ( Exception ex )
      {
        ExceptionSvc.HandleException( ex );
        return;
      }
      SetLastBackupDate();
      SetLastBackupLocation();
    }

    private void SetLastBackupDate()
    {
      try
      {
        // Prefers the date stored on the profile. Only when that is null does it fall back to a
        // user preference parsed as a DateTime. An unparsable preference leaves the date null, so
        // the displayed date is cleared.
        var backupDate = SelectedDatabaseProfile.LastBackupDate;
        if ( backupDate == null )
        {
          // Get from old table
          if ( DateTime.TryParse( DataSvc.Get<UserPreferenceDto>( DataSvc.CurrentUserId,Preference.BackupLastDateAttempt ).PreferenceValue,out var oldData ) )
          {
            backupDate = oldData;
          }
        }
        BackupSettings.LastBackupDate = backupDate != null ? backupDate.Value.ToShortDateTimeString() : null;
      }
      catch
      {
        // Do nothing.... not important
      }
    }

    /// <summary>
    /// Chooses the folder in order: the profile's last directory if it exists, then the toolkit
    /// backup-directory preference if it exists, otherwise the application default. Any exception
    /// also selects the default.
    /// </summary>
    private void SetLastBackupLocation()
    {
      string folder = SelectedDatabaseProfile.LastBackupDirectory;
      try
      {
        if ( string.IsNullOrEmpty( folder ) || !Directory.Exists( folder ) )
        {
          var result = DataSvc.GetPreference( Preference.ToolkitBackupDirectory );
          if ( !string.IsNullOrEmpty( result.PreferenceValue ) && Directory.Exists( result.PreferenceValue ) )
          {
            folder = result.PreferenceValue;
          }
          else
          {
            folder = ApplicationService.DefaultBackupDirectory;
          }
        }
      }
      catch
      {
        folder = ApplicationService.DefaultBackupDirectory;
      }

      BackupSettings.LastBackupDir = folder;
      BackupSettings.SelectedBackupDirectory = folder;
      // For a profile whose DatabaseFolder is Main, the name is bkup_ followed by today's
      // eight-digit yyyyMMdd date, then _Main.sql.
      BackupSettings.SelectedBackupFileName = $"bkup_{DateTime.Today:yyyyMMdd}_{SelectedDatabaseProfile.DatabaseFolder}.sql";
      // The backup command reads the profile from here, not from SelectedDatabaseProfile.
      BackupSettings.DatabaseProfile = SelectedDatabaseProfile;
    }

    private async void BackupDatabase()
    {
      ClearResults();
      var parentUserControl = ParentControl as IToolkitUserControl;

      // Busy state is switched on before any work and is switched off in finally on every exit
      // path.
      SetBusyOn( false );
      parentUserControl?.UpdateProgressBarAction( 0,"Preparing..." );
      try
      {
        string fullPathFile = Path.Combine( BackupSettings.SelectedBackupDirectory,BackupSettings.SelectedBackupFileName );
        if ( !CheckBackupFilePath( fullPathFile ) )
        {
          // This early return, taken when the user declines an overwrite, still passes through
          // finally.
          return;
        }
        // Run
        var command = new BackupDatabaseCommand( BackupSettings.DatabaseProfile,BackupSettings.SelectedBackupDirectory,BackupSettings.SelectedBackupFileName,parentUserControl?.UpdateProgressBarAction );
        // Because of ConfigureAwait(false), the rest of the method may run off the UI thread. That
        // is why the displayed date below is set through ChangeUiThread.
        var result = await DataSvc.CommandAsync( command ).ConfigureAwait( false );
        // Operation Complete: Process results
        if ( !result.IsError )
        {
          parentUserControl?.ChangeUiThread( () =>
          {
            BackupSettings.LastBackupDate = DateTime.Now.ToShortDateTimeString();
          } );
          // The profile is changed in memory before the whole login data is saved. If the save
          // fails, these values stay changed and no success text is shown.
          SelectedDatabaseProfile.LastBackupDate = DateTime.Now;
          SelectedDatabaseProfile.LastBackupDirectory = BackupSettings.SelectedBackupDirectory;
          // Waits synchronously for the save to finish.
          result = DataSvc.UpdateAsync( _loginData ).GetAwaiter().GetResult();
          if ( result.IsError )
          {
            ExceptionSvc.HandleErrorResult( result );
            return;
          }

          parentUserControl?.UpdateResultTextAction( true,$"Database backup file \"{fullPathFile}\" created successfully!" );
        }
        else
        {
          ExceptionSvc.HandleErrorResult( result );
          parentUserControl?.UpdateResultTextAction( false,"Backup failed." );
        }
      }
      catch ( Exception ex )
      {
        ExceptionSvc.HandleException( ex );
      }
      finally
      {
        SetBusyOff();
        parentUserControl?.UpdateProgressBarAction( -1,"" );
      }
    }

    /// <summary>
    /// Returns false only when the user declines to overwrite an existing file. If deleting the
    /// file throws, the error is handled but true is still returned, so the backup goes ahead.
    /// </summary>
    private bool CheckBackupFilePath( string fullPathFile )
    {
      // Check if file already exists
      if ( File.Exists( fullPathFile ) )
      {
        if ( !InputSvc.OverwriteFile( fullPathFile ) )
        {
          return false;
        }
        // Delete the file 
        try
        {
          File.Delete( fullPathFile );
        }
        catch ( Exception ex )
        {
          ExceptionSvc.HandleException( ex );
        }
      }

      return true;
    }

    #endregion
  }
}
