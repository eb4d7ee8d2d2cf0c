using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using prironor.Client.Common.UserControls.StoredComments;
using prironor.Shared.Base;

namespace prironor.Client.Common.Views.StoredComments
{
    partial class LoadStoredCommentView
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private IContainer components = null;


        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ucLoadStoredComment = new LoadStoredCommentUserControl();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // MainButtonBar
            // 
            MainButtonBar.Location = new System.Drawing.Point(181, 270);
            // 
            // ucLoadStoredComment
            // 
            ucLoadStoredComment.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left |  AnchorStyles.Right;
            ucLoadStoredComment.Location = new System.Drawing.Point(7, 7);
            ucLoadStoredComment.Name = "ucLoadStoredComment";
            ucLoadStoredComment.Size = new System.Drawing.Size(409, 250);
            ucLoadStoredComment.TabIndex = 2;
            // 
            // LoadStoredCommentView
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(423, 308);
            Controls.Add(ucLoadStoredComment);
            MinimumSize = new System.Drawing.Size(294, 218);
            Name = "LoadStoredCommentView";
            Text = "StoredCommentsPopList";
            Controls.SetChildIndex(MainButtonBar, 0);
            Controls.SetChildIndex(ucLoadStoredComment, 0);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private LoadStoredCommentUserControl ucLoadStoredComment;
    }
}
