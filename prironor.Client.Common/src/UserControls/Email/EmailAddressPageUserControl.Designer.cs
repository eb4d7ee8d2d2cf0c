namespace prironor.Client.Common.UserControls.Email
{
    using CustomControls = prironor.Shared.CustomControls;

    partial class EmailAddressPageUserControl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(EmailAddressPageUserControl));
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition3 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition4 = new Telerik.WinControls.UI.TableViewDefinition();
            btnSaveAddressList = new CustomControls.MtImageButton();
            btnLoadAddressList = new CustomControls.MtImageButton();
            lblEmailTypeDescription = new CustomControls.MtLabelTitle();
            addressStripView = new CustomControls.MtPageStripView();
            pgTo = new Telerik.WinControls.UI.RadPageViewPage();
            btnToAdd = new CustomControls.MtImageButton();
            btnToRemove = new CustomControls.MtImageButton();
            gvTo = new CustomControls.MtGrid();
            pgCc = new Telerik.WinControls.UI.RadPageViewPage();
            gvCc = new CustomControls.MtGrid();
            btnCcAdd = new CustomControls.MtImageButton();
            btnCcRemove = new CustomControls.MtImageButton();
            pgBcc = new Telerik.WinControls.UI.RadPageViewPage();
            btnBccAdd = new CustomControls.MtImageButton();
            gvBcc = new CustomControls.MtGrid();
            btnBccRemove = new CustomControls.MtImageButton();
            pnlAddresses = new System.Windows.Forms.Panel();
            gvRecipients = new CustomControls.MtGrid();
            mtTableLayoutPanel1 = new CustomControls.MtTableLayoutPanel();
            pnlHeader = new System.Windows.Forms.Panel();
            lblAddressList = new CustomControls.MtLabelTitle();
            ddEmailType = new CustomControls.MtComboBox();
            tgIncludeName = new CustomControls.MtToggle();
            lblEmailType = new CustomControls.MtLabelTitle();
            lblShowNameWithAddress = new CustomControls.MtLabel();
            pnlBottomLeft = new System.Windows.Forms.Panel();
            btnSearch = new CustomControls.MtImageButton();
            btnAdd = new CustomControls.MtImageButton();
            btnDelete = new CustomControls.MtImageButton();
            btnEdit = new CustomControls.MtImageButton();
            ((System.ComponentModel.ISupportInitialize)btnSaveAddressList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnLoadAddressList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblEmailTypeDescription).BeginInit();
            ((System.ComponentModel.ISupportInitialize)addressStripView).BeginInit();
            addressStripView.SuspendLayout();
            pgTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnToAdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnToRemove).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvTo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvTo.MasterTemplate).BeginInit();
            pgCc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gvCc).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvCc.MasterTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCcAdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCcRemove).BeginInit();
            pgBcc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnBccAdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvBcc).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvBcc.MasterTemplate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnBccRemove).BeginInit();
            pnlAddresses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gvRecipients).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvRecipients.MasterTemplate).BeginInit();
            mtTableLayoutPanel1.SuspendLayout();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblAddressList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ddEmailType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tgIncludeName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblEmailType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblShowNameWithAddress).BeginInit();
            pnlBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnSearch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnAdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnDelete).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnEdit).BeginInit();
            SuspendLayout();
            // 
            // btnSaveAddressList
            // 
            btnSaveAddressList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSaveAddressList.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSaveAddressList.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnSaveAddressList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnSaveAddressList.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnSaveAddressList.Image");
            btnSaveAddressList.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnSaveAddressList.Location = new System.Drawing.Point(285, 3);
            btnSaveAddressList.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnSaveAddressList.Name = "btnSaveAddressList";
            btnSaveAddressList.RootElement.EnableBorderHighlight = false;
            btnSaveAddressList.RootElement.EnableFocusBorder = false;
            btnSaveAddressList.SecurityKeyword = Enum.SecurityKey.None;
            btnSaveAddressList.Size = new System.Drawing.Size(27, 27);
            btnSaveAddressList.TabIndex = 8;
            btnSaveAddressList.Text = "mtImageButton1";
            btnSaveAddressList.ThemeName = "ControlDefault";
            btnSaveAddressList.ToolTipText = "";
            // 
            // btnLoadAddressList
            // 
            btnLoadAddressList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnLoadAddressList.Cursor = System.Windows.Forms.Cursors.Hand;
            btnLoadAddressList.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnLoadAddressList.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnLoadAddressList.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnLoadAddressList.Image");
            btnLoadAddressList.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnLoadAddressList.Location = new System.Drawing.Point(256, 3);
            btnLoadAddressList.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnLoadAddressList.Name = "btnLoadAddressList";
            btnLoadAddressList.RootElement.EnableBorderHighlight = false;
            btnLoadAddressList.RootElement.EnableFocusBorder = false;
            btnLoadAddressList.SecurityKeyword = Enum.SecurityKey.None;
            btnLoadAddressList.Size = new System.Drawing.Size(27, 27);
            btnLoadAddressList.TabIndex = 9;
            btnLoadAddressList.Text = "mtImageButton2";
            btnLoadAddressList.ThemeName = "ControlDefault";
            btnLoadAddressList.ToolTipText = "";
            // 
            // lblEmailTypeDescription
            // 
            lblEmailTypeDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblEmailTypeDescription.AutoScroll = true;
            lblEmailTypeDescription.AutoSize = false;
            lblEmailTypeDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblEmailTypeDescription.Location = new System.Drawing.Point(37, 76);
            lblEmailTypeDescription.Name = "lblEmailTypeDescription";
            lblEmailTypeDescription.Padding = new System.Windows.Forms.Padding(5);
            lblEmailTypeDescription.Size = new System.Drawing.Size(296, 208);
            lblEmailTypeDescription.TabIndex = 14;
            lblEmailTypeDescription.Text = "Describe email types...";
            lblEmailTypeDescription.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            lblEmailTypeDescription.ThemeName = "ControlDefault";
            lblEmailTypeDescription.ToolTipText = null;
            // 
            // addressStripView
            // 
            addressStripView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            addressStripView.Controls.Add(pgTo);
            addressStripView.Controls.Add(pgCc);
            addressStripView.Controls.Add(pgBcc);
            addressStripView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            addressStripView.Location = new System.Drawing.Point(11, 0);
            addressStripView.Margin = new System.Windows.Forms.Padding(0);
            addressStripView.Name = "addressStripView";
            addressStripView.SelectedPage = pgTo;
            addressStripView.Size = new System.Drawing.Size(354, 295);
            addressStripView.TabIndex = 16;
            addressStripView.ThemeName = "ControlDefault";
            // 
            // pgTo
            // 
            pgTo.Controls.Add(btnToAdd);
            pgTo.Controls.Add(btnToRemove);
            pgTo.Controls.Add(gvTo);
            pgTo.ItemSize = new System.Drawing.SizeF(51F, 26F);
            pgTo.Location = new System.Drawing.Point(5, 30);
            pgTo.Name = "pgTo";
            pgTo.Size = new System.Drawing.Size(344, 260);
            pgTo.Tag = "TO";
            pgTo.Text = "TO List";
            // 
            // btnToAdd
            // 
            btnToAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnToAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            btnToAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnToAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnToAdd.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnToAdd.Image");
            btnToAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnToAdd.Location = new System.Drawing.Point(0, 95);
            btnToAdd.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnToAdd.Name = "btnToAdd";
            btnToAdd.RootElement.EnableBorderHighlight = false;
            btnToAdd.RootElement.EnableFocusBorder = false;
            btnToAdd.SecurityKeyword = Enum.SecurityKey.None;
            btnToAdd.Size = new System.Drawing.Size(27, 27);
            btnToAdd.TabIndex = 10;
            btnToAdd.Text = "mtImageButton7";
            btnToAdd.ThemeName = "ControlDefault";
            btnToAdd.ToolTipText = "";
            // 
            // btnToRemove
            // 
            btnToRemove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnToRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            btnToRemove.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnToRemove.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnToRemove.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnToRemove.Image");
            btnToRemove.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnToRemove.Location = new System.Drawing.Point(0, 126);
            btnToRemove.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnToRemove.Name = "btnToRemove";
            btnToRemove.RootElement.EnableBorderHighlight = false;
            btnToRemove.RootElement.EnableFocusBorder = false;
            btnToRemove.SecurityKeyword = Enum.SecurityKey.None;
            btnToRemove.Size = new System.Drawing.Size(27, 27);
            btnToRemove.TabIndex = 11;
            btnToRemove.Text = "mtImageButton8";
            btnToRemove.ThemeName = "ControlDefault";
            btnToRemove.ToolTipText = "";
            // 
            // gvTo
            // 
            gvTo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gvTo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvTo.Location = new System.Drawing.Point(32, 3);
            // 
            // 
            // 
            gvTo.MasterTemplate.AllowAddNewRow = false;
            gvTo.MasterTemplate.AllowCellContextMenu = false;
            gvTo.MasterTemplate.AllowColumnChooser = false;
            gvTo.MasterTemplate.AllowColumnHeaderContextMenu = false;
            gvTo.MasterTemplate.AllowDeleteRow = false;
            gvTo.MasterTemplate.AllowDragToGroup = false;
            gvTo.MasterTemplate.AllowEditRow = false;
            gvTo.MasterTemplate.AllowRowHeaderContextMenu = false;
            gvTo.MasterTemplate.AutoGenerateColumns = false;
            gvTo.MasterTemplate.ShowFilteringRow = false;
            gvTo.MasterTemplate.ViewDefinition = tableViewDefinition1;
            gvTo.Name = "gvTo";
            gvTo.ShowGroupPanel = false;
            gvTo.Size = new System.Drawing.Size(312, 254);
            gvTo.TabIndex = 6;
            gvTo.ThemeName = "ControlDefault";
            // 
            // pgCc
            // 
            pgCc.Controls.Add(gvCc);
            pgCc.Controls.Add(btnCcAdd);
            pgCc.Controls.Add(btnCcRemove);
            pgCc.ItemSize = new System.Drawing.SizeF(48F, 26F);
            pgCc.Location = new System.Drawing.Point(5, 30);
            pgCc.Name = "pgCc";
            pgCc.Size = new System.Drawing.Size(392, 414);
            pgCc.Tag = "CC";
            pgCc.Text = "CC List";
            // 
            // gvCc
            // 
            gvCc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gvCc.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvCc.Location = new System.Drawing.Point(32, 3);
            // 
            // 
            // 
            gvCc.MasterTemplate.AllowAddNewRow = false;
            gvCc.MasterTemplate.AllowCellContextMenu = false;
            gvCc.MasterTemplate.AllowColumnChooser = false;
            gvCc.MasterTemplate.AllowColumnHeaderContextMenu = false;
            gvCc.MasterTemplate.AllowDeleteRow = false;
            gvCc.MasterTemplate.AllowDragToGroup = false;
            gvCc.MasterTemplate.AllowEditRow = false;
            gvCc.MasterTemplate.AllowRowHeaderContextMenu = false;
            gvCc.MasterTemplate.AutoGenerateColumns = false;
            gvCc.MasterTemplate.ShowFilteringRow = false;
            gvCc.MasterTemplate.ViewDefinition = tableViewDefinition2;
            gvCc.Name = "gvCc";
            gvCc.ShowGroupPanel = false;
            gvCc.Size = new System.Drawing.Size(360, 408);
            gvCc.TabIndex = 7;
            gvCc.ThemeName = "ControlDefault";
            // 
            // btnCcAdd
            // 
            btnCcAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCcAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCcAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnCcAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnCcAdd.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnCcAdd.Image");
            btnCcAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnCcAdd.Location = new System.Drawing.Point(0, 172);
            btnCcAdd.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnCcAdd.Name = "btnCcAdd";
            btnCcAdd.RootElement.EnableBorderHighlight = false;
            btnCcAdd.RootElement.EnableFocusBorder = false;
            btnCcAdd.SecurityKeyword = Enum.SecurityKey.None;
            btnCcAdd.Size = new System.Drawing.Size(27, 27);
            btnCcAdd.TabIndex = 12;
            btnCcAdd.Text = "mtImageButton10";
            btnCcAdd.ThemeName = "ControlDefault";
            btnCcAdd.ToolTipText = "";
            // 
            // btnCcRemove
            // 
            btnCcRemove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCcRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCcRemove.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnCcRemove.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnCcRemove.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnCcRemove.Image");
            btnCcRemove.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnCcRemove.Location = new System.Drawing.Point(0, 203);
            btnCcRemove.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnCcRemove.Name = "btnCcRemove";
            btnCcRemove.RootElement.EnableBorderHighlight = false;
            btnCcRemove.RootElement.EnableFocusBorder = false;
            btnCcRemove.SecurityKeyword = Enum.SecurityKey.None;
            btnCcRemove.Size = new System.Drawing.Size(27, 27);
            btnCcRemove.TabIndex = 13;
            btnCcRemove.Text = "mtImageButton9";
            btnCcRemove.ThemeName = "ControlDefault";
            btnCcRemove.ToolTipText = "";
            // 
            // pgBcc
            // 
            pgBcc.Controls.Add(btnBccAdd);
            pgBcc.Controls.Add(gvBcc);
            pgBcc.Controls.Add(btnBccRemove);
            pgBcc.ItemSize = new System.Drawing.SizeF(55F, 26F);
            pgBcc.Location = new System.Drawing.Point(5, 30);
            pgBcc.Name = "pgBcc";
            pgBcc.Size = new System.Drawing.Size(392, 414);
            pgBcc.Tag = "BCC";
            pgBcc.Text = "BCC List";
            // 
            // btnBccAdd
            // 
            btnBccAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnBccAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            btnBccAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnBccAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnBccAdd.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnBccAdd.Image");
            btnBccAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnBccAdd.Location = new System.Drawing.Point(0, 172);
            btnBccAdd.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnBccAdd.Name = "btnBccAdd";
            btnBccAdd.RootElement.EnableBorderHighlight = false;
            btnBccAdd.RootElement.EnableFocusBorder = false;
            btnBccAdd.SecurityKeyword = Enum.SecurityKey.None;
            btnBccAdd.Size = new System.Drawing.Size(27, 27);
            btnBccAdd.TabIndex = 12;
            btnBccAdd.Text = "mtImageButton12";
            btnBccAdd.ThemeName = "ControlDefault";
            btnBccAdd.ToolTipText = "";
            // 
            // gvBcc
            // 
            gvBcc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gvBcc.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvBcc.Location = new System.Drawing.Point(32, 3);
            // 
            // 
            // 
            gvBcc.MasterTemplate.AllowAddNewRow = false;
            gvBcc.MasterTemplate.AllowCellContextMenu = false;
            gvBcc.MasterTemplate.AllowColumnChooser = false;
            gvBcc.MasterTemplate.AllowColumnHeaderContextMenu = false;
            gvBcc.MasterTemplate.AllowDeleteRow = false;
            gvBcc.MasterTemplate.AllowDragToGroup = false;
            gvBcc.MasterTemplate.AllowEditRow = false;
            gvBcc.MasterTemplate.AllowRowHeaderContextMenu = false;
            gvBcc.MasterTemplate.AutoGenerateColumns = false;
            gvBcc.MasterTemplate.ShowFilteringRow = false;
            gvBcc.MasterTemplate.ViewDefinition = tableViewDefinition3;
            gvBcc.Name = "gvBcc";
            gvBcc.ShowGroupPanel = false;
            gvBcc.Size = new System.Drawing.Size(360, 408);
            gvBcc.TabIndex = 7;
            gvBcc.ThemeName = "ControlDefault";
            // 
            // btnBccRemove
            // 
            btnBccRemove.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnBccRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            btnBccRemove.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnBccRemove.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnBccRemove.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnBccRemove.Image");
            btnBccRemove.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnBccRemove.Location = new System.Drawing.Point(0, 203);
            btnBccRemove.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnBccRemove.Name = "btnBccRemove";
            btnBccRemove.RootElement.EnableBorderHighlight = false;
            btnBccRemove.RootElement.EnableFocusBorder = false;
            btnBccRemove.SecurityKeyword = Enum.SecurityKey.None;
            btnBccRemove.Size = new System.Drawing.Size(27, 27);
            btnBccRemove.TabIndex = 13;
            btnBccRemove.Text = "mtImageButton11";
            btnBccRemove.ThemeName = "ControlDefault";
            btnBccRemove.ToolTipText = "";
            // 
            // pnlAddresses
            // 
            pnlAddresses.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlAddresses.Controls.Add(addressStripView);
            pnlAddresses.Controls.Add(lblEmailTypeDescription);
            pnlAddresses.Location = new System.Drawing.Point(330, 41);
            pnlAddresses.Name = "pnlAddresses";
            pnlAddresses.Size = new System.Drawing.Size(369, 295);
            pnlAddresses.TabIndex = 16;
            // 
            // gvRecipients
            // 
            gvRecipients.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gvRecipients.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvRecipients.Location = new System.Drawing.Point(8, 41);
            // 
            // 
            // 
            gvRecipients.MasterTemplate.AllowAddNewRow = false;
            gvRecipients.MasterTemplate.AllowCellContextMenu = false;
            gvRecipients.MasterTemplate.AllowColumnChooser = false;
            gvRecipients.MasterTemplate.AllowColumnHeaderContextMenu = false;
            gvRecipients.MasterTemplate.AllowDeleteRow = false;
            gvRecipients.MasterTemplate.AllowDragToGroup = false;
            gvRecipients.MasterTemplate.AllowEditRow = false;
            gvRecipients.MasterTemplate.AllowRowHeaderContextMenu = false;
            gvRecipients.MasterTemplate.AutoGenerateColumns = false;
            gvRecipients.MasterTemplate.ShowFilteringRow = false;
            gvRecipients.MasterTemplate.ViewDefinition = tableViewDefinition4;
            gvRecipients.Name = "gvRecipients";
            gvRecipients.ShowGroupPanel = false;
            gvRecipients.Size = new System.Drawing.Size(316, 295);
            gvRecipients.TabIndex = 0;
            gvRecipients.ThemeName = "ControlDefault";
            // 
            // mtTableLayoutPanel1
            // 
            mtTableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            mtTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(230, 239, 255);
            mtTableLayoutPanel1.ColumnCount = 2;
            mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.19799F));
            mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.80201F));
            mtTableLayoutPanel1.Controls.Add(pnlAddresses, 1, 1);
            mtTableLayoutPanel1.Controls.Add(gvRecipients, 0, 1);
            mtTableLayoutPanel1.Controls.Add(pnlHeader, 0, 0);
            mtTableLayoutPanel1.Controls.Add(pnlBottomLeft, 0, 2);
            mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            mtTableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            mtTableLayoutPanel1.RowCount = 3;
            mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mtTableLayoutPanel1.Size = new System.Drawing.Size(707, 382);
            mtTableLayoutPanel1.TabIndex = 16;
            // 
            // pnlHeader
            // 
            mtTableLayoutPanel1.SetColumnSpan(pnlHeader, 2);
            pnlHeader.Controls.Add(lblAddressList);
            pnlHeader.Controls.Add(ddEmailType);
            pnlHeader.Controls.Add(tgIncludeName);
            pnlHeader.Controls.Add(lblEmailType);
            pnlHeader.Controls.Add(lblShowNameWithAddress);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlHeader.Location = new System.Drawing.Point(8, 8);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(691, 27);
            pnlHeader.TabIndex = 17;
            // 
            // lblAddressList
            // 
            lblAddressList.AutoSize = false;
            lblAddressList.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAddressList.Location = new System.Drawing.Point(3, 5);
            lblAddressList.Name = "lblAddressList";
            lblAddressList.Size = new System.Drawing.Size(82, 18);
            lblAddressList.TabIndex = 13;
            lblAddressList.Text = "Address List";
            lblAddressList.ThemeName = "ControlDefault";
            lblAddressList.ToolTipText = null;
            // 
            // ddEmailType
            // 
            ddEmailType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ddEmailType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            ddEmailType.AutoSelectDefaultWhenCleared = true;
            ddEmailType.AutoSize = false;
            ddEmailType.DefaultItemsCountInDropDown = 20;
            ddEmailType.Disabled = false;
            ddEmailType.DropDownAnimationEnabled = true;
            ddEmailType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            ddEmailType.Location = new System.Drawing.Point(562, 5);
            ddEmailType.MaxDropDownItems = 20;
            ddEmailType.Name = "ddEmailType";
            ddEmailType.Size = new System.Drawing.Size(125, 20);
            ddEmailType.TabIndex = 5;
            ddEmailType.ThemeName = "ControlDefault";
            ddEmailType.ToolTipText = null;
            // 
            // tgIncludeName
            // 
            tgIncludeName.AllowAnimation = false;
            tgIncludeName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tgIncludeName.Disabled = false;
            tgIncludeName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            tgIncludeName.Location = new System.Drawing.Point(266, 4);
            tgIncludeName.Name = "tgIncludeName";
            tgIncludeName.OffText = "NO";
            tgIncludeName.OnText = "YES";
            tgIncludeName.Size = new System.Drawing.Size(50, 20);
            tgIncludeName.SwitchElasticity = 0.2D;
            tgIncludeName.TabIndex = 10;
            tgIncludeName.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            tgIncludeName.ToolTipText = null;
            // 
            // lblEmailType
            // 
            lblEmailType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblEmailType.AutoSize = false;
            lblEmailType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblEmailType.Location = new System.Drawing.Point(466, 5);
            lblEmailType.Name = "lblEmailType";
            lblEmailType.Size = new System.Drawing.Size(90, 18);
            lblEmailType.TabIndex = 12;
            lblEmailType.Text = "Email Type";
            lblEmailType.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblEmailType.ThemeName = "ControlDefault";
            lblEmailType.ToolTipText = null;
            // 
            // lblShowNameWithAddress
            // 
            lblShowNameWithAddress.Anchor = System.Windows.Forms.AnchorStyles.Top;
            lblShowNameWithAddress.AutoSize = false;
            lblShowNameWithAddress.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblShowNameWithAddress.Location = new System.Drawing.Point(107, 5);
            lblShowNameWithAddress.Name = "lblShowNameWithAddress";
            lblShowNameWithAddress.Size = new System.Drawing.Size(153, 18);
            lblShowNameWithAddress.TabIndex = 11;
            lblShowNameWithAddress.Text = "Show Name with Address";
            lblShowNameWithAddress.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lblShowNameWithAddress.ThemeName = "ControlDefault";
            lblShowNameWithAddress.ToolTipText = null;
            // 
            // pnlBottomLeft
            // 
            pnlBottomLeft.Controls.Add(btnLoadAddressList);
            pnlBottomLeft.Controls.Add(btnSaveAddressList);
            pnlBottomLeft.Controls.Add(btnSearch);
            pnlBottomLeft.Controls.Add(btnAdd);
            pnlBottomLeft.Controls.Add(btnDelete);
            pnlBottomLeft.Controls.Add(btnEdit);
            pnlBottomLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBottomLeft.Location = new System.Drawing.Point(8, 342);
            pnlBottomLeft.Name = "pnlBottomLeft";
            pnlBottomLeft.Size = new System.Drawing.Size(316, 32);
            pnlBottomLeft.TabIndex = 16;
            // 
            // btnSearch
            // 
            btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSearch.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnSearch.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnSearch.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnSearch.Image");
            btnSearch.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnSearch.Location = new System.Drawing.Point(0, 2);
            btnSearch.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnSearch.Name = "btnSearch";
            btnSearch.RootElement.EnableBorderHighlight = false;
            btnSearch.RootElement.EnableFocusBorder = false;
            btnSearch.SecurityKeyword = Enum.SecurityKey.None;
            btnSearch.Size = new System.Drawing.Size(27, 27);
            btnSearch.TabIndex = 9;
            btnSearch.Text = "mtImageButton3";
            btnSearch.ThemeName = "ControlDefault";
            btnSearch.ToolTipText = "";
            // 
            // btnAdd
            // 
            btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAdd.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnAdd.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnAdd.Image");
            btnAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnAdd.Location = new System.Drawing.Point(29, 2);
            btnAdd.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnAdd.Name = "btnAdd";
            btnAdd.RootElement.EnableBorderHighlight = false;
            btnAdd.RootElement.EnableFocusBorder = false;
            btnAdd.SecurityKeyword = Enum.SecurityKey.None;
            btnAdd.Size = new System.Drawing.Size(27, 27);
            btnAdd.TabIndex = 9;
            btnAdd.Text = "mtImageButton4";
            btnAdd.ThemeName = "ControlDefault";
            btnAdd.ToolTipText = "";
            // 
            // btnDelete
            // 
            btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            btnDelete.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnDelete.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnDelete.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnDelete.Image");
            btnDelete.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnDelete.Location = new System.Drawing.Point(87, 2);
            btnDelete.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnDelete.Name = "btnDelete";
            btnDelete.RootElement.EnableBorderHighlight = false;
            btnDelete.RootElement.EnableFocusBorder = false;
            btnDelete.SecurityKeyword = Enum.SecurityKey.None;
            btnDelete.Size = new System.Drawing.Size(27, 27);
            btnDelete.TabIndex = 9;
            btnDelete.Text = "mtImageButton6";
            btnDelete.ThemeName = "ControlDefault";
            btnDelete.ToolTipText = "";
            // 
            // btnEdit
            // 
            btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEdit.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnEdit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnEdit.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnEdit.Image");
            btnEdit.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnEdit.Location = new System.Drawing.Point(58, 2);
            btnEdit.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            btnEdit.Name = "btnEdit";
            btnEdit.RootElement.EnableBorderHighlight = false;
            btnEdit.RootElement.EnableFocusBorder = false;
            btnEdit.SecurityKeyword = Enum.SecurityKey.None;
            btnEdit.Size = new System.Drawing.Size(27, 27);
            btnEdit.TabIndex = 9;
            btnEdit.Text = "mtImageButton5";
            btnEdit.ThemeName = "ControlDefault";
            btnEdit.ToolTipText = "";
            // 
            // EmailAddressPageUserControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(mtTableLayoutPanel1);
            Name = "EmailAddressPageUserControl";
            Size = new System.Drawing.Size(713, 388);
            ((System.ComponentModel.ISupportInitialize)btnSaveAddressList).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnLoadAddressList).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblEmailTypeDescription).EndInit();
            ((System.ComponentModel.ISupportInitialize)addressStripView).EndInit();
            addressStripView.ResumeLayout(false);
            pgTo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnToAdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnToRemove).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvTo.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvTo).EndInit();
            pgCc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gvCc.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvCc).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCcAdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCcRemove).EndInit();
            pgBcc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnBccAdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvBcc.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvBcc).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnBccRemove).EndInit();
            pnlAddresses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gvRecipients.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvRecipients).EndInit();
            mtTableLayoutPanel1.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lblAddressList).EndInit();
            ((System.ComponentModel.ISupportInitialize)ddEmailType).EndInit();
            ((System.ComponentModel.ISupportInitialize)tgIncludeName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblEmailType).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblShowNameWithAddress).EndInit();
            pnlBottomLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnSearch).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnAdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnDelete).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnEdit).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private CustomControls.MtImageButton btnSaveAddressList;
        private CustomControls.MtImageButton btnLoadAddressList;
        private CustomControls.MtLabelTitle lblEmailTypeDescription;
        private CustomControls.MtPageStripView addressStripView;
        private Telerik.WinControls.UI.RadPageViewPage pgTo;
        private CustomControls.MtImageButton btnToAdd;
        private CustomControls.MtImageButton btnToRemove;
        private CustomControls.MtGrid gvTo;
        private Telerik.WinControls.UI.RadPageViewPage pgCc;
        private CustomControls.MtGrid gvCc;
        private CustomControls.MtImageButton btnCcAdd;
        private CustomControls.MtImageButton btnCcRemove;
        private Telerik.WinControls.UI.RadPageViewPage pgBcc;
        private CustomControls.MtImageButton btnBccAdd;
        private CustomControls.MtGrid gvBcc;
        private CustomControls.MtImageButton btnBccRemove;
        private System.Windows.Forms.Panel pnlAddresses;
        private CustomControls.MtGrid gvRecipients;
        private CustomControls.MtTableLayoutPanel mtTableLayoutPanel1;
        private System.Windows.Forms.Panel pnlHeader;
        private CustomControls.MtLabelTitle lblAddressList;
        private CustomControls.MtComboBox ddEmailType;
        private CustomControls.MtToggle tgIncludeName;
        private CustomControls.MtLabelTitle lblEmailType;
        private CustomControls.MtLabel lblShowNameWithAddress;
        private System.Windows.Forms.Panel pnlBottomLeft;
        private CustomControls.MtImageButton btnSearch;
        private CustomControls.MtImageButton btnAdd;
        private CustomControls.MtImageButton btnDelete;
        private CustomControls.MtImageButton btnEdit;
    }
}
