/*
 * Shows a popup dialog for choosing a script. It is exported for composition as a non-shared Form,
 * so each request gets a new instance. On initialization it requires a view-data package carrying
 * a ToolkitScriptDto and passes the button bar and that DTO to its embedded control. Only after
 * that succeeds does it make the control primary and set popup OK/Cancel mode.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Services;
using prironor.Shared.Base;
using prironor.Shared.Extensions;
using prironor.Shared.Results;
using prironor.DataAccess.DataCommands;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.DatabaseToolkit.UserControls;

namespace prironor.DatabaseToolkit.Views
{
  [Export("RunScriptView", typeof(Form))]
  [PartCreationPolicy( System.ComponentModel.Composition.CreationPolicy.NonShared )]

  public class RunScriptView:ViewDialogBase {
    private ToolkitScriptDto _scriptDto = null;
    private System.ComponentModel.IContainer components;
    private RunScriptUserControl ucInput;

    public RunScriptView()
    {
      InitializeComponent();
      ControlModService.SetFixedDialogView( this );
    }

    protected override IResult InitializeForm( object sender,EventArgs eventArgs,ViewDataDto viewDataParm )
    {
      // Any other view-data type returns an invalid-argument error without touching the embedded
      // control.
      if ( !(viewDataParm is ViewDataTDto<ToolkitScriptDto> pkg) )
      {
        return new AppErrorInvalidArg( GetType().Name,"Invalid parameter." );
      }
      _scriptDto = pkg.Value;
      Text = "Choose Script";
      var result = ucInput.Initialize( new object[] { MainButtonBar,_scriptDto } );
      // An error from the control is returned before the control is made primary or the open event
      // is logged.
      if(result.IsError) { return result; }
 
      SetPrimaryUserControl( ucInput );
      SetOkCancelMode( OkCancelMode.PopupDialog );
      LogOpenCloseEvent( EventLogArea.Form,Text );
      return new Ok();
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
    /// Setting each child to index 0 in turn leaves ucInput first in z-order, with the button bar
    /// behind it.
    /// </summary>
    private void InitializeComponent()
    {
      ucInput = new RunScriptUserControl();
      ((System.ComponentModel.ISupportInitialize)this).BeginInit();
      SuspendLayout();
      // 
      // MainButtonBar
      // 
      MainButtonBar.Location = new System.Drawing.Point( 170,76 );
      // 
      // ucInput
      // 
      ucInput.Location = new System.Drawing.Point( 0,7 );
      ucInput.Name = "ucInput";
      ucInput.Size = new System.Drawing.Size( 411,53 );
      ucInput.TabIndex = 1;
      // 
      // RunScriptView
      // 
      AutoScaleMode = AutoScaleMode.None;
      ClientSize = new System.Drawing.Size( 412,114 );
      Controls.Add( ucInput );
      FormBorderStyle = FormBorderStyle.FixedDialog;
      Name = "RunScriptView";
      Text = "";
      Controls.SetChildIndex( MainButtonBar,0 );
      Controls.SetChildIndex( ucInput,0 );
      ((System.ComponentModel.ISupportInitialize)this).EndInit();
      ResumeLayout( false );
    }
  }



}
