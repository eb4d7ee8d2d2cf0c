namespace prironor.Client.Reports.UserControls
{
    partial class FontSettingsUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblBackColor = new prironor.Shared.CustomControls.MtLabel();
            this.rcbBackColor = new Telerik.WinControls.UI.RadColorBox();
            this.ddFontList = new Telerik.WinControls.UI.RadFontDropDownList();
            this.lblStrikeout = new prironor.Shared.CustomControls.MtLabel();
            this.mtLabel5 = new prironor.Shared.CustomControls.MtLabel();
            this.lblFontName = new prironor.Shared.CustomControls.MtLabel();
            this.rcbFontColor = new Telerik.WinControls.UI.RadColorBox();
            this.lblUnderline = new prironor.Shared.CustomControls.MtLabel();
            this.tgStrikeout = new prironor.Shared.CustomControls.MtToggle();
            this.scFontHeight = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblItalic = new prironor.Shared.CustomControls.MtLabel();
            this.tgUnderline = new prironor.Shared.CustomControls.MtToggle();
            this.tgItalic = new prironor.Shared.CustomControls.MtToggle();
            this.lblBold = new prironor.Shared.CustomControls.MtLabel();
            this.tgBold = new prironor.Shared.CustomControls.MtToggle();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFontList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStrikeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFontName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbFontColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnderline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgStrikeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scFontHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUnderline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgBold)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = false;
            this.lblBackColor.ForeColor = System.Drawing.Color.Black;
            this.lblBackColor.Location = new System.Drawing.Point(3, 55);
            this.lblBackColor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(75, 20);
            this.lblBackColor.TabIndex = 71;
            this.lblBackColor.Text = "Background";
            this.lblBackColor.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBackColor.ThemeName = "ControlDefault";
            this.lblBackColor.ToolTipText = null;
            // 
            // rcbBackColor
            // 
            this.rcbBackColor.Location = new System.Drawing.Point(84, 55);
            this.rcbBackColor.Name = "rcbBackColor";
            this.rcbBackColor.Size = new System.Drawing.Size(125, 20);
            this.rcbBackColor.TabIndex = 5;
            this.rcbBackColor.ThemeName = "ControlDefault";
            this.rcbBackColor.Value = System.Drawing.Color.White;
            // 
            // ddFontList
            // 
            this.ddFontList.Location = new System.Drawing.Point(84, 3);
            this.ddFontList.Name = "ddFontList";
            this.ddFontList.SelectOnHover = false;
            this.ddFontList.ShowRecentlyUsedFonts = false;
            this.ddFontList.ShowTextBox = false;
            this.ddFontList.Size = new System.Drawing.Size(125, 20);
            this.ddFontList.TabIndex = 0;
            this.ddFontList.ThemeName = "ControlDefault";
            // 
            // lblStrikeout
            // 
            this.lblStrikeout.AutoSize = false;
            this.lblStrikeout.ForeColor = System.Drawing.Color.Black;
            this.lblStrikeout.Location = new System.Drawing.Point(339, 81);
            this.lblStrikeout.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblStrikeout.Name = "lblStrikeout";
            this.lblStrikeout.Size = new System.Drawing.Size(56, 20);
            this.lblStrikeout.TabIndex = 62;
            this.lblStrikeout.Text = "Strikeout";
            this.lblStrikeout.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStrikeout.ThemeName = "ControlDefault";
            this.lblStrikeout.ToolTipText = null;
            // 
            // mtLabel5
            // 
            this.mtLabel5.AutoSize = false;
            this.mtLabel5.ForeColor = System.Drawing.Color.Black;
            this.mtLabel5.Location = new System.Drawing.Point(3, 29);
            this.mtLabel5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.mtLabel5.Name = "mtLabel5";
            this.mtLabel5.Size = new System.Drawing.Size(75, 20);
            this.mtLabel5.TabIndex = 69;
            this.mtLabel5.Text = "Text Color";
            this.mtLabel5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel5.ThemeName = "ControlDefault";
            this.mtLabel5.ToolTipText = null;
            // 
            // lblFontName
            // 
            this.lblFontName.AutoSize = false;
            this.lblFontName.ForeColor = System.Drawing.Color.Black;
            this.lblFontName.Location = new System.Drawing.Point(16, 3);
            this.lblFontName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(62, 20);
            this.lblFontName.TabIndex = 66;
            this.lblFontName.Text = "Font Name";
            this.lblFontName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFontName.ThemeName = "ControlDefault";
            this.lblFontName.ToolTipText = null;
            // 
            // rcbFontColor
            // 
            this.rcbFontColor.Location = new System.Drawing.Point(84, 29);
            this.rcbFontColor.Name = "rcbFontColor";
            this.rcbFontColor.Size = new System.Drawing.Size(125, 20);
            this.rcbFontColor.TabIndex = 4;
            this.rcbFontColor.ThemeName = "ControlDefault";
            this.rcbFontColor.Value = System.Drawing.Color.Black;
            // 
            // lblUnderline
            // 
            this.lblUnderline.AutoSize = false;
            this.lblUnderline.ForeColor = System.Drawing.Color.Black;
            this.lblUnderline.Location = new System.Drawing.Point(333, 55);
            this.lblUnderline.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblUnderline.Name = "lblUnderline";
            this.lblUnderline.Size = new System.Drawing.Size(62, 20);
            this.lblUnderline.TabIndex = 63;
            this.lblUnderline.Text = "Underline";
            this.lblUnderline.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnderline.ThemeName = "ControlDefault";
            this.lblUnderline.ToolTipText = null;
            // 
            // tgStrikeout
            // 
            this.tgStrikeout.AllowAnimation = false;
            this.tgStrikeout.Disabled = false;
            this.tgStrikeout.Location = new System.Drawing.Point(401, 81);
            this.tgStrikeout.Name = "tgStrikeout";
            this.tgStrikeout.OffText = "NO";
            this.tgStrikeout.OnText = "YES";
            this.tgStrikeout.Size = new System.Drawing.Size(50, 20);
            this.tgStrikeout.SwitchElasticity = 0.2D;
            this.tgStrikeout.TabIndex = 9;
            this.tgStrikeout.ThemeName = "ControlDefault";
            this.tgStrikeout.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgStrikeout.ToolTipText = null;
            this.tgStrikeout.Value = false;
            // 
            // scFontHeight
            // 
            this.scFontHeight.AutoSize = false;
            this.scFontHeight.Disabled = false;
            this.scFontHeight.Location = new System.Drawing.Point(215, 3);
            this.scFontHeight.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.scFontHeight.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.scFontHeight.Name = "scFontHeight";
            this.scFontHeight.NullableValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.scFontHeight.Size = new System.Drawing.Size(49, 20);
            this.scFontHeight.TabIndex = 1;
            this.scFontHeight.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scFontHeight.ToolTipText = null;
            this.scFontHeight.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // lblItalic
            // 
            this.lblItalic.AutoSize = false;
            this.lblItalic.ForeColor = System.Drawing.Color.Black;
            this.lblItalic.Location = new System.Drawing.Point(345, 29);
            this.lblItalic.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblItalic.Name = "lblItalic";
            this.lblItalic.Size = new System.Drawing.Size(50, 20);
            this.lblItalic.TabIndex = 64;
            this.lblItalic.Text = "Italic";
            this.lblItalic.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItalic.ThemeName = "ControlDefault";
            this.lblItalic.ToolTipText = null;
            // 
            // tgUnderline
            // 
            this.tgUnderline.AllowAnimation = false;
            this.tgUnderline.Disabled = false;
            this.tgUnderline.Location = new System.Drawing.Point(401, 55);
            this.tgUnderline.Name = "tgUnderline";
            this.tgUnderline.OffText = "NO";
            this.tgUnderline.OnText = "YES";
            this.tgUnderline.Size = new System.Drawing.Size(50, 20);
            this.tgUnderline.SwitchElasticity = 0.2D;
            this.tgUnderline.TabIndex = 8;
            this.tgUnderline.ThemeName = "ControlDefault";
            this.tgUnderline.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgUnderline.ToolTipText = null;
            this.tgUnderline.Value = false;
            // 
            // tgItalic
            // 
            this.tgItalic.AllowAnimation = false;
            this.tgItalic.Disabled = false;
            this.tgItalic.Location = new System.Drawing.Point(401, 29);
            this.tgItalic.Name = "tgItalic";
            this.tgItalic.OffText = "NO";
            this.tgItalic.OnText = "YES";
            this.tgItalic.Size = new System.Drawing.Size(50, 20);
            this.tgItalic.SwitchElasticity = 0.2D;
            this.tgItalic.TabIndex = 7;
            this.tgItalic.ThemeName = "ControlDefault";
            this.tgItalic.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgItalic.ToolTipText = null;
            this.tgItalic.Value = false;
            // 
            // lblBold
            // 
            this.lblBold.AutoSize = false;
            this.lblBold.ForeColor = System.Drawing.Color.Black;
            this.lblBold.Location = new System.Drawing.Point(345, 3);
            this.lblBold.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblBold.Name = "lblBold";
            this.lblBold.Size = new System.Drawing.Size(50, 20);
            this.lblBold.TabIndex = 61;
            this.lblBold.Text = "Bold";
            this.lblBold.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBold.ThemeName = "ControlDefault";
            this.lblBold.ToolTipText = null;
            // 
            // tgBold
            // 
            this.tgBold.AllowAnimation = false;
            this.tgBold.Disabled = false;
            this.tgBold.Location = new System.Drawing.Point(401, 3);
            this.tgBold.Name = "tgBold";
            this.tgBold.OffText = "NO";
            this.tgBold.OnText = "YES";
            this.tgBold.Size = new System.Drawing.Size(50, 20);
            this.tgBold.SwitchElasticity = 0.2D;
            this.tgBold.TabIndex = 6;
            this.tgBold.ThemeName = "ControlDefault";
            this.tgBold.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgBold.ToolTipText = null;
            this.tgBold.Value = false;
            // 
            // FontSettingsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblBackColor);
            this.Controls.Add(this.rcbBackColor);
            this.Controls.Add(this.ddFontList);
            this.Controls.Add(this.lblStrikeout);
            this.Controls.Add(this.mtLabel5);
            this.Controls.Add(this.lblFontName);
            this.Controls.Add(this.rcbFontColor);
            this.Controls.Add(this.lblUnderline);
            this.Controls.Add(this.tgStrikeout);
            this.Controls.Add(this.scFontHeight);
            this.Controls.Add(this.lblItalic);
            this.Controls.Add(this.tgUnderline);
            this.Controls.Add(this.tgItalic);
            this.Controls.Add(this.lblBold);
            this.Controls.Add(this.tgBold);
            this.Name = "FontSettingsUserControl";
            this.Size = new System.Drawing.Size(475, 111);
            ((System.ComponentModel.ISupportInitialize)(this.lblBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFontList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStrikeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFontName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcbFontColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnderline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgStrikeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scFontHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUnderline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgBold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblBackColor;
        private Telerik.WinControls.UI.RadColorBox rcbBackColor;
        private Telerik.WinControls.UI.RadFontDropDownList ddFontList;
        private prironor.Shared.CustomControls.MtLabel lblStrikeout;
        private prironor.Shared.CustomControls.MtLabel mtLabel5;
        private prironor.Shared.CustomControls.MtLabel lblFontName;
        private Telerik.WinControls.UI.RadColorBox rcbFontColor;
        private prironor.Shared.CustomControls.MtLabel lblUnderline;
        private prironor.Shared.CustomControls.MtToggle tgStrikeout;
        private prironor.Shared.CustomControls.MtSpinControl scFontHeight;
        private prironor.Shared.CustomControls.MtLabel lblItalic;
        private prironor.Shared.CustomControls.MtToggle tgUnderline;
        private prironor.Shared.CustomControls.MtToggle tgItalic;
        private prironor.Shared.CustomControls.MtLabel lblBold;
        private prironor.Shared.CustomControls.MtToggle tgBold;
    }
}
