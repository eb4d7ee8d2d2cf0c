namespace prironor.Shared.UserControls
{
    partial class DateRangeBasicSearchUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtRangeStart = new prironor.Shared.CustomControls.MtDateBox();
            this.dtRangeEnd = new prironor.Shared.CustomControls.MtDateBox();
            this.ddOperator = new prironor.Shared.CustomControls.MtComboBox();
            this.lblEndRange = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dtRangeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRangeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndRange)).BeginInit();
            this.SuspendLayout();
            // 
            // dtRangeStart
            // 
            this.dtRangeStart.AutoSize = false;
            this.dtRangeStart.CausesValidation = false;
            this.dtRangeStart.Disabled = false;
            this.dtRangeStart.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtRangeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtRangeStart.Location = new System.Drawing.Point(61, 0);
            this.dtRangeStart.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.dtRangeStart.Name = "dtRangeStart";
            this.dtRangeStart.Size = new System.Drawing.Size(95, 20);
            this.dtRangeStart.TabIndex = 1;
            this.dtRangeStart.TabStop = false;
            this.dtRangeStart.ThemeName = "ControlDefault";
            this.dtRangeStart.ToolTipText = null;
            this.dtRangeStart.Value = new System.DateTime(((long)(0)));
            // 
            // dtRangeEnd
            // 
            this.dtRangeEnd.AutoSize = false;
            this.dtRangeEnd.CausesValidation = false;
            this.dtRangeEnd.Disabled = false;
            this.dtRangeEnd.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtRangeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtRangeEnd.Location = new System.Drawing.Point(196, 0);
            this.dtRangeEnd.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.dtRangeEnd.Name = "dtRangeEnd";
            this.dtRangeEnd.Size = new System.Drawing.Size(95, 20);
            this.dtRangeEnd.TabIndex = 2;
            this.dtRangeEnd.TabStop = false;
            this.dtRangeEnd.ThemeName = "ControlDefault";
            this.dtRangeEnd.ToolTipText = null;
            this.dtRangeEnd.Value = new System.DateTime(((long)(0)));
            // 
            // ddOperator
            // 
            this.ddOperator.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddOperator.AutoSelectDefaultWhenCleared = true;
            this.ddOperator.AutoSize = false;
            this.ddOperator.CausesValidation = false;
            this.ddOperator.DefaultItemsCountInDropDown = 20;
            this.ddOperator.Disabled = false;
            this.ddOperator.DropDownAnimationEnabled = true;
            this.ddOperator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddOperator.Location = new System.Drawing.Point(0, 0);
            this.ddOperator.MaxDropDownItems = 20;
            this.ddOperator.Name = "ddOperator";
            this.ddOperator.Size = new System.Drawing.Size(58, 20);
            this.ddOperator.TabIndex = 0;
            this.ddOperator.ThemeName = "ControlDefault";
            this.ddOperator.ToolTipText = null;
            // 
            // lblEndRange
            // 
            this.lblEndRange.AutoSize = false;
            this.lblEndRange.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblEndRange.Location = new System.Drawing.Point(162, 0);
            this.lblEndRange.Name = "lblEndRange";
            this.lblEndRange.Size = new System.Drawing.Size(28, 20);
            this.lblEndRange.TabIndex = 4;
            this.lblEndRange.Text = "to:";
            this.lblEndRange.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEndRange.ThemeName = "ControlDefault";
            this.lblEndRange.ToolTipText = null;
            // 
            // DateRangeBasicSearchUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEndRange);
            this.Controls.Add(this.ddOperator);
            this.Controls.Add(this.dtRangeEnd);
            this.Controls.Add(this.dtRangeStart);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "DateRangeBasicSearchUserControl";
            this.Size = new System.Drawing.Size(317, 22);
            ((System.ComponentModel.ISupportInitialize)(this.dtRangeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtRangeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEndRange)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.MtDateBox dtRangeStart;
        private CustomControls.MtDateBox dtRangeEnd;
        private CustomControls.MtComboBox ddOperator;
        private CustomControls.MtLabel lblEndRange;
    }
}
