namespace prironor.Client.Common.UserControls.Frame
{
   partial class SecurityGroupParentUserControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.rmbMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
         this.ButtonPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
         this.SuspendLayout();
         // 
         // pbListSettings
         // 
         this.pbListSettings.RootElement.EnableBorderHighlight = false;
         this.pbListSettings.RootElement.EnableFocusBorder = false;
         // 
         // UsersParentUserControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Name = "UsersParentUserControl";
         this.ButtonPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private Telerik.WinControls.UI.RadContextMenu rmbMenu;
   }
}
