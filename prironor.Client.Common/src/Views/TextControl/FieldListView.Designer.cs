using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.TextControl;
using prironor.Enum;
using prironor.Shared.CustomControls;
using prironor.Shared.Base;

namespace prironor.Client.Common.Views.TextControl
{
    partial class FieldListView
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
            btnClose = new MtButton();
            lblHowTo = new MtLabelTitle();
            ucFieldList = new FieldListUserControl();
            ((ISupportInitialize)btnClose).BeginInit();
            ((ISupportInitialize)lblHowTo).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.Anchor =  AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.CausesValidation = false;
            btnClose.Disabled = false;
            btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnClose.Hidden = false;
            btnClose.Location = new System.Drawing.Point(60, 382);
            btnClose.Name = "btnClose";
            btnClose.SecurityKeyword = SecurityKey.NONE;
            btnClose.Size = new System.Drawing.Size(110, 24);
            btnClose.TabIndex = 1;
            btnClose.Text = "Done";
            btnClose.ThemeName = "ControlDefault";
            btnClose.ToolTipText = "";
            // 
            // lblHowTo
            // 
            lblHowTo.AutoSize = false;
            lblHowTo.BackColor = System.Drawing.Color.Transparent;
            lblHowTo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            lblHowTo.Location = new System.Drawing.Point(8, 9);
            lblHowTo.Name = "lblHowTo";
            lblHowTo.Size = new System.Drawing.Size(217, 35);
            lblHowTo.TabIndex = 3;
            lblHowTo.Text = "Click any field to insert it into the text at the cursor position.";
            lblHowTo.ThemeName = "ControlDefault";
            lblHowTo.ToolTipText = null;
            // 
            // ucFieldList
            // 
            ucFieldList.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ucFieldList.Location = new System.Drawing.Point(7, 50);
            ucFieldList.Name = "ucFieldList";
            ucFieldList.Size = new System.Drawing.Size(219, 324);
            ucFieldList.TabIndex = 2;
            // 
            // FieldListView
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(232, 409);
            ControlBox = false;
            Controls.Add(lblHowTo);
            Controls.Add(ucFieldList);
            Controls.Add(btnClose);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(240, 322);
            Name = "FieldListView";
            StartPosition = FormStartPosition.Manual;
            Text = "Field List";
            TopMost = true;
            ((ISupportInitialize)btnClose).EndInit();
            ((ISupportInitialize)lblHowTo).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private MtButton btnClose;
        private MtLabelTitle lblHowTo;
        private FieldListUserControl ucFieldList;
    }
}
