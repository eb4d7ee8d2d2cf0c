using prironor.Shared.CustomControls;
using System;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Email
{
    public partial class SentMailChildUserControl
    {
        #region Locals

        System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private MtLabel dtDateSent;
        private MtTextBoxControl tbDateSent;
        private MtTextBoxControl tbTimeSent;
        private MtLabel lblSentBy;
        private MtLabel lblSubjectg;
        private MtTextBoxControl tbSentBy;
        private MtTextBoxControl tbSubject;
        private MtLabel lblProfileName;
        private MtLabel lblPriority;
        private MtTextBoxControl tbProfileName;
        private MtTextBoxControl tbPriority;
        private MtGrid gvRecipientList;
        private MtGrid gvAttachments;
        private MtLabelTitle lblRecipients;
        private MtTextBoxControl tbMessage;
        private MtButton btnLoadMessage;

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dtDateSent = new prironor.Shared.CustomControls.MtLabel();
            this.tbDateSent = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbTimeSent = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblSentBy = new prironor.Shared.CustomControls.MtLabel();
            this.lblSubjectg = new prironor.Shared.CustomControls.MtLabel();
            this.tbSentBy = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbSubject = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblProfileName = new prironor.Shared.CustomControls.MtLabel();
            this.lblPriority = new prironor.Shared.CustomControls.MtLabel();
            this.tbProfileName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tbPriority = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.gvRecipientList = new prironor.Shared.CustomControls.MtGrid();
            this.gvAttachments = new prironor.Shared.CustomControls.MtGrid();
            this.lblRecipients = new prironor.Shared.CustomControls.MtLabelTitle();
            this.tbMessage = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.btnLoadMessage = new prironor.Shared.CustomControls.MtButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateSent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateSent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeSent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSentBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubjectg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSentBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProfileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProfileName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecipientList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecipientList.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttachments.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecipients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessage)).BeginInit();
            this.tbMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // dtDateSent
            // 
            this.dtDateSent.AutoSize = false;
            this.dtDateSent.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtDateSent.Location = new System.Drawing.Point(5, 3);
            this.dtDateSent.Name = "dtDateSent";
            this.dtDateSent.Size = new System.Drawing.Size(64, 20);
            this.dtDateSent.TabIndex = 0;
            this.dtDateSent.Text = "Date Sent";
            this.dtDateSent.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.dtDateSent.ThemeName = "ControlDefault";
            this.dtDateSent.ToolTipText = null;
            // 
            // tbDateSent
            // 
            this.tbDateSent.BackColor = System.Drawing.SystemColors.Info;
            this.tbDateSent.Disabled = false;
            this.tbDateSent.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbDateSent.IsReadOnly = true;
            this.tbDateSent.IsReadOnlyMt = true;
            this.tbDateSent.Location = new System.Drawing.Point(76, 3);
            this.tbDateSent.MaxLength = 100;
            this.tbDateSent.Name = "tbDateSent";
            this.tbDateSent.ShowNullText = true;
            this.tbDateSent.Size = new System.Drawing.Size(80, 20);
            this.tbDateSent.TabIndex = 1;
            this.tbDateSent.ToolTipText = null;
            // 
            // tbTimeSent
            // 
            this.tbTimeSent.BackColor = System.Drawing.SystemColors.Info;
            this.tbTimeSent.Disabled = false;
            this.tbTimeSent.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbTimeSent.IsReadOnly = true;
            this.tbTimeSent.IsReadOnlyMt = true;
            this.tbTimeSent.Location = new System.Drawing.Point(162, 3);
            this.tbTimeSent.MaxLength = 100;
            this.tbTimeSent.Name = "tbTimeSent";
            this.tbTimeSent.ShowNullText = true;
            this.tbTimeSent.Size = new System.Drawing.Size(80, 20);
            this.tbTimeSent.TabIndex = 2;
            this.tbTimeSent.ToolTipText = null;
            // 
            // lblSentBy
            // 
            this.lblSentBy.AutoSize = false;
            this.lblSentBy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSentBy.Location = new System.Drawing.Point(5, 29);
            this.lblSentBy.Name = "lblSentBy";
            this.lblSentBy.Size = new System.Drawing.Size(64, 20);
            this.lblSentBy.TabIndex = 3;
            this.lblSentBy.Text = "Sent By";
            this.lblSentBy.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSentBy.ThemeName = "ControlDefault";
            this.lblSentBy.ToolTipText = null;
            // 
            // lblSubjectg
            // 
            this.lblSubjectg.AutoSize = false;
            this.lblSubjectg.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSubjectg.Location = new System.Drawing.Point(5, 55);
            this.lblSubjectg.Name = "lblSubjectg";
            this.lblSubjectg.Size = new System.Drawing.Size(64, 20);
            this.lblSubjectg.TabIndex = 1;
            this.lblSubjectg.Text = "Subject";
            this.lblSubjectg.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSubjectg.ThemeName = "ControlDefault";
            this.lblSubjectg.ToolTipText = null;
            // 
            // tbSentBy
            // 
            this.tbSentBy.BackColor = System.Drawing.SystemColors.Info;
            this.tbSentBy.Disabled = false;
            this.tbSentBy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbSentBy.IsReadOnly = true;
            this.tbSentBy.IsReadOnlyMt = true;
            this.tbSentBy.Location = new System.Drawing.Point(76, 29);
            this.tbSentBy.MaxLength = 100;
            this.tbSentBy.Name = "tbSentBy";
            this.tbSentBy.ShowNullText = true;
            this.tbSentBy.Size = new System.Drawing.Size(166, 20);
            this.tbSentBy.TabIndex = 4;
            this.tbSentBy.ToolTipText = null;
            // 
            // tbSubject
            // 
            this.tbSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSubject.BackColor = System.Drawing.SystemColors.Info;
            this.tbSubject.Disabled = false;
            this.tbSubject.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbSubject.IsReadOnly = true;
            this.tbSubject.IsReadOnlyMt = true;
            this.tbSubject.Location = new System.Drawing.Point(76, 55);
            this.tbSubject.MaxLength = 100;
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.ShowNullText = true;
            this.tbSubject.Size = new System.Drawing.Size(430, 20);
            this.tbSubject.TabIndex = 5;
            this.tbSubject.ToolTipText = null;
            // 
            // lblProfileName
            // 
            this.lblProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProfileName.AutoSize = false;
            this.lblProfileName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblProfileName.Location = new System.Drawing.Point(287, 2);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(100, 20);
            this.lblProfileName.TabIndex = 6;
            this.lblProfileName.Text = "Profile Name";
            this.lblProfileName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProfileName.ThemeName = "ControlDefault";
            this.lblProfileName.ToolTipText = null;
            // 
            // lblPriority
            // 
            this.lblPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPriority.AutoSize = false;
            this.lblPriority.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPriority.Location = new System.Drawing.Point(287, 29);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(100, 20);
            this.lblPriority.TabIndex = 7;
            this.lblPriority.Text = "Priority";
            this.lblPriority.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPriority.ThemeName = "ControlDefault";
            this.lblPriority.ToolTipText = null;
            // 
            // tbProfileName
            // 
            this.tbProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProfileName.BackColor = System.Drawing.SystemColors.Info;
            this.tbProfileName.Disabled = false;
            this.tbProfileName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbProfileName.IsReadOnly = true;
            this.tbProfileName.IsReadOnlyMt = true;
            this.tbProfileName.Location = new System.Drawing.Point(393, 3);
            this.tbProfileName.MaxLength = 100;
            this.tbProfileName.Name = "tbProfileName";
            this.tbProfileName.ShowNullText = true;
            this.tbProfileName.Size = new System.Drawing.Size(113, 20);
            this.tbProfileName.TabIndex = 8;
            this.tbProfileName.ToolTipText = null;
            // 
            // tbPriority
            // 
            this.tbPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPriority.BackColor = System.Drawing.SystemColors.Info;
            this.tbPriority.Disabled = false;
            this.tbPriority.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPriority.IsReadOnly = true;
            this.tbPriority.IsReadOnlyMt = true;
            this.tbPriority.Location = new System.Drawing.Point(393, 29);
            this.tbPriority.MaxLength = 100;
            this.tbPriority.Name = "tbPriority";
            this.tbPriority.ShowNullText = true;
            this.tbPriority.Size = new System.Drawing.Size(113, 20);
            this.tbPriority.TabIndex = 9;
            this.tbPriority.ToolTipText = null;
            // 
            // gvRecipientList
            // 
            this.gvRecipientList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvRecipientList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvRecipientList.Location = new System.Drawing.Point(523, 30);
            // 
            // gvRecipientList
            // 
            this.gvRecipientList.MasterTemplate.AllowAddNewRow = false;
            this.gvRecipientList.MasterTemplate.AllowCellContextMenu = false;
            this.gvRecipientList.MasterTemplate.AllowColumnChooser = false;
            this.gvRecipientList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvRecipientList.MasterTemplate.AllowDeleteRow = false;
            this.gvRecipientList.MasterTemplate.AllowDragToGroup = false;
            this.gvRecipientList.MasterTemplate.AllowEditRow = false;
            this.gvRecipientList.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvRecipientList.MasterTemplate.AutoGenerateColumns = false;
            this.gvRecipientList.MasterTemplate.ShowFilteringRow = false;
            this.gvRecipientList.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvRecipientList.Name = "gvRecipientList";
            this.gvRecipientList.ReadOnly = true;
            this.gvRecipientList.ShowGroupPanel = false;
            this.gvRecipientList.Size = new System.Drawing.Size(266, 228);
            this.gvRecipientList.TabIndex = 12;
            this.gvRecipientList.ThemeName = "ControlDefault";
            // 
            // gvAttachments
            // 
            this.gvAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvAttachments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvAttachments.Location = new System.Drawing.Point(5, 181);
            // 
            // gvAttachments
            // 
            this.gvAttachments.MasterTemplate.AllowAddNewRow = false;
            this.gvAttachments.MasterTemplate.AllowCellContextMenu = false;
            this.gvAttachments.MasterTemplate.AllowColumnChooser = false;
            this.gvAttachments.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvAttachments.MasterTemplate.AllowDeleteRow = false;
            this.gvAttachments.MasterTemplate.AllowDragToGroup = false;
            this.gvAttachments.MasterTemplate.AllowEditRow = false;
            this.gvAttachments.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvAttachments.MasterTemplate.AutoGenerateColumns = false;
            this.gvAttachments.MasterTemplate.ShowFilteringRow = false;
            this.gvAttachments.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.gvAttachments.Name = "gvAttachments";
            this.gvAttachments.ReadOnly = true;
            this.gvAttachments.ShowGroupPanel = false;
            this.gvAttachments.Size = new System.Drawing.Size(501, 77);
            this.gvAttachments.TabIndex = 13;
            this.gvAttachments.ThemeName = "ControlDefault";
            // 
            // lblRecipients
            // 
            this.lblRecipients.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecipients.AutoSize = false;
            this.lblRecipients.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecipients.Location = new System.Drawing.Point(523, 5);
            this.lblRecipients.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.lblRecipients.Name = "lblRecipients";
            this.lblRecipients.Size = new System.Drawing.Size(181, 18);
            this.lblRecipients.TabIndex = 15;
            this.lblRecipients.Text = "Recipient List:";
            this.lblRecipients.ThemeName = "ControlDefault";
            this.lblRecipients.ToolTipText = null;
            // 
            // tbMessage
            // 
            this.tbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMessage.BackColor = System.Drawing.SystemColors.Info;
            this.tbMessage.Controls.Add(this.btnLoadMessage);
            this.tbMessage.Disabled = false;
            this.tbMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbMessage.IsReadOnly = true;
            this.tbMessage.IsReadOnlyMt = true;
            this.tbMessage.Location = new System.Drawing.Point(5, 81);
            this.tbMessage.MaxLength = 100;
            this.tbMessage.Multiline = true;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.ShowNullText = true;
            this.tbMessage.Size = new System.Drawing.Size(501, 94);
            this.tbMessage.TabIndex = 16;
            this.tbMessage.ToolTipText = null;
            // 
            // btnLoadMessage
            // 
            this.btnLoadMessage.CausesValidation = false;
            this.btnLoadMessage.Disabled = false;
            this.btnLoadMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnLoadMessage.Hidden = false;
            this.btnLoadMessage.Location = new System.Drawing.Point(4, 4);
            this.btnLoadMessage.Name = "btnLoadMessage";
            this.btnLoadMessage.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnLoadMessage.Size = new System.Drawing.Size(110, 24);
            this.btnLoadMessage.TabIndex = 0;
            this.btnLoadMessage.Text = "Show Message...";
            this.btnLoadMessage.ThemeName = "ControlDefault";
            this.btnLoadMessage.ToolTipText = "";
            // 
            // SentMailChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblRecipients);
            this.Controls.Add(this.gvAttachments);
            this.Controls.Add(this.gvRecipientList);
            this.Controls.Add(this.tbPriority);
            this.Controls.Add(this.tbProfileName);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.lblProfileName);
            this.Controls.Add(this.tbSubject);
            this.Controls.Add(this.tbSentBy);
            this.Controls.Add(this.lblSubjectg);
            this.Controls.Add(this.lblSentBy);
            this.Controls.Add(this.tbTimeSent);
            this.Controls.Add(this.tbDateSent);
            this.Controls.Add(this.dtDateSent);
            this.Controls.Add(this.tbMessage);
            this.MinimumSize = new System.Drawing.Size(793, 261);
            this.Name = "SentMailChildUserControl";
            this.Size = new System.Drawing.Size(793, 261);
            ((System.ComponentModel.ISupportInitialize)(this.dtDateSent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateSent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeSent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSentBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubjectg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSentBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProfileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProfileName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecipientList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecipientList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttachments.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecipients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessage)).EndInit();
            this.tbMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadMessage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
