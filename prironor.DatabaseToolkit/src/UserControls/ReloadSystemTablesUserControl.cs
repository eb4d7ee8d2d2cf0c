/*
 * A Windows Forms panel for reloading system tables. The user picks a database profile and chooses
 * whether to include routines, then starts the reload through a ReloadSystemTablesViewModel. The
 * view model is created once, in InitializeStart, and kept in SourceVm; later activations reset it
 * instead of rebuilding it. Two-way bindings tie the controls to the view model's state, and the
 * Run button's click handler forwards to RunTool. A validation rule requires a profile selection
 * only while the panel is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.DatabaseToolkit.ViewModels;
using System.ComponentModel.Composition;
using prironor.Enum;

namespace prironor.DatabaseToolkit.UserControls
{
  /// <summary>
  /// Exported through MEF so a composition container can create and supply this control.
  /// </summary>
  [Export]
  public class ReloadSystemTablesUserControl : ToolkitUserControlBase
  {
    public ReloadSystemTablesUserControl() : base(ToolkitToolType.ReloadSystemTables)
    {
      InitializeComponent();
      SetTransparentBackground();

      // Starts disabled; once bindings are set, IsRunToolAllowed on the view model drives Enabled.
      btnRun.Enabled = false;
    }

    /// <summary>
    /// Set only after the view model initializes without error; it switches InitializeStart between
    /// first-time setup and reset.
    /// </summary>
    private bool IsInitComplete { get; set; }

    /// <summary>
    /// First call builds and initializes the view model and keeps RunButton; later calls only reset
    /// the existing tool, so bindings and state persist across activations.
    /// </summary>
    protected override IResult InitializeStart(object[] args)
    {
      if (!this.IsInitComplete)
      {
        // The view model receives the base-provided service package and login data.
        this.SourceVm = new ReloadSystemTablesViewModel(this.VmSvcPkg, this.LoginData);

        var result = this.SourceVm.Initialize(this);
        // Returning before IsInitComplete is set means a failed initialization is retried on the
        // next call.
        if (result.IsError) { return result; }

        // Handed to the base's RunButton only after a successful view model initialization.
        this.RunButton = this.btnRun;

        this.IsInitComplete = true;
      }
      else
      {
        this.SourceVm.ResetTool();
      }

      return new Ok();
    }

    /// <summary>
    /// Returns the same instance across activations, because InitializeStart creates the view model
    /// only once.
    /// </summary>
    public override IToolkitViewModel GetToolViewModel()
    {
      return this.SourceVm;
    }

    protected override IResult InitializeDataBindings()
    {
      // Fails with an error rather than binding when SourceVm is not a
      // ReloadSystemTablesViewModel.
      var vm = this.SourceVm as ReloadSystemTablesViewModel;
      if (vm == null) { return new AppError("Invalid viewmodel."); }


      // The toggle's data source is the ReloadSettings object rather than vm itself, and edits are
      // written back as soon as Value changes.
      BindingService.Set(this.tgIncludeRoutines, "Value", vm.ReloadSettings, () => vm.ReloadSettings.IncludeRoutines, DataSourceUpdateMode.OnPropertyChanged, true);

      BindingService.Set(this.ddDatabaseProfile, "DataSource", vm, () => vm.DatabaseProfileList, DataSourceUpdateMode.OnPropertyChanged, true);
      // DisplayMember is set after DataSource is bound so the list shows each profile's
      // ProfileName.
      this.ddDatabaseProfile.DisplayMember = "ProfileName";
      // With OnPropertyChanged, each change of selection is pushed to SelectedDatabaseProfile
      // immediately, not on validation.
      BindingService.Set(this.ddDatabaseProfile, "SelectedValue", vm, () => vm.SelectedDatabaseProfile, DataSourceUpdateMode.OnPropertyChanged, true);
      this.ddDatabaseProfile.NullText = "Choose...";

      // One-way binding: IsRunToolAllowed sets Enabled, and nothing flows back from the button.
      BindingService.SetOneWay(this.btnRun, "Enabled", vm, () => vm.IsRunToolAllowed);

      // The message label and result image bind to the same IsResultsVisible flag, so they always
      // show and hide together.
      BindingService.Set(this.lblResultMessage, "Visible", this.SourceVm, () => this.SourceVm.IsResultsVisible, DataSourceUpdateMode.OnPropertyChanged, true);
      BindingService.Set(this.pbResultImage, "Visible", this.SourceVm, () => this.SourceVm.IsResultsVisible, DataSourceUpdateMode.OnPropertyChanged, true);
      BindingService.Set(this.lblResultMessage, "Text", this.SourceVm, () => this.SourceVm.ResultMessage, DataSourceUpdateMode.OnPropertyChanged, true);
      BindingService.Set(this.pbResultImage, "Image", this.SourceVm, () => this.SourceVm.ResultImage, DataSourceUpdateMode.OnPropertyChanged, true);

      //Execute
      this.btnRun.Click += (e, p) =>
      {
        // Reads SourceVm when the click happens, not when the handler is attached.
        this.SourceVm.RunTool();
      };

      return new Ok();
    }

    protected override IResult InitializeValidation(ref List<ValidationRule> rules)
    {
      // Targets the profile dropdown, so its error message attaches to that control.
      var vr1 = new ValidationRule
      {
        TargetControl = this.ddDatabaseProfile,
        ErrorMessage = "Please select a value.",
        ValidationTest = () =>
        {
          // The rule passes whenever the tool is inactive, so a hidden panel with no selection
          // never fails validation.
          if (this.IsActive)
          {
            // Also true right after InitializeEnd, which clears the selection with index -1.
            if (this.ddDatabaseProfile.SelectedItem == null)
            {
              return false;
            }
          }

          return true;
        }
      };
      rules.Add(vr1);

      return new Ok();
    }

    protected override IResult InitializeEnd()
    {
      // Clears the selection at the end of initialization so the dropdown shows "Choose..." until
      // the user picks a profile.
      this.ddDatabaseProfile.SelectedIndex = -1;

      return new Ok();
    }

    protected override void Dispose(bool disposing)
    {
      // The designer container owns toolTip1, so disposing it here also releases the tooltip.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer

    /// <summary>
    /// Container created in InitializeComponent; Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Shared.CustomControls.MtButton btnRun;
    private ToolTip toolTip1;
    private Shared.CustomControls.MtLabel lblDatabaseName;
    private Shared.CustomControls.MtComboBox ddDatabaseProfile;
    /// <summary>
    /// Displays the result image bound to ResultImage; its starting image comes from the resource
    /// file.
    /// </summary>
    private Shared.CustomControls.MtImageButton pbResultImage;
    private Shared.CustomControls.MtLabelTitle lblTitle;
    private Shared.CustomControls.MtLabelTitle lblResultMessage;
    private Shared.CustomControls.MtLabelTitle lblInfo;
    /// <summary>
    /// Two-way bound to IncludeRoutines; it shows YES/NO and is switched by dragging.
    /// </summary>
    private Shared.CustomControls.MtToggle tgIncludeRoutines;
    private Shared.CustomControls.MtLabel mtLabel1;
    private Shared.CustomControls.MtLabel mtLabel2;

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReloadSystemTablesUserControl));
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.btnRun = new Shared.CustomControls.MtButton();
      this.lblDatabaseName = new Shared.CustomControls.MtLabel();
      this.ddDatabaseProfile = new Shared.CustomControls.MtComboBox();
      this.pbResultImage = new Shared.CustomControls.MtImageButton();
      this.lblTitle = new Shared.CustomControls.MtLabelTitle();
      this.lblResultMessage = new Shared.CustomControls.MtLabelTitle();
      this.lblInfo = new Shared.CustomControls.MtLabelTitle();
      this.tgIncludeRoutines = new Shared.CustomControls.MtToggle();
      this.mtLabel1 = new Shared.CustomControls.MtLabel();
      this.mtLabel2 = new Shared.CustomControls.MtLabel();
      ((System.ComponentModel.ISupportInitialize)(this.btnRun)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tgIncludeRoutines)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).BeginInit();
      this.SuspendLayout();
      // 
      // btnRun
      // 
      this.btnRun.CausesValidation = false;
      this.btnRun.Disabled = false;
      this.btnRun.Hidden = false;
      this.btnRun.Location = new System.Drawing.Point(122, 181);
      this.btnRun.Name = "btnRun";
      this.btnRun.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
      this.btnRun.Size = new System.Drawing.Size(110, 24);
      this.btnRun.TabIndex = 2;
      this.btnRun.Text = "Reload Now";
      this.btnRun.ThemeName = "ControlDefault";
      this.btnRun.ToolTipText = "";
      // 
      // lblDatabaseName
      // 
      this.lblDatabaseName.AutoSize = false;
      this.lblDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.lblDatabaseName.ForeColor = System.Drawing.Color.Black;
      this.lblDatabaseName.Location = new System.Drawing.Point(16, 114);
      this.lblDatabaseName.Name = "lblDatabaseName";
      this.lblDatabaseName.Size = new System.Drawing.Size(100, 20);
      this.lblDatabaseName.TabIndex = 21;
      this.lblDatabaseName.Text = "Database Profile";
      this.lblDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.lblDatabaseName.ThemeName = "ControlDefault";
      this.lblDatabaseName.ToolTipText = null;
      // 
      // ddDatabaseProfile
      // 
      this.ddDatabaseProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.ddDatabaseProfile.AutoSize = false;
      this.ddDatabaseProfile.CausesValidation = false;
      this.ddDatabaseProfile.DefaultItemsCountInDropDown = 20;
      this.ddDatabaseProfile.Disabled = false;
      this.ddDatabaseProfile.DropDownAnimationEnabled = true;
      this.ddDatabaseProfile.Location = new System.Drawing.Point(122, 114);
      this.ddDatabaseProfile.MaxDropDownItems = 20;
      this.ddDatabaseProfile.Name = "ddDatabaseProfile";
      this.ddDatabaseProfile.Size = new System.Drawing.Size(215, 20);
      this.ddDatabaseProfile.TabIndex = 0;
      this.ddDatabaseProfile.ThemeName = "ControlDefault";
      this.ddDatabaseProfile.ToolTipText = null;
      // 
      // pbResultImage
      // 
      this.pbResultImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.pbResultImage.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pbResultImage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
      this.pbResultImage.Image = ((System.Drawing.Image)(resources.GetObject("pbResultImage.Image")));
      this.pbResultImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.pbResultImage.Location = new System.Drawing.Point(9, 345);
      this.pbResultImage.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
      this.pbResultImage.Name = "pbResultImage";
      this.pbResultImage.RootElement.EnableBorderHighlight = false;
      this.pbResultImage.RootElement.EnableFocusBorder = false;
      this.pbResultImage.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
      this.pbResultImage.Size = new System.Drawing.Size(29, 29);
      this.pbResultImage.TabIndex = 30;
      this.pbResultImage.ThemeName = "ControlDefault";
      this.pbResultImage.ToolTipText = "";
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = false;
      this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
      this.lblTitle.ForeColor = System.Drawing.Color.Black;
      this.lblTitle.Location = new System.Drawing.Point(9, 3);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(223, 25);
      this.lblTitle.TabIndex = 29;
      this.lblTitle.Text = "Reload System Tables";
      this.lblTitle.ThemeName = "ControlDefault";
      this.lblTitle.ToolTipText = null;
      // 
      // lblResultMessage
      // 
      this.lblResultMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblResultMessage.AutoSize = false;
      this.lblResultMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.lblResultMessage.ForeColor = System.Drawing.Color.Navy;
      this.lblResultMessage.Location = new System.Drawing.Point(46, 342);
      this.lblResultMessage.Name = "lblResultMessage";
      this.lblResultMessage.Size = new System.Drawing.Size(579, 35);
      this.lblResultMessage.TabIndex = 28;
      this.lblResultMessage.Text = "Result Message...";
      this.lblResultMessage.ThemeName = "ControlDefault";
      this.lblResultMessage.ToolTipText = null;
      // 
      // lblInfo
      // 
      this.lblInfo.AutoSize = false;
      this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.lblInfo.ForeColor = System.Drawing.Color.Black;
      this.lblInfo.Location = new System.Drawing.Point(9, 34);
      this.lblInfo.Name = "lblInfo";
      this.lblInfo.Size = new System.Drawing.Size(609, 74);
      this.lblInfo.TabIndex = 31;
      this.lblInfo.Text = resources.GetString("lblInfo.Text");
      this.lblInfo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
      this.lblInfo.ThemeName = "ControlDefault";
      this.lblInfo.ToolTipText = null;
      // 
      // tgIncludeRoutines
      // 
      this.tgIncludeRoutines.AllowAnimation = false;
      this.tgIncludeRoutines.Disabled = false;
      this.tgIncludeRoutines.Location = new System.Drawing.Point(122, 140);
      this.tgIncludeRoutines.Name = "tgIncludeRoutines";
      this.tgIncludeRoutines.OffText = "NO";
      this.tgIncludeRoutines.OnText = "YES";
      this.tgIncludeRoutines.Size = new System.Drawing.Size(50, 20);
      this.tgIncludeRoutines.SwitchElasticity = 0.2D;
      this.tgIncludeRoutines.TabIndex = 1;
      this.tgIncludeRoutines.ThemeName = "ControlDefault";
      this.tgIncludeRoutines.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
      this.tgIncludeRoutines.ToolTipText = null;
      // 
      // mtLabel1
      // 
      this.mtLabel1.AutoSize = false;
      this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.mtLabel1.ForeColor = System.Drawing.Color.Black;
      this.mtLabel1.Location = new System.Drawing.Point(16, 140);
      this.mtLabel1.Name = "mtLabel1";
      this.mtLabel1.Size = new System.Drawing.Size(100, 20);
      this.mtLabel1.TabIndex = 33;
      this.mtLabel1.Text = "Include Routines";
      this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.mtLabel1.ThemeName = "ControlDefault";
      this.mtLabel1.ToolTipText = null;
      // 
      // mtLabel2
      // 
      this.mtLabel2.AutoSize = false;
      this.mtLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.mtLabel2.ForeColor = System.Drawing.Color.Black;
      this.mtLabel2.Location = new System.Drawing.Point(178, 140);
      this.mtLabel2.Name = "mtLabel2";
      this.mtLabel2.Size = new System.Drawing.Size(100, 20);
      this.mtLabel2.TabIndex = 34;
      this.mtLabel2.Text = "(may be slower)";
      this.mtLabel2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.mtLabel2.ThemeName = "ControlDefault";
      this.mtLabel2.ToolTipText = null;
      // 
      // ReloadSystemTablesUserControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CausesValidation = false;
      this.Controls.Add(this.mtLabel2);
      this.Controls.Add(this.mtLabel1);
      this.Controls.Add(this.tgIncludeRoutines);
      this.Controls.Add(this.lblInfo);
      this.Controls.Add(this.pbResultImage);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.lblResultMessage);
      this.Controls.Add(this.lblDatabaseName);
      this.Controls.Add(this.ddDatabaseProfile);
      this.Controls.Add(this.btnRun);
      this.Name = "ReloadSystemTablesUserControl";
      this.Size = new System.Drawing.Size(635, 380);
      ((System.ComponentModel.ISupportInitialize)(this.btnRun)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblDatabaseName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ddDatabaseProfile)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbResultImage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblResultMessage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tgIncludeRoutines)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mtLabel2)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
