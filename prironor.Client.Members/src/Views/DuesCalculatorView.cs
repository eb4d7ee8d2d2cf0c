/*
 * Fixed-size dues calculator window, exported by contract name with a new instance for each
 * request. InitializeForm requires view data carrying a DuesCalculatorDto and passes only its
 * value to the docked calculator control. It then takes that control's accept and cancel buttons,
 * so the form's Enter and Escape keys act on them.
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
  [Export("DuesCalculatorView", typeof(Form))]
  [PartCreationPolicy(CreationPolicy.NonShared)]
  public class DuesCalculatorView : ViewBase
  {
    public DuesCalculatorView()
    {
      this.InitializeComponent();

      ControlModService.SetFixedDialogView(this);
    }

    protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
    {
      if (!(viewDataParm is ViewDataTDto<DuesCalculatorDto> viewData) )
      {
        return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
      }

      // Initialize DuesCalculator user control
      var rslt = this.ucDuesCalculator.Initialize(viewData.Value);
      // An error from the control is returned before the buttons, title or load log are set.
      if (rslt.IsError)
      {
        return rslt;
      }

      this.AcceptButton = this.ucDuesCalculator.GetAcceptButton();
      this.CancelButton = this.ucDuesCalculator.GetCancelButton();
      // The designer leaves the title empty, so it is set here.
      this.Text = "Dues Calculator";

      this.LogOpenCloseEvent(EventLogArea.Load, this.Text);

      // On success the control's own result is passed on unchanged.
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
      this.ucDuesCalculator = new UserControls.DuesCalculatorUserControl();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // ucDuesCalculator
      // 
      this.ucDuesCalculator.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucDuesCalculator.Location = new System.Drawing.Point(0, 0);
      this.ucDuesCalculator.Name = "ucDuesCalculator";
      this.ucDuesCalculator.Size = new System.Drawing.Size(456, 424);
      this.ucDuesCalculator.TabIndex = 1;
      // 
      // DuesCalculatorView
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(456, 424);
      this.Controls.Add(this.ucDuesCalculator);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "DuesCalculatorView";
      this.Text = "";
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private DuesCalculatorUserControl ucDuesCalculator;
  }
}
