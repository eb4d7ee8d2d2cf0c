/*
 * Shows a bold title over a read-only, multiline message, with Previous and Next buttons and a
 * "Don't Show These" checkbox. Those three are public fields, so the hosting code can wire their
 * events and read the checkbox. SetText replaces the title and message at runtime.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;

namespace prironor.Shared.UserControls
{
    public class CalloutUserControl : MtUserControlBase
    {
        private IContainer components;
        public MtButton btnPrevious;
        public MtButton btnNext;
        private TableLayoutPanel tableLayoutPanel1;
        private MtLabelTitle lblTitle;
        public MtCheckbox cbxNoShow;
        private MtTextBoxControl tbMessage;

        public CalloutUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        public void SetText(string title, string text)
        {
            // Dynamically change text 
            lblTitle.Text = title;
            tbMessage.Text = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each child is put in begin-init and layout is suspended before its properties are set,
        /// then all are resumed together, so the docked two-column table lays out once with its
        /// final settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPrevious = new MtButton();
            this.btnNext = new MtButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cbxNoShow = new MtCheckbox();
            this.lblTitle = new MtLabelTitle();
            this.tbMessage = new MtTextBoxControl();
            ((ISupportInitialize)(this.btnPrevious)).BeginInit();
            ((ISupportInitialize)(this.btnNext)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.cbxNoShow)).BeginInit();
            ((ISupportInitialize)(this.lblTitle)).BeginInit();
            ((ISupportInitialize)(this.tbMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnPrevious.CausesValidation = false;
            this.btnPrevious.Disabled = false;
            this.btnPrevious.Font = new Font("Segoe UI", 8.25F);
            this.btnPrevious.Hidden = false;
            this.btnPrevious.Location = new Point(3, 147);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.SecurityKeyword = SecurityKey.None;
            this.btnPrevious.Size = new Size(69, 24);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.ThemeName = "ControlDefault";
            this.btnPrevious.ToolTipText = "";
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnNext.CausesValidation = false;
            this.btnNext.Disabled = false;
            this.btnNext.Font = new Font("Segoe UI", 8.25F);
            this.btnNext.Hidden = false;
            this.btnNext.Location = new Point(227, 147);
            this.btnNext.Name = "btnNext";
            this.btnNext.SecurityKeyword = SecurityKey.None;
            this.btnNext.Size = new Size(69, 24);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.ThemeName = "ControlDefault";
            this.btnNext.ToolTipText = "";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 149F));
            this.tableLayoutPanel1.Controls.Add(this.cbxNoShow, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnNext, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnPrevious, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbMessage, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25.19084F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 74.80916F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new Size(299, 200);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // cbxNoShow
            // 
            this.cbxNoShow.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cbxNoShow.AutoSize = false;
            this.cbxNoShow.CheckAlignment = ContentAlignment.MiddleRight;
            this.tableLayoutPanel1.SetColumnSpan(this.cbxNoShow, 2);
            this.cbxNoShow.Font = new Font("Segoe UI", 8.25F);
            this.cbxNoShow.Location = new Point(123, 182);
            this.cbxNoShow.Name = "cbxNoShow";
            this.cbxNoShow.Size = new Size(173, 15);
            this.cbxNoShow.TabIndex = 6;
            this.cbxNoShow.Text = "Don't Show These";
            this.cbxNoShow.TextAlignment = ContentAlignment.MiddleRight;
            this.cbxNoShow.ThemeName = "ControlDefault";
            this.cbxNoShow.ToolTipText = null;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.tableLayoutPanel1.SetColumnSpan(this.lblTitle, 2);
            this.lblTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(229, 19);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlignment = ContentAlignment.TopLeft;
            this.lblTitle.ThemeName = "ControlDefault";
            this.lblTitle.ToolTipText = null;
            // 
            // tbMessage
            // 
            this.tbMessage.AcceptsReturn = true;
            this.tbMessage.AcceptsTab = true;
            this.tbMessage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tbMessage.BackColor = Color.AliceBlue;
            this.tableLayoutPanel1.SetColumnSpan(this.tbMessage, 2);
            this.tbMessage.Disabled = false;
            this.tbMessage.Font = new Font("Segoe UI", 8.25F);
            this.tbMessage.IsReadOnly = true;
            this.tbMessage.IsReadOnlyMt = false;
            this.tbMessage.Location = new Point(3, 38);
            this.tbMessage.MaxLength = 100;
            this.tbMessage.Multiline = true;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.ShowNullText = true;
            this.tbMessage.Size = new Size(293, 100);
            this.tbMessage.TabIndex = 7;
            this.tbMessage.Text = "Description";
            this.tbMessage.ToolTipText = null;
            // 
            // CalloutUserControl
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CalloutUserControl";
            this.Size = new Size(299, 200);
            ((ISupportInitialize)(this.btnPrevious)).EndInit();
            ((ISupportInitialize)(this.btnNext)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.cbxNoShow)).EndInit();
            ((ISupportInitialize)(this.lblTitle)).EndInit();
            ((ISupportInitialize)(this.tbMessage)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
