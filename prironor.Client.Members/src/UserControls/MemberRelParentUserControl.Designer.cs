namespace prironor.Client.Members.UserControls
{
  partial class MemberRelParentUserControl
  {
    private global::System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new global::System.ComponentModel.Container();
      this.rmbMenu = new global::Telerik.WinControls.UI.RadContextMenu(this.components);
      this.ButtonPanel.SuspendLayout();
      ((global::System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
      this.SuspendLayout();
      // 
      // pbListSettings
      // 
      this.pbListSettings.RootElement.EnableBorderHighlight = false;
      this.pbListSettings.RootElement.EnableFocusBorder = false;
      // 
      // MemberRelParentUserControl
      // 
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
      this.Name = "MemberRelParentUserControl";
      this.ButtonPanel.ResumeLayout(false);
      ((global::System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
      this.ResumeLayout(false);

    }

    private global::Telerik.WinControls.UI.RadContextMenu rmbMenu;

    #endregion
  }
}
