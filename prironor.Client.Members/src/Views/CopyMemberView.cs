/*
 * Dialog form for copying a member, exported by contract name with a new instance created for each
 * request. The constructor builds the designer layout and applies fixed-dialog settings.
 * InitializeForm then checks the view data type and switches the dialog to popup OK/Cancel mode.
 * It hands the view data and the main button bar to the embedded copy-member control, and titles
 * the window with the name being copied.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Client.Members.UserControls;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;


namespace prironor.Client.Members.Views
{
  [Export("CopyMemberView", typeof(Form))]
  [PartCreationPolicy(CreationPolicy.NonShared)]
  public class CopyMemberView : ViewDialogBase
  {
    public CopyMemberView()
    {
      this.InitializeComponent();

      ControlModService.SetFixedDialogView(this);
    }

    protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
    {
      // A wrong view data type is reported as an invalid-argument result instead of being thrown.
      if (!(viewDataParm is ViewDataTDto<CopyMemberDto> viewData) )
      {
        return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
      }

      this.SetOkCancelMode(OkCancelMode.PopupDialog);

      // Initialize Copy Member user control
      var rslt = this.ucCopyMember.Initialize(viewData, MainButtonBar);
      // On failure the control is not made primary, the title stays unchanged and no load event is
      // logged.
      if (rslt.IsError)
      {
        return rslt;
      }

      this.SetPrimaryUserControl(this.ucCopyMember);
      this.Text = $"Copying {viewData.Value.NameBeingCopied}";

      this.LogOpenCloseEvent(EventLogArea.Load, this.Text);

      return rslt;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.ucCopyMember = new UserControls.CopyMemberUserControl();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // MainButtonBar
      // 
      this.MainButtonBar.Location = new System.Drawing.Point(254, 181);
      // 
      // ucCopyMember
      // 
      this.ucCopyMember.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ucCopyMember.Location = new System.Drawing.Point(1, 5);
      this.ucCopyMember.Name = "ucCopyMember";
      this.ucCopyMember.Size = new System.Drawing.Size(484, 154);
      this.ucCopyMember.TabIndex = 1;
      // 
      // CopyMemberView
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(497, 219);
      this.Controls.Add(this.ucCopyMember);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "CopyMemberView";
      this.Text = "CopyMemberView";
      this.Controls.SetChildIndex(this.MainButtonBar, 0);
      this.Controls.SetChildIndex(this.ucCopyMember, 0);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private CopyMemberUserControl ucCopyMember;
  }
}
