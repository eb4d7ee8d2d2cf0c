using prironor.Shared.CustomControls;

namespace prironor.Client.Common.UserControls.SystemLists
{
    partial class PostingTypeChildUserControl : prironor.Shared.Base.MtListMaintChildUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		#region Designer Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblName = new MtLabel();
            this.tbName = new MtTextBoxControl();
            this.tgIsDefault = new MtToggle();
            this.lblDefault = new MtLabel();
            this.ddDebitCredit = new MtComboBox();
            this.ddAvailableTo = new MtComboBox();
            this.lblDebitCredit = new MtLabel();
            this.lblAvailableTo = new MtLabel();
            this.lblMinAmount = new MtLabel();
            this.lblMaxAmount = new MtLabel();
            this.emMinimum = new MtMaskedEditBox();
            this.emMaximum = new MtMaskedEditBox();
            this.tgReceipt = new MtToggle();
            this.tgActive = new MtToggle();
            this.lblReceipt = new MtLabel();
            this.lblActive = new MtLabel();
            this.lblNote = new MtLabelTitle();
            this.emDefaultAmount = new MtMaskedEditBox();
            this.lblDefaultAmount = new MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDebitCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAvailableTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDebitCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvailableTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMaximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emDefaultAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultAmount)).BeginInit();
            this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = false;
			this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblName.ForeColor = System.Drawing.Color.Black;
			this.lblName.Location = new System.Drawing.Point(6, 3);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(91, 20);
			this.lblName.TabIndex = 179;
			this.lblName.Text = "Name";
			this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)this.lblName).ThemeName = "ControlDefault";
            this.lblName.ToolTipText = null;
			// 
			// tbName
			// 
			this.tbName.Disabled = false;
			this.tbName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tbName.IsReadOnlyMt = false;
			this.tbName.Location = new System.Drawing.Point(103, 3);
			this.tbName.MaxLength = 100;
			this.tbName.Name = "tbName";
			this.tbName.ShowNullText = true;
			this.tbName.Size = new System.Drawing.Size(212, 20);
			this.tbName.TabIndex = 0;
			this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
			// 
			// tgIsDefault
			// 
			this.tgIsDefault.AllowAnimation = false;
			this.tgIsDefault.Disabled = false;
			this.tgIsDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tgIsDefault.Location = new System.Drawing.Point(103, 185);
			this.tgIsDefault.Name = "tgIsDefault";
			this.tgIsDefault.OffText = "NO";
			this.tgIsDefault.OnText = "YES";
			this.tgIsDefault.Size = new System.Drawing.Size(50, 20);
			this.tgIsDefault.SwitchElasticity = 0.2D;
			this.tgIsDefault.TabIndex = 7;
			this.tgIsDefault.ThemeName = "ControlDefault";
			this.tgIsDefault.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgIsDefault.ToolTipText = null;
			// 
			// lblDefault
			// 
			this.lblDefault.AutoSize = false;
			this.lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDefault.ForeColor = System.Drawing.Color.Black;
			this.lblDefault.Location = new System.Drawing.Point(34, 185);
			this.lblDefault.Name = "lblDefault";
			this.lblDefault.Size = new System.Drawing.Size(63, 20);
			this.lblDefault.TabIndex = 183;
			this.lblDefault.Text = "Default";
			this.lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)this.lblDefault).ThemeName = "ControlDefault";
            this.lblDefault.ToolTipText = null;
			// 
			// ddDebitCredit
			// 
			this.ddDebitCredit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddDebitCredit.AutoSelectDefaultWhenCleared = true;
			this.ddDebitCredit.AutoSize = false;
			this.ddDebitCredit.DefaultItemsCountInDropDown = 20;
			this.ddDebitCredit.Disabled = false;
			this.ddDebitCredit.DropDownAnimationEnabled = true;
			this.ddDebitCredit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddDebitCredit.Location = new System.Drawing.Point(103, 29);
			this.ddDebitCredit.MaxDropDownItems = 20;
			this.ddDebitCredit.Name = "ddDebitCredit";
			this.ddDebitCredit.Size = new System.Drawing.Size(125, 20);
			this.ddDebitCredit.TabIndex = 1;
			this.ddDebitCredit.ThemeName = "ControlDefault";
            this.ddDebitCredit.ToolTipText = null;
			// 
			// ddAvailableTo
			// 
			this.ddAvailableTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddAvailableTo.AutoSelectDefaultWhenCleared = true;
			this.ddAvailableTo.AutoSize = false;
			this.ddAvailableTo.DefaultItemsCountInDropDown = 20;
			this.ddAvailableTo.Disabled = false;
			this.ddAvailableTo.DropDownAnimationEnabled = true;
			this.ddAvailableTo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ddAvailableTo.Location = new System.Drawing.Point(103, 55);
			this.ddAvailableTo.MaxDropDownItems = 20;
			this.ddAvailableTo.Name = "ddAvailableTo";
			this.ddAvailableTo.Size = new System.Drawing.Size(125, 20);
			this.ddAvailableTo.TabIndex = 2;
			this.ddAvailableTo.ThemeName = "ControlDefault";
            this.ddAvailableTo.ToolTipText = null;
			// 
			// lblDebitCredit
			// 
			this.lblDebitCredit.AutoSize = false;
			this.lblDebitCredit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDebitCredit.ForeColor = System.Drawing.Color.Black;
			this.lblDebitCredit.Location = new System.Drawing.Point(6, 29);
			this.lblDebitCredit.Name = "lblDebitCredit";
			this.lblDebitCredit.Size = new System.Drawing.Size(91, 20);
			this.lblDebitCredit.TabIndex = 187;
			this.lblDebitCredit.Text = "Type";
			this.lblDebitCredit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)this.lblDebitCredit).ThemeName = "ControlDefault";
            this.lblDebitCredit.ToolTipText = null;
			// 
			// lblAvailableTo
			// 
			this.lblAvailableTo.AutoSize = false;
			this.lblAvailableTo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblAvailableTo.ForeColor = System.Drawing.Color.Black;
			this.lblAvailableTo.Location = new System.Drawing.Point(6, 55);
			this.lblAvailableTo.Name = "lblAvailableTo";
			this.lblAvailableTo.Size = new System.Drawing.Size(91, 20);
			this.lblAvailableTo.TabIndex = 180;
			this.lblAvailableTo.Text = "Available To";
			this.lblAvailableTo.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)this.lblAvailableTo).ThemeName = "ControlDefault";
            this.lblAvailableTo.ToolTipText = null;
			// 
			// lblMinAmount
			// 
			this.lblMinAmount.AutoSize = false;
			this.lblMinAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblMinAmount.ForeColor = System.Drawing.Color.Black;
			this.lblMinAmount.Location = new System.Drawing.Point(6, 81);
			this.lblMinAmount.Name = "lblMinAmount";
			this.lblMinAmount.Size = new System.Drawing.Size(91, 20);
			this.lblMinAmount.TabIndex = 189;
			this.lblMinAmount.Text = "Minimum";
			this.lblMinAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)this.lblMinAmount).ThemeName = "ControlDefault";
            this.lblMinAmount.ToolTipText = null;
			// 
			// lblMaxAmount
			// 
			this.lblMaxAmount.AutoSize = false;
			this.lblMaxAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblMaxAmount.ForeColor = System.Drawing.Color.Black;
			this.lblMaxAmount.Location = new System.Drawing.Point(6, 107);
			this.lblMaxAmount.Name = "lblMaxAmount";
			this.lblMaxAmount.Size = new System.Drawing.Size(91, 20);
			this.lblMaxAmount.TabIndex = 181;
			this.lblMaxAmount.Text = "Maximum";
			this.lblMaxAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)this.lblMaxAmount).ThemeName = "ControlDefault";
            this.lblMaxAmount.ToolTipText = null;
			// 
			// emMinimum
			// 
			this.emMinimum.AutoSize = false;
			this.emMinimum.Disabled = false;
			this.emMinimum.EnableNullValueInput = true;
			this.emMinimum.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.emMinimum.Location = new System.Drawing.Point(103, 81);
			this.emMinimum.Mask = "C";
			this.emMinimum.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
			this.emMinimum.Name = "emMinimum";
			this.emMinimum.Size = new System.Drawing.Size(92, 20);
			this.emMinimum.TabIndex = 3;
			this.emMinimum.TabStop = false;
			this.emMinimum.Text = "$0.00";
			this.emMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.emMinimum.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emMinimum.ToolTipText = null;
			// 
			// emMaximum
			// 
			this.emMaximum.AutoSize = false;
			this.emMaximum.Disabled = false;
			this.emMaximum.EnableNullValueInput = true;
			this.emMaximum.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.emMaximum.Location = new System.Drawing.Point(103, 107);
			this.emMaximum.Mask = "C";
			this.emMaximum.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
			this.emMaximum.Name = "emMaximum";
			this.emMaximum.Size = new System.Drawing.Size(92, 20);
			this.emMaximum.TabIndex = 4;
			this.emMaximum.TabStop = false;
			this.emMaximum.Text = "$0.00";
			this.emMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.emMaximum.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emMaximum.ToolTipText = null;
			// 
			// tgReceipt
			// 
			this.tgReceipt.AllowAnimation = false;
			this.tgReceipt.Disabled = false;
			this.tgReceipt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tgReceipt.Location = new System.Drawing.Point(103, 159);
			this.tgReceipt.Name = "tgReceipt";
			this.tgReceipt.OffText = "NO";
			this.tgReceipt.OnText = "YES";
			this.tgReceipt.Size = new System.Drawing.Size(50, 20);
			this.tgReceipt.SwitchElasticity = 0.2D;
			this.tgReceipt.TabIndex = 6;
			this.tgReceipt.ThemeName = "ControlDefault";
			this.tgReceipt.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgReceipt.ToolTipText = null;
			// 
			// tgActive
			// 
			this.tgActive.AllowAnimation = false;
			this.tgActive.Disabled = false;
			this.tgActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.tgActive.Location = new System.Drawing.Point(421, 3);
			this.tgActive.Name = "tgActive";
			this.tgActive.OffText = "NO";
			this.tgActive.OnText = "YES";
			this.tgActive.Size = new System.Drawing.Size(50, 20);
			this.tgActive.SwitchElasticity = 0.2D;
			this.tgActive.TabIndex = 8;
			this.tgActive.ThemeName = "ControlDefault";
			this.tgActive.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgActive.ToolTipText = null;
			// 
			// lblReceipt
			// 
			this.lblReceipt.AutoSize = false;
			this.lblReceipt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblReceipt.ForeColor = System.Drawing.Color.Black;
			this.lblReceipt.Location = new System.Drawing.Point(6, 159);
			this.lblReceipt.Name = "lblReceipt";
			this.lblReceipt.Size = new System.Drawing.Size(91, 20);
			this.lblReceipt.TabIndex = 193;
			this.lblReceipt.Text = "Receipt";
			this.lblReceipt.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)this.lblReceipt).ThemeName = "ControlDefault";
            this.lblReceipt.ToolTipText = null;
			// 
			// lblActive
			// 
			this.lblActive.AutoSize = false;
			this.lblActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblActive.ForeColor = System.Drawing.Color.Black;
			this.lblActive.Location = new System.Drawing.Point(324, 3);
			this.lblActive.Name = "lblActive";
			this.lblActive.Size = new System.Drawing.Size(91, 20);
			this.lblActive.TabIndex = 194;
			this.lblActive.Text = "Active";
			this.lblActive.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.RadControl)this.lblActive).ThemeName = "ControlDefault";
            this.lblActive.ToolTipText = null;
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = false;
			this.lblNote.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNote.Location = new System.Drawing.Point(234, 107);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(237, 71);
			this.lblNote.TabIndex = 195;
			this.lblNote.Text = "Note:";
            ((Telerik.WinControls.UI.RadLabel)this.lblNote).TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            ((Telerik.WinControls.RadControl)this.lblNote).ThemeName = "ControlDefault";
            this.lblNote.ToolTipText = null;
			// 
			// emDefaultAmount
			// 
			this.emDefaultAmount.AutoSize = false;
			this.emDefaultAmount.Disabled = false;
			this.emDefaultAmount.EnableNullValueInput = true;
			this.emDefaultAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.emDefaultAmount.Location = new System.Drawing.Point(103, 133);
			this.emDefaultAmount.Mask = "C";
			this.emDefaultAmount.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
			this.emDefaultAmount.Name = "emDefaultAmount";
			this.emDefaultAmount.Size = new System.Drawing.Size(92, 20);
			this.emDefaultAmount.TabIndex = 5;
			this.emDefaultAmount.TabStop = false;
			this.emDefaultAmount.Text = "$0.00";
			this.emDefaultAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.emDefaultAmount.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
			this.emDefaultAmount.ToolTipText = null;
			// 
			// lblDefaultAmount
			// 
			this.lblDefaultAmount.AutoSize = false;
			this.lblDefaultAmount.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDefaultAmount.ForeColor = System.Drawing.Color.Black;
			this.lblDefaultAmount.Location = new System.Drawing.Point(6, 133);
			this.lblDefaultAmount.Name = "lblDefaultAmount";
			this.lblDefaultAmount.Size = new System.Drawing.Size(91, 20);
			this.lblDefaultAmount.TabIndex = 197;
			this.lblDefaultAmount.Text = "Default Amount";
			this.lblDefaultAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			((Telerik.WinControls.RadControl)this.lblDefaultAmount).ThemeName = "ControlDefault";
			this.lblDefaultAmount.ToolTipText = null;
			// 
			// PostingTypeChildUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.emDefaultAmount);
			this.Controls.Add(this.lblDefaultAmount);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.lblActive);
			this.Controls.Add(this.lblReceipt);
			this.Controls.Add(this.tgActive);
			this.Controls.Add(this.tgReceipt);
			this.Controls.Add(this.emMaximum);
			this.Controls.Add(this.emMinimum);
			this.Controls.Add(this.lblMaxAmount);
			this.Controls.Add(this.lblMinAmount);
			this.Controls.Add(this.lblAvailableTo);
			this.Controls.Add(this.lblDebitCredit);
			this.Controls.Add(this.ddAvailableTo);
			this.Controls.Add(this.ddDebitCredit);
			this.Controls.Add(this.lblDefault);
			this.Controls.Add(this.tgIsDefault);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.tbName);
			this.Name = "PostingTypeChildUserControl";
			this.Size = new System.Drawing.Size(482, 215);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDebitCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAvailableTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDebitCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvailableTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emMaximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emDefaultAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultAmount)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbName;
        private prironor.Shared.CustomControls.MtToggle tgIsDefault;
        private prironor.Shared.CustomControls.MtLabel lblDefault;
        private prironor.Shared.CustomControls.MtComboBox ddDebitCredit;
        private prironor.Shared.CustomControls.MtComboBox ddAvailableTo;
        private prironor.Shared.CustomControls.MtLabel lblDebitCredit;
        private prironor.Shared.CustomControls.MtLabel lblAvailableTo;
        private prironor.Shared.CustomControls.MtLabel lblMinAmount;
        private prironor.Shared.CustomControls.MtLabel lblMaxAmount;
        private prironor.Shared.CustomControls.MtMaskedEditBox emMinimum;
        private prironor.Shared.CustomControls.MtMaskedEditBox emMaximum;
        private prironor.Shared.CustomControls.MtToggle tgReceipt;
        private prironor.Shared.CustomControls.MtToggle tgActive;
        private prironor.Shared.CustomControls.MtLabel lblReceipt;
        private prironor.Shared.CustomControls.MtLabel lblActive;
        private prironor.Shared.CustomControls.MtLabelTitle lblNote;
        private prironor.Shared.CustomControls.MtMaskedEditBox emDefaultAmount;

        private prironor.Shared.CustomControls.MtLabel lblDefaultAmount;

        #endregion
    }
}
