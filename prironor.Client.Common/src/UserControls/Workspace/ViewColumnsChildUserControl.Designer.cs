namespace prironor.Client.Common.UserControls.Workspace
{
    partial class ViewColumnsChildUserControl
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
            this.lblHideHeading = new prironor.Shared.CustomControls.MtLabel();
            this.tgHideHeading = new prironor.Shared.CustomControls.MtToggle();
            this.tbDisplayName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblDisplayName = new prironor.Shared.CustomControls.MtLabel();
            this.lblHideColumn = new prironor.Shared.CustomControls.MtLabel();
            this.tgHideColumn = new prironor.Shared.CustomControls.MtToggle();
            this.lblColumnName = new prironor.Shared.CustomControls.MtLabel();
            this.ddSortOrder = new prironor.Shared.CustomControls.MtComboBox();
            this.lblAlignment = new prironor.Shared.CustomControls.MtLabel();
            this.ddAlignment = new prironor.Shared.CustomControls.MtComboBox();
            this.lblCase = new prironor.Shared.CustomControls.MtLabel();
            this.ddCase = new prironor.Shared.CustomControls.MtComboBox();
            this.lblDescending = new prironor.Shared.CustomControls.MtLabel();
            this.tgDescending = new prironor.Shared.CustomControls.MtToggle();
            this.lblSortOrder = new prironor.Shared.CustomControls.MtLabel();
            this.tbPreText = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblPreText = new prironor.Shared.CustomControls.MtLabel();
            this.tbPostText = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblPostText = new prironor.Shared.CustomControls.MtLabel();
            this.lblWidth = new prironor.Shared.CustomControls.MtLabel();
            this.scWidth = new prironor.Shared.CustomControls.MtSpinControl();
            this.ddFieldArea = new prironor.Shared.CustomControls.MtComboBox();
            this.ddFieldName = new prironor.Shared.CustomControls.MtComboBox();
            this.lblArea = new prironor.Shared.CustomControls.MtLabel();
            this.lblSearchable = new prironor.Shared.CustomControls.MtLabel();
            this.tgSearchable = new prironor.Shared.CustomControls.MtToggle();
            ((System.ComponentModel.ISupportInitialize)(this.lblHideHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgHideHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHideColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgHideColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblColumnName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSortOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDescending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSortOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPreText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPreText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSearchable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgSearchable)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHideHeading
            // 
            this.lblHideHeading.AutoSize = false;
            this.lblHideHeading.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHideHeading.ForeColor = System.Drawing.Color.Black;
            this.lblHideHeading.Location = new System.Drawing.Point(380, 29);
            this.lblHideHeading.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblHideHeading.Name = "lblHideHeading";
            this.lblHideHeading.Size = new System.Drawing.Size(85, 20);
            this.lblHideHeading.TabIndex = 11;
            this.lblHideHeading.Text = "Hide Heading";
            this.lblHideHeading.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHideHeading.ThemeName = "ControlDefault";
            this.lblHideHeading.ToolTipText = null;
            // 
            // tgHideHeading
            // 
            this.tgHideHeading.AllowAnimation = false;
            this.tgHideHeading.Disabled = false;
            this.tgHideHeading.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgHideHeading.Location = new System.Drawing.Point(471, 29);
            this.tgHideHeading.Name = "tgHideHeading";
            this.tgHideHeading.OffText = "NO";
            this.tgHideHeading.OnText = "YES";
            this.tgHideHeading.Size = new System.Drawing.Size(50, 20);
            this.tgHideHeading.SwitchElasticity = 0.2D;
            this.tgHideHeading.TabIndex = 8;
            this.tgHideHeading.ThemeName = "ControlDefault";
            this.tgHideHeading.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgHideHeading.ToolTipText = null;
            this.tgHideHeading.Value = false;
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.Disabled = false;
            this.tbDisplayName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbDisplayName.IsReadOnlyMt = false;
            this.tbDisplayName.Location = new System.Drawing.Point(96, 56);
            this.tbDisplayName.MaxLength = 100;
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.ShowNullText = true;
            this.tbDisplayName.Size = new System.Drawing.Size(222, 20);
            this.tbDisplayName.TabIndex = 2;
            this.tbDisplayName.ThemeName = "ControlDefault";
            this.tbDisplayName.ToolTipText = null;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.AutoSize = false;
            this.lblDisplayName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDisplayName.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayName.Location = new System.Drawing.Point(5, 56);
            this.lblDisplayName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(85, 20);
            this.lblDisplayName.TabIndex = 10;
            this.lblDisplayName.Text = "Display Name";
            this.lblDisplayName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDisplayName.ThemeName = "ControlDefault";
            this.lblDisplayName.ToolTipText = null;
            // 
            // lblHideColumn
            // 
            this.lblHideColumn.AutoSize = false;
            this.lblHideColumn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblHideColumn.ForeColor = System.Drawing.Color.Black;
            this.lblHideColumn.Location = new System.Drawing.Point(380, 3);
            this.lblHideColumn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblHideColumn.Name = "lblHideColumn";
            this.lblHideColumn.Size = new System.Drawing.Size(85, 20);
            this.lblHideColumn.TabIndex = 13;
            this.lblHideColumn.Text = "Hide Column";
            this.lblHideColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHideColumn.ThemeName = "ControlDefault";
            this.lblHideColumn.ToolTipText = null;
            // 
            // tgHideColumn
            // 
            this.tgHideColumn.AllowAnimation = false;
            this.tgHideColumn.Disabled = false;
            this.tgHideColumn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgHideColumn.Location = new System.Drawing.Point(471, 3);
            this.tgHideColumn.Name = "tgHideColumn";
            this.tgHideColumn.OffText = "NO";
            this.tgHideColumn.OnText = "YES";
            this.tgHideColumn.Size = new System.Drawing.Size(50, 20);
            this.tgHideColumn.SwitchElasticity = 0.2D;
            this.tgHideColumn.TabIndex = 7;
            this.tgHideColumn.ThemeName = "ControlDefault";
            this.tgHideColumn.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgHideColumn.ToolTipText = null;
            this.tgHideColumn.Value = false;
            // 
            // lblColumnName
            // 
            this.lblColumnName.AutoSize = false;
            this.lblColumnName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblColumnName.ForeColor = System.Drawing.Color.Black;
            this.lblColumnName.Location = new System.Drawing.Point(5, 30);
            this.lblColumnName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblColumnName.Name = "lblColumnName";
            this.lblColumnName.Size = new System.Drawing.Size(85, 20);
            this.lblColumnName.TabIndex = 14;
            this.lblColumnName.Text = "Field Name";
            this.lblColumnName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblColumnName.ThemeName = "ControlDefault";
            this.lblColumnName.ToolTipText = null;
            // 
            // ddSortOrder
            // 
            this.ddSortOrder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddSortOrder.AutoSelectDefaultWhenCleared = true;
            this.ddSortOrder.AutoSize = false;
            this.ddSortOrder.DefaultItemsCountInDropDown = 20;
            this.ddSortOrder.Disabled = false;
            this.ddSortOrder.DropDownAnimationEnabled = true;
            this.ddSortOrder.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddSortOrder.Location = new System.Drawing.Point(96, 82);
            this.ddSortOrder.MaxDropDownItems = 20;
            this.ddSortOrder.Name = "ddSortOrder";
            this.ddSortOrder.Size = new System.Drawing.Size(95, 20);
            this.ddSortOrder.TabIndex = 3;
            this.ddSortOrder.ThemeName = "ControlDefault";
            this.ddSortOrder.ToolTipText = null;
            // 
            // lblAlignment
            // 
            this.lblAlignment.AutoSize = false;
            this.lblAlignment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAlignment.ForeColor = System.Drawing.Color.Black;
            this.lblAlignment.Location = new System.Drawing.Point(15, 134);
            this.lblAlignment.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblAlignment.Name = "lblAlignment";
            this.lblAlignment.Size = new System.Drawing.Size(75, 20);
            this.lblAlignment.TabIndex = 30;
            this.lblAlignment.Text = "Alignment";
            this.lblAlignment.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAlignment.ThemeName = "ControlDefault";
            this.lblAlignment.ToolTipText = null;
            // 
            // ddAlignment
            // 
            this.ddAlignment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddAlignment.AutoSelectDefaultWhenCleared = true;
            this.ddAlignment.AutoSize = false;
            this.ddAlignment.DefaultItemsCountInDropDown = 20;
            this.ddAlignment.Disabled = false;
            this.ddAlignment.DropDownAnimationEnabled = true;
            this.ddAlignment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAlignment.Location = new System.Drawing.Point(96, 134);
            this.ddAlignment.MaxDropDownItems = 20;
            this.ddAlignment.Name = "ddAlignment";
            this.ddAlignment.Size = new System.Drawing.Size(95, 20);
            this.ddAlignment.TabIndex = 6;
            this.ddAlignment.ThemeName = "ControlDefault";
            this.ddAlignment.ToolTipText = null;
            // 
            // lblCase
            // 
            this.lblCase.AutoSize = false;
            this.lblCase.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCase.ForeColor = System.Drawing.Color.Black;
            this.lblCase.Location = new System.Drawing.Point(15, 108);
            this.lblCase.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblCase.Name = "lblCase";
            this.lblCase.Size = new System.Drawing.Size(75, 20);
            this.lblCase.TabIndex = 28;
            this.lblCase.Text = "Case";
            this.lblCase.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCase.ThemeName = "ControlDefault";
            this.lblCase.ToolTipText = null;
            // 
            // ddCase
            // 
            this.ddCase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCase.AutoSelectDefaultWhenCleared = true;
            this.ddCase.AutoSize = false;
            this.ddCase.DefaultItemsCountInDropDown = 20;
            this.ddCase.Disabled = false;
            this.ddCase.DropDownAnimationEnabled = true;
            this.ddCase.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddCase.Location = new System.Drawing.Point(96, 108);
            this.ddCase.MaxDropDownItems = 20;
            this.ddCase.Name = "ddCase";
            this.ddCase.Size = new System.Drawing.Size(125, 20);
            this.ddCase.TabIndex = 5;
            this.ddCase.ThemeName = "ControlDefault";
            this.ddCase.ToolTipText = null;
            // 
            // lblDescending
            // 
            this.lblDescending.AutoSize = false;
            this.lblDescending.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDescending.ForeColor = System.Drawing.Color.Black;
            this.lblDescending.Location = new System.Drawing.Point(194, 82);
            this.lblDescending.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblDescending.Name = "lblDescending";
            this.lblDescending.Size = new System.Drawing.Size(82, 20);
            this.lblDescending.TabIndex = 19;
            this.lblDescending.Text = "Descending";
            this.lblDescending.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDescending.ThemeName = "ControlDefault";
            this.lblDescending.ToolTipText = null;
            // 
            // tgDescending
            // 
            this.tgDescending.AllowAnimation = false;
            this.tgDescending.Disabled = false;
            this.tgDescending.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgDescending.Location = new System.Drawing.Point(282, 82);
            this.tgDescending.Name = "tgDescending";
            this.tgDescending.OffText = "NO";
            this.tgDescending.OnText = "YES";
            this.tgDescending.Size = new System.Drawing.Size(50, 20);
            this.tgDescending.SwitchElasticity = 0.2D;
            this.tgDescending.TabIndex = 4;
            this.tgDescending.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgDescending.ToolTipText = null;
            this.tgDescending.Value = false;
            // 
            // lblSortOrder
            // 
            this.lblSortOrder.AutoSize = false;
            this.lblSortOrder.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSortOrder.ForeColor = System.Drawing.Color.Black;
            this.lblSortOrder.Location = new System.Drawing.Point(5, 82);
            this.lblSortOrder.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSortOrder.Name = "lblSortOrder";
            this.lblSortOrder.Size = new System.Drawing.Size(85, 20);
            this.lblSortOrder.TabIndex = 20;
            this.lblSortOrder.Text = "Sort";
            this.lblSortOrder.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSortOrder.ThemeName = "ControlDefault";
            this.lblSortOrder.ToolTipText = null;
            // 
            // tbPreText
            // 
            this.tbPreText.Disabled = false;
            this.tbPreText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPreText.IsReadOnlyMt = false;
            this.tbPreText.Location = new System.Drawing.Point(471, 55);
            this.tbPreText.MaxLength = 100;
            this.tbPreText.Name = "tbPreText";
            this.tbPreText.ShowNullText = true;
            this.tbPreText.Size = new System.Drawing.Size(134, 20);
            this.tbPreText.TabIndex = 9;
            this.tbPreText.ThemeName = "ControlDefault";
            this.tbPreText.ToolTipText = null;
            // 
            // lblPreText
            // 
            this.lblPreText.AutoSize = false;
            this.lblPreText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPreText.ForeColor = System.Drawing.Color.Black;
            this.lblPreText.Location = new System.Drawing.Point(380, 55);
            this.lblPreText.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPreText.Name = "lblPreText";
            this.lblPreText.Size = new System.Drawing.Size(85, 20);
            this.lblPreText.TabIndex = 32;
            this.lblPreText.Text = "Pre-Text";
            this.lblPreText.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPreText.ThemeName = "ControlDefault";
            this.lblPreText.ToolTipText = null;
            // 
            // tbPostText
            // 
            this.tbPostText.Disabled = false;
            this.tbPostText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbPostText.IsReadOnlyMt = false;
            this.tbPostText.Location = new System.Drawing.Point(471, 81);
            this.tbPostText.MaxLength = 100;
            this.tbPostText.Name = "tbPostText";
            this.tbPostText.ShowNullText = true;
            this.tbPostText.Size = new System.Drawing.Size(134, 20);
            this.tbPostText.TabIndex = 10;
            this.tbPostText.ThemeName = "ControlDefault";
            this.tbPostText.ToolTipText = null;
            // 
            // lblPostText
            // 
            this.lblPostText.AutoSize = false;
            this.lblPostText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblPostText.ForeColor = System.Drawing.Color.Black;
            this.lblPostText.Location = new System.Drawing.Point(380, 81);
            this.lblPostText.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPostText.Name = "lblPostText";
            this.lblPostText.Size = new System.Drawing.Size(85, 20);
            this.lblPostText.TabIndex = 34;
            this.lblPostText.Text = "Post-Text";
            this.lblPostText.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPostText.ThemeName = "ControlDefault";
            this.lblPostText.ToolTipText = null;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = false;
            this.lblWidth.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWidth.ForeColor = System.Drawing.Color.Black;
            this.lblWidth.Location = new System.Drawing.Point(380, 108);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(85, 20);
            this.lblWidth.TabIndex = 35;
            this.lblWidth.Text = "Width";
            this.lblWidth.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWidth.ThemeName = "ControlDefault";
            this.lblWidth.ToolTipText = null;
            // 
            // scWidth
            // 
            this.scWidth.AutoSize = false;
            this.scWidth.Disabled = false;
            this.scWidth.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scWidth.Location = new System.Drawing.Point(472, 108);
            this.scWidth.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.scWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.scWidth.Name = "scWidth";
            this.scWidth.NullableValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.scWidth.Size = new System.Drawing.Size(49, 20);
            this.scWidth.TabIndex = 11;
            this.scWidth.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scWidth.ToolTipText = null;
            this.scWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // ddFieldArea
            // 
            this.ddFieldArea.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFieldArea.AutoSelectDefaultWhenCleared = true;
            this.ddFieldArea.AutoSize = false;
            this.ddFieldArea.DefaultItemsCountInDropDown = 20;
            this.ddFieldArea.Disabled = false;
            this.ddFieldArea.DropDownAnimationEnabled = true;
            this.ddFieldArea.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddFieldArea.Location = new System.Drawing.Point(96, 3);
            this.ddFieldArea.MaxDropDownItems = 20;
            this.ddFieldArea.Name = "ddFieldArea";
            this.ddFieldArea.Size = new System.Drawing.Size(142, 20);
            this.ddFieldArea.TabIndex = 0;
            this.ddFieldArea.ThemeName = "ControlDefault";
            this.ddFieldArea.ToolTipText = null;
            // 
            // ddFieldName
            // 
            this.ddFieldName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddFieldName.AutoSelectDefaultWhenCleared = true;
            this.ddFieldName.AutoSize = false;
            this.ddFieldName.DefaultItemsCountInDropDown = 20;
            this.ddFieldName.Disabled = false;
            this.ddFieldName.DropDownAnimationEnabled = true;
            this.ddFieldName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddFieldName.Location = new System.Drawing.Point(96, 30);
            this.ddFieldName.MaxDropDownItems = 20;
            this.ddFieldName.Name = "ddFieldName";
            this.ddFieldName.Size = new System.Drawing.Size(222, 20);
            this.ddFieldName.TabIndex = 1;
            this.ddFieldName.ThemeName = "ControlDefault";
            this.ddFieldName.ToolTipText = null;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = false;
            this.lblArea.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblArea.ForeColor = System.Drawing.Color.Black;
            this.lblArea.Location = new System.Drawing.Point(5, 3);
            this.lblArea.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(85, 20);
            this.lblArea.TabIndex = 38;
            this.lblArea.Text = "Field Area";
            this.lblArea.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblArea.ThemeName = "ControlDefault";
            this.lblArea.ToolTipText = null;
            // 
            // lblSearchable
            // 
            this.lblSearchable.AutoSize = false;
            this.lblSearchable.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSearchable.ForeColor = System.Drawing.Color.Black;
            this.lblSearchable.Location = new System.Drawing.Point(380, 134);
            this.lblSearchable.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSearchable.Name = "lblSearchable";
            this.lblSearchable.Size = new System.Drawing.Size(85, 20);
            this.lblSearchable.TabIndex = 40;
            this.lblSearchable.Text = "Searchable";
            this.lblSearchable.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSearchable.ThemeName = "ControlDefault";
            this.lblSearchable.ToolTipText = null;
            // 
            // tgSearchable
            // 
            this.tgSearchable.AllowAnimation = false;
            this.tgSearchable.Disabled = false;
            this.tgSearchable.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgSearchable.Location = new System.Drawing.Point(471, 134);
            this.tgSearchable.Name = "tgSearchable";
            this.tgSearchable.OffText = "NO";
            this.tgSearchable.OnText = "YES";
            this.tgSearchable.Size = new System.Drawing.Size(50, 20);
            this.tgSearchable.SwitchElasticity = 0.2D;
            this.tgSearchable.TabIndex = 12;
            this.tgSearchable.ThemeName = "ControlDefault";
            this.tgSearchable.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgSearchable.ToolTipText = null;
            this.tgSearchable.Value = false;
            // 
            // ViewColumnsChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblSearchable);
            this.Controls.Add(this.tgSearchable);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.ddFieldName);
            this.Controls.Add(this.ddFieldArea);
            this.Controls.Add(this.scWidth);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.tbPostText);
            this.Controls.Add(this.lblPostText);
            this.Controls.Add(this.tbPreText);
            this.Controls.Add(this.lblPreText);
            this.Controls.Add(this.lblAlignment);
            this.Controls.Add(this.ddAlignment);
            this.Controls.Add(this.lblSortOrder);
            this.Controls.Add(this.lblCase);
            this.Controls.Add(this.lblDescending);
            this.Controls.Add(this.ddCase);
            this.Controls.Add(this.tgDescending);
            this.Controls.Add(this.ddSortOrder);
            this.Controls.Add(this.lblColumnName);
            this.Controls.Add(this.lblHideColumn);
            this.Controls.Add(this.tgHideColumn);
            this.Controls.Add(this.lblHideHeading);
            this.Controls.Add(this.tgHideHeading);
            this.Controls.Add(this.tbDisplayName);
            this.Controls.Add(this.lblDisplayName);
            this.Name = "ViewColumnsChildUserControl";
            this.Size = new System.Drawing.Size(628, 165);
            ((System.ComponentModel.ISupportInitialize)(this.lblHideHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgHideHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHideColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgHideColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblColumnName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSortOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDescending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSortOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPreText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPreText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPostText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSearchable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgSearchable)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private prironor.Shared.CustomControls.MtLabel lblHideHeading;
        private prironor.Shared.CustomControls.MtToggle tgHideHeading;
        private prironor.Shared.CustomControls.MtTextBoxControl tbDisplayName;
        private prironor.Shared.CustomControls.MtLabel lblDisplayName;
        private prironor.Shared.CustomControls.MtLabel lblHideColumn;
        private prironor.Shared.CustomControls.MtToggle tgHideColumn;
        private prironor.Shared.CustomControls.MtLabel lblColumnName;
        private prironor.Shared.CustomControls.MtComboBox ddSortOrder;
        private prironor.Shared.CustomControls.MtLabel lblDescending;
        private prironor.Shared.CustomControls.MtToggle tgDescending;
        private prironor.Shared.CustomControls.MtLabel lblSortOrder;
        private prironor.Shared.CustomControls.MtLabel lblAlignment;
        private prironor.Shared.CustomControls.MtComboBox ddAlignment;
        private prironor.Shared.CustomControls.MtLabel lblCase;
        private prironor.Shared.CustomControls.MtComboBox ddCase;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPreText;
        private prironor.Shared.CustomControls.MtLabel lblPreText;
        private prironor.Shared.CustomControls.MtTextBoxControl tbPostText;
        private prironor.Shared.CustomControls.MtLabel lblPostText;
        private prironor.Shared.CustomControls.MtLabel lblWidth;
        private prironor.Shared.CustomControls.MtSpinControl scWidth;
        private prironor.Shared.CustomControls.MtComboBox ddFieldArea;
        private prironor.Shared.CustomControls.MtComboBox ddFieldName;
        private prironor.Shared.CustomControls.MtLabel lblArea;
        private prironor.Shared.CustomControls.MtLabel lblSearchable;
        private prironor.Shared.CustomControls.MtToggle tgSearchable;
    }
}
