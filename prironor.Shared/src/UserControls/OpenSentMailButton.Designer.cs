using System.ComponentModel;
using System.Drawing;

namespace prironor.Shared.UserControls
{
    partial class OpenSentMailButton
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // OpenSentMailButton
            // 
            Image = Properties.Resources.UnderConstruction_20x20;
            Size = new Size(22, 22);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
