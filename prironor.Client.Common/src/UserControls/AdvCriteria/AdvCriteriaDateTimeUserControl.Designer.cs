using prironor.Shared.CustomControls;
#nullable enable
namespace prironor.Client.Common.UserControls.AdvCriteria
{
    partial class AdvCriteriaDateTimeUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MtDateBox dtDate;
        private MtMaskedTimeBox dtTime;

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
            dtDate = new MtDateBox();
            dtTime = new MtMaskedTimeBox();
            ((System.ComponentModel.ISupportInitialize)dtDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtTime).BeginInit();
            SuspendLayout();
            // 
            // dtDate
            // 
            dtDate.AutoSize = false;
            dtDate.Disabled = false;
            dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtDate.Location = new System.Drawing.Point(0, 0);
            dtDate.Name = "dtDate";
            dtDate.Size = new System.Drawing.Size(95, 22);
            dtDate.TabIndex = 4;
            dtDate.TabStop = false;
            dtDate.ThemeName = "ControlDefault";
            dtDate.ToolTipText = null;
            dtDate.Value = new System.DateTime(0L);
            // 
            // dtTime
            // 
            dtTime.AutoSize = false;
            dtTime.Disabled = false;
            dtTime.Location = new System.Drawing.Point(101, 0);
            dtTime.Mask = "hh:mm tt";
            dtTime.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            dtTime.Name = "dtTime";
            dtTime.NullText = "00:00";
            dtTime.Size = new System.Drawing.Size(71, 22);
            dtTime.TabIndex = 5;
            dtTime.TabStop = false;
            dtTime.Text = "00:00 AM";
            dtTime.ThemeName = "ControlDefault";
            dtTime.ToolTipText = null;
            // 
            // AdvCriteriaDateTimeUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(dtTime);
            Controls.Add(dtDate);
            Name = "AdvCriteriaDateTimeUserControl";
            Size = new System.Drawing.Size(206, 24);
            ((System.ComponentModel.ISupportInitialize)dtDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtTime).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
