/*
 * Hosts the main toolkit window: tabbed tool pages, a progress bar and an exit button, with state
 * delegated to a ToolkitViewModel. The constructor subscribes to messenger notifications for tool
 * activation and profile refresh. InitializeForm shows the splash screen, builds the view model
 * from the composed service package, and wires buttons and bindings. It then checks the server
 * status and, when the server is running, may open a page chosen by the second command-line
 * argument. Page changes are passed to the view model, and the activated tool's run button becomes
 * the form's accept button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel.Composition;
using Telerik.WinControls.UI;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Mvvm.Messenging;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Controls;
using System.Linq.Expressions;
using prironor.Shared.Results;
using prironor.Shared.UserControls;
using prironor.DatabaseToolkit.ViewModels;
using prironor.DatabaseToolkit.Messages;
using prironor.DatabaseToolkit.UserControls;

namespace prironor.DatabaseToolkit.Views
{
  [Export("ToolkitView",typeof(Form) )]
  public partial class ToolkitView:ViewBase,IMtView,IMtViewModelParent {
    private VmServicePkg _servicePkg;
    private IContainer components;
    private MtButton btnExitApp;
    private ServerNotRunningPanel ucServerNotRunning;
    private CreateDatabaseUserControl ucCreateDatabase;
    private RadProgressBar ToolkitProgressBar;
    private ReadyUserControl ucReady;
    private BackupDatabaseUserControl ucBackupDatabase;
    private DeleteDatabaseUserControl ucDeleteDatabase;
    private ReloadSystemTablesUserControl ucReloadSystemTables;
    private RestoreDatabaseUserControl ucRestoreDatabase;
    private MaintainTablesUserControl ucMaintainTables;
    private RadPageView toolkitPageView;
    private RadPageViewPage pageReady;
    private RadPageViewPage pageBackupDatabase;
    private RadPageViewPage pageReloadSystemTables;
    private RadPageViewPage pageMaintainTables;
    private RadPageViewPage pageRestoreDatabase;
    private RadPageViewPage pageCreateNewDatabase;
    private RadPageViewPage pageDeleteDatabase;
    private RadPageViewPage pageMaintainProfiles;
    private MaintainProfilesUserControl maintainProfilesUserControl1;

    public ToolkitView()
    {
      InitializeComponent();
      ControlModService.SetResizableDialogView( this );
      SaveWindowStateOnClose = false;
      ShowInTaskbar = true;
      ShowIcon = true;
      SetIsMainApplicationForm();
      // Both handlers use SourceVm, which is set only in InitializeForm.
      Messenger.Default.Register<ToolkitUserControlActivatedMessage>( this,ProcessUserControlActivated );
      Messenger.Default.Register<ToolkitRefreshProfiles>( this,ProcessToolkitRefreshProfiles );
    }

    private ToolkitViewModel SourceVm { get; set; }


    protected override IResult InitializeForm( object sender,EventArgs eventArgs,ViewDataDto viewDataParm )
    {
      Messenger.Default.Send( new ShellSplashScreenMessage( true ) );
      BackColor = System.Drawing.SystemColors.Control;
      Text = ApplicationService.ApplicationName;
      // The service package comes from the composition container. SourceVm must exist before
      // SetDataBindings, which binds to it.
      _servicePkg = MefService.GetExportedValue<VmServicePkg>();
      SourceVm = new ToolkitViewModel( _servicePkg );

      // The view model is initialized with this form as its parent.
      SourceVm.Initialize( this );
      SetupButtons();
      SetDataBindings();
      SetCommandBindings();

      ucReady.Initialize( Array.Empty<object>() );
      ucServerNotRunning.Initialize( Array.Empty<object>() );
      ucServerNotRunning.Center();
      ucServerNotRunning.CheckServerStatus();
      // wait for the user controls to be ready
      Thread.Sleep( 500 );
      Messenger.Default.Send( new ShellSplashScreenMessage( false ) );
      // When the server is not running, the status panel is brought over the pages. The binding
      // set in SetDataBindings also keeps the page view disabled.
      if ( !ucServerNotRunning.IsServerRunning )
      {
        ucServerNotRunning.BringToFront();
        ucServerNotRunning.Show();
      }

      // The second argument picks a starting page: 1 opens backup and 5 opens table maintenance.
      // Any other number or a non-numeric value keeps the default page. For example, arguments
      // "Main 1" open the backup page, and the backup tool separately uses "Main" to select a
      // profile.
      if ( ucServerNotRunning.IsServerRunning && ApplicationService.CommandLineArgs.Length > 1 && int.TryParse( ApplicationService.CommandLineArgs[1],out int cmdLine ) )
      {
        if ( cmdLine == 1 )
        {
          toolkitPageView.SelectedPage = pageBackupDatabase;
        }
        else if ( cmdLine == 5 )
        {
          toolkitPageView.SelectedPage = pageMaintainTables;
        }
      }
      return new Ok();
    }

    /// <summary>
    /// Binds the progress bar's value, visibility and text to the view model. It also enables the
    /// page view only while the server panel reports the server as running.
    /// </summary>
    public void SetDataBindings()
    {
      BindingService.Set<int>( ToolkitProgressBar,"Value1",SourceVm,() => SourceVm.ProgressBarValue,DataSourceUpdateMode.OnPropertyChanged,true );
      BindingService.Set<bool>( ToolkitProgressBar,"Visible",SourceVm,() => SourceVm.ProgressBarIsVisible,DataSourceUpdateMode.OnPropertyChanged,true );
      BindingService.Set<string>( ToolkitProgressBar,"Text",SourceVm,() => SourceVm.ProgressBarText,DataSourceUpdateMode.OnPropertyChanged,true );
      BindingService.Set<bool>( toolkitPageView,"Enabled",ucServerNotRunning,() => ucServerNotRunning.IsServerRunning,DataSourceUpdateMode.OnPropertyChanged,true );
    }

    public void SetCommandBindings()
    {
      // Each page selection is passed to the view model so it can react to the newly shown tool.
      toolkitPageView.SelectedPageChanged += ( e,p ) =>
      {
        SourceVm.OnSelectedPageChange( toolkitPageView.SelectedPage );
      };
    }

    private void ProcessUserControlActivated( ToolkitUserControlActivatedMessage msg )
    {
      // Only want to define a runbutton for the current visible tabpage. All others need to be undefined.
      // Without doing this, then clicking on any Enter Key aliases or input control's "Run" button, the last "Run" button that was specified onthe form will take effect.
      AcceptButton = null;
      // signal from main tabpages that they are activated.
      if ( msg.ActivatedUserControl == null )
      {
        return;
      }

      // The activated control's run button becomes the Enter-key target, and its view model
      // becomes the active tool.
      AcceptButton = msg.ActivatedUserControl.RunButton;
      SourceVm.SetActiveToolViewModel( msg.ActivatedUserControl.GetToolViewModel() );
    }

    private void ProcessToolkitRefreshProfiles( ToolkitRefreshProfiles msg )
    {
      SourceVm.RefreshProfiles();
    }

    private void SetupButtons()
    {
      // Pressing Escape clicks the exit button, which leaves through OnApplicationExit.
      CancelButton = btnExitApp;
      btnExitApp.Click += OnApplicationExit;
    }

    protected override void Dispose( bool disposing )
    {
      if ( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Explicit interface members forward to the Form's own Close and FindForm.
    /// </summary>
    void IMtView.Close()
    {
      Close();
    }
    Form IMtViewModelParent.FindForm()
    {
      return FindForm();
    }

  }
} //ns
