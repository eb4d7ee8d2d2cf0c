namespace prironor.Client.Common.UserControls.StoredComments
{
    partial class StoredCommentsParentUserControl
    {
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
