/*
 * Collects a database name, a new user name and, optionally, a matched password, then hands them
 * to CreateDatabaseHelper to build the database. OnInitialize must run before the other members,
 * because IsRunToolAllowed, IsUsePassword and ResetTool all dereference the two DTOs it creates.
 * Property changes on either DTO re-raise IsRunToolAllowed, so the run state follows each edit.
 * After the helper finishes, the result text is set and, on success, a ToolkitRefreshProfiles
 * message is broadcast.
 */
using System;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Services;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Services;
using prironor.DataAccess.Helpers;
using prironor.DatabaseToolkit.Messages;

namespace prironor.DatabaseToolkit.ViewModels {
  public class CreateDatabaseViewModel:ToolkitUserControlViewModelBase {
    private readonly IDirectoryService _directorySvc;
    private CreateDatabaseDto _createDatabaseSettings;
    /// <summary>
    /// Passwords start switched on, so a new tool needs a matched password until the user turns
    /// them off.
    /// </summary>
    private bool _isUsePassword = true;
    public CreateDatabaseViewModel( VmServicePkg svcPkg,IDirectoryService directoryService )
      : base( svcPkg,ToolkitToolType.CreateDbFromScratch )
    {
      _directorySvc = directoryService;
    }

    #region "Public Properties"
    public CreateDatabaseDto CreateDatabaseSettings
    {
      get => _createDatabaseSettings; set => SetValue( ref _createDatabaseSettings,value );
    }
    #endregion

    #region Control Properties
    // Status Panel
    public bool IsRunToolAllowed => !string.IsNullOrEmpty( CreateDatabaseSettings.DatabaseName ) && !string.IsNullOrEmpty( CreateDatabaseSettings.NewUserName ) && ((IsUsePassword && PasswordData.IsPasswordHasValueAndMatched) || !IsUsePassword);

    public bool IsUsePassword {
      get => _isUsePassword;
      set {
        SetValue( ref _isUsePassword,value );
        // Turning passwords off sets empty strings and marks the DTO dirty after validation;
        // turning them on resets to null and marks it clean.
        if ( !value )
        {
          CreateDatabaseSettings.Password = string.Empty;
          CreateDatabaseSettings.ConfirmPassword = string.Empty;
          // Validation runs after the fields are emptied, so errors shown for the old password
          // values are re-checked against the cleared ones.
          ParentControl.ValidateChildren();
          CreateDatabaseSettings.SetDirty();
        }
        else
        {
          CreateDatabaseSettings.Password = null;
          CreateDatabaseSettings.ConfirmPassword = null;
          CreateDatabaseSettings.SetClean();
        }
      }
    }

    /// <summary>
    /// The password pair read by IsRunToolAllowed through IsPasswordHasValueAndMatched; it is only
    /// consulted while IsUsePassword is true.
    /// </summary>
    public PasswordDto PasswordData
    { get; private set; }

    #endregion

    #region Protected Methods
    protected override IResult OnInitialize( object[ ] args )
    {
      CreateDatabaseSettings = new CreateDatabaseDto();
      CreateDatabaseSettings.PropertyChanged += ( e,p ) =>
      {
        RaisePropertyChanged( nameof( IsRunToolAllowed ) );
      };
      PasswordData = new PasswordDto();
      PasswordData.PropertyChanged += ( e,p ) =>
      {
        RaisePropertyChanged( nameof( IsRunToolAllowed ) );
      };
      return new Ok();
    }

    public override void ResetTool()
    {
      // Both password stores are cleared, the settings DTO and PasswordData, so neither keeps the
      // old value.
      CreateDatabaseSettings.DatabaseName = null;
      CreateDatabaseSettings.NewUserName = null;
      CreateDatabaseSettings.Password = null;
      CreateDatabaseSettings.ConfirmPassword = null;
      PasswordData.Password = null;
      PasswordData.ConfirmPassword = null;
      RaisePropertyChanged( nameof( IsRunToolAllowed ) );
    }

    public override void RunTool()
    {
      if ( !IsRunToolAllowed || !ParentControl.ValidateChildren() )
      {
        return;
      }

      CreateDatabase();
    }

    private async void CreateDatabase()
    {
      // Checked again because this method may be reached without going through RunTool.
      if ( !IsRunToolAllowed )
      {
        return;
      }

      ClearResults();
      var parentUserControl = ParentControl as IToolkitUserControl;

      // The progress callback is null when the parent control is not an IToolkitUserControl.
      var helper = new CreateDatabaseHelper( DataSvc,_directorySvc,CreateDatabaseSettings,PasswordData,parentUserControl?.UpdateProgressBarAction );

      SetBusyOn( false );
      IResult result;
      try
      {
        result = await helper.CreateDatabase( IsUsePassword );
      }
      finally
      {
        // SetBusyOff is in finally, so the busy state ends even if the helper throws.
        SetBusyOff();
      }

      if ( result.IsError )
      {
        parentUserControl?.UpdateResultTextAction( false,"Failed" );
        ExceptionSvc.HandleErrorResult( result );
      }
      else
      {
        // Refresh database profile list
        Messenger.Default.Send( new ToolkitRefreshProfiles( ) );
        parentUserControl?.UpdateResultTextAction( true,"Database \"" + CreateDatabaseSettings.DatabaseName + "\" Created!" );
      }
    }
    #endregion
  }
}
