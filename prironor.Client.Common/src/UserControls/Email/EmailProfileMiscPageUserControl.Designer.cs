namespace prironor.Client.Common.UserControls.Email
{
    partial class EmailProfileMiscPageUserControl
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
            this.lblLogging = new prironor.Shared.CustomControls.MtLabel();
            this.ddLoggingType = new prironor.Shared.CustomControls.MtComboBox();
            this.tbControlAddress = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgIsGlobal = new prironor.Shared.CustomControls.MtToggle();
            this.lblControlAddress = new prironor.Shared.CustomControls.MtLabel();
            this.lblSaveSentMail = new prironor.Shared.CustomControls.MtLabel();
            this.lblIsGlobal = new prironor.Shared.CustomControls.MtLabel();
            this.emMessageLimit = new prironor.Shared.CustomControls.MtMaskedEditBox();
            this.tgIsReadReceipt = new prironor.Shared.CustomControls.MtToggle();
            this.tgIsSaveSentMail = new prironor.Shared.CustomControls.MtToggle();
            this.lblMessageLimit = new prironor.Shared.CustomControls.MtLabel();
            this.lblRequestReadReceipt = new prironor.Shared.CustomControls.MtLabel();
            this.lblPerMinute = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.lblLogging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLoggingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbControlAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblControlAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSaveSentMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIsGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMessageLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsReadReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsSaveSentMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessageLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRequestReadReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPerMinute)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLogging
            // 
            this.lblLogging.AutoSize = false;
            this.lblLogging.Location = new System.Drawing.Point(3, 1);
            this.lblLogging.Name = "lblLogging";
            this.lblLogging.Size = new System.Drawing.Size(94, 20);
            this.lblLogging.TabIndex = 42;
            this.lblLogging.Text = "Logging";
            this.lblLogging.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLogging.ThemeName = "ControlDefault";
            // 
            // ddLoggingType
            // 
            this.ddLoggingType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddLoggingType.AutoSize = false;
            this.ddLoggingType.DefaultItemsCountInDropDown = 20;
            this.ddLoggingType.Location = new System.Drawing.Point(103, 3);
            this.ddLoggingType.MaxDropDownItems = 20;
            this.ddLoggingType.Name = "ddLoggingType";
            this.ddLoggingType.Size = new System.Drawing.Size(168, 20);
            this.ddLoggingType.TabIndex = 0;
            this.ddLoggingType.ThemeName = "ControlDefault";
            // 
            // tbControlAddress
            // 
            this.tbControlAddress.IsReadOnlyMt = false;
            this.tbControlAddress.Location = new System.Drawing.Point(103, 55);
            this.tbControlAddress.MaxLength = 255;
            this.tbControlAddress.Name = "tbControlAddress";
            this.tbControlAddress.NullText = "Send to this address last";
            this.tbControlAddress.ShowNullText = true;
            this.tbControlAddress.Size = new System.Drawing.Size(249, 20);
            this.tbControlAddress.TabIndex = 3;
            this.tbControlAddress.ThemeName = "ControlDefault";
            // 
            // tgIsGlobal
            // 
            this.tgIsGlobal.Location = new System.Drawing.Point(563, 55);
            this.tgIsGlobal.Name = "tgIsGlobal";
            this.tgIsGlobal.OffText = "NO";
            this.tgIsGlobal.OnText = "YES";
            this.tgIsGlobal.Size = new System.Drawing.Size(50, 20);
            this.tgIsGlobal.TabIndex = 6;
            this.tgIsGlobal.Value = false;
            // 
            // lblControlAddress
            // 
            this.lblControlAddress.AutoSize = false;
            this.lblControlAddress.Location = new System.Drawing.Point(2, 55);
            this.lblControlAddress.Name = "lblControlAddress";
            this.lblControlAddress.Size = new System.Drawing.Size(94, 20);
            this.lblControlAddress.TabIndex = 47;
            this.lblControlAddress.Text = "Control Address";
            this.lblControlAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblControlAddress.ThemeName = "ControlDefault";
            // 
            // lblSaveSentMail
            // 
            this.lblSaveSentMail.AutoSize = false;
            this.lblSaveSentMail.Location = new System.Drawing.Point(414, 3);
            this.lblSaveSentMail.Name = "lblSaveSentMail";
            this.lblSaveSentMail.Size = new System.Drawing.Size(143, 20);
            this.lblSaveSentMail.TabIndex = 45;
            this.lblSaveSentMail.Text = "Save to Sent Mail";
            this.lblSaveSentMail.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSaveSentMail.ThemeName = "ControlDefault";
            // 
            // lblIsGlobal
            // 
            this.lblIsGlobal.AutoSize = false;
            this.lblIsGlobal.Location = new System.Drawing.Point(457, 55);
            this.lblIsGlobal.Name = "lblIsGlobal";
            this.lblIsGlobal.Size = new System.Drawing.Size(100, 20);
            this.lblIsGlobal.TabIndex = 41;
            this.lblIsGlobal.Text = "Global Profile";
            this.lblIsGlobal.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIsGlobal.ThemeName = "ControlDefault";
            // 
            // emMessageLimit
            // 
            this.emMessageLimit.AutoSize = false;
            this.emMessageLimit.Location = new System.Drawing.Point(103, 29);
            this.emMessageLimit.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emMessageLimit.Name = "emMessageLimit";
            this.emMessageLimit.Size = new System.Drawing.Size(54, 20);
            this.emMessageLimit.TabIndex = 2;
            this.emMessageLimit.TabStop = false;
            this.emMessageLimit.Text = "0";
            this.emMessageLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emMessageLimit.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // tgIsReadReceipt
            // 
            this.tgIsReadReceipt.Location = new System.Drawing.Point(563, 29);
            this.tgIsReadReceipt.Name = "tgIsReadReceipt";
            this.tgIsReadReceipt.OffText = "NO";
            this.tgIsReadReceipt.OnText = "YES";
            this.tgIsReadReceipt.Size = new System.Drawing.Size(50, 20);
            this.tgIsReadReceipt.TabIndex = 5;
            this.tgIsReadReceipt.Value = false;
            // 
            // tgIsSaveSentMail
            // 
            this.tgIsSaveSentMail.Location = new System.Drawing.Point(563, 3);
            this.tgIsSaveSentMail.Name = "tgIsSaveSentMail";
            this.tgIsSaveSentMail.OffText = "NO";
            this.tgIsSaveSentMail.OnText = "YES";
            this.tgIsSaveSentMail.Size = new System.Drawing.Size(50, 20);
            this.tgIsSaveSentMail.TabIndex = 4;
            this.tgIsSaveSentMail.Value = false;
            // 
            // lblMessageLimit
            // 
            this.lblMessageLimit.AutoSize = false;
            this.lblMessageLimit.Location = new System.Drawing.Point(3, 29);
            this.lblMessageLimit.Name = "lblMessageLimit";
            this.lblMessageLimit.Size = new System.Drawing.Size(94, 20);
            this.lblMessageLimit.TabIndex = 43;
            this.lblMessageLimit.Text = "Message Limit";
            this.lblMessageLimit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMessageLimit.ThemeName = "ControlDefault";
            // 
            // lblRequestReadReceipt
            // 
            this.lblRequestReadReceipt.AutoSize = false;
            this.lblRequestReadReceipt.Location = new System.Drawing.Point(414, 29);
            this.lblRequestReadReceipt.Name = "lblRequestReadReceipt";
            this.lblRequestReadReceipt.Size = new System.Drawing.Size(143, 20);
            this.lblRequestReadReceipt.TabIndex = 46;
            this.lblRequestReadReceipt.Text = "Request Read Receipt";
            this.lblRequestReadReceipt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRequestReadReceipt.ThemeName = "ControlDefault";
            // 
            // lblPerMinute
            // 
            this.lblPerMinute.AutoSize = false;
            this.lblPerMinute.Location = new System.Drawing.Point(164, 29);
            this.lblPerMinute.Name = "lblPerMinute";
            this.lblPerMinute.Size = new System.Drawing.Size(100, 18);
            this.lblPerMinute.TabIndex = 48;
            this.lblPerMinute.Text = "per minute";
            this.lblPerMinute.ThemeName = "ControlDefault";
            // 
            // EmailProfileMiscPageUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblPerMinute);
            this.Controls.Add(this.lblLogging);
            this.Controls.Add(this.ddLoggingType);
            this.Controls.Add(this.tbControlAddress);
            this.Controls.Add(this.tgIsGlobal);
            this.Controls.Add(this.lblControlAddress);
            this.Controls.Add(this.lblSaveSentMail);
            this.Controls.Add(this.lblIsGlobal);
            this.Controls.Add(this.emMessageLimit);
            this.Controls.Add(this.tgIsReadReceipt);
            this.Controls.Add(this.tgIsSaveSentMail);
            this.Controls.Add(this.lblMessageLimit);
            this.Controls.Add(this.lblRequestReadReceipt);
            this.Name = "EmailProfileMiscPageUserControl";
            this.Size = new System.Drawing.Size(627, 148);
            ((System.ComponentModel.ISupportInitialize)(this.lblLogging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLoggingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbControlAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblControlAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSaveSentMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIsGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMessageLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsReadReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsSaveSentMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessageLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRequestReadReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPerMinute)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblLogging;
        private prironor.Shared.CustomControls.MtComboBox ddLoggingType;
        private prironor.Shared.CustomControls.MtTextBoxControl tbControlAddress;
        private prironor.Shared.CustomControls.MtToggle tgIsGlobal;
        private prironor.Shared.CustomControls.MtLabel lblControlAddress;
        private prironor.Shared.CustomControls.MtLabel lblSaveSentMail;
        private prironor.Shared.CustomControls.MtLabel lblIsGlobal;
        private prironor.Shared.CustomControls.MtMaskedEditBox emMessageLimit;
        private prironor.Shared.CustomControls.MtToggle tgIsReadReceipt;
        private prironor.Shared.CustomControls.MtToggle tgIsSaveSentMail;
        private prironor.Shared.CustomControls.MtLabel lblMessageLimit;
        private prironor.Shared.CustomControls.MtLabel lblRequestReadReceipt;
        private prironor.Shared.CustomControls.MtLabelTitle lblPerMinute;
    }
}
