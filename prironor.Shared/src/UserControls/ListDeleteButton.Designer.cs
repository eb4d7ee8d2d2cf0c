namespace prironor.Shared.UserControls
{
    partial class ListDeleteButton
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.Image = global::prironor.Shared.Properties.Resources.UnderConstruction_24x24;
            this.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.Size = new System.Drawing.Size(29, 29);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
