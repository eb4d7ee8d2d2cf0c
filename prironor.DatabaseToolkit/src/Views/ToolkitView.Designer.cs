namespace prironor.DatabaseToolkit.Views
{
  partial class ToolkitView
  {
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.toolkitPageView = new Telerik.WinControls.UI.RadPageView();
      this.pageReady = new Telerik.WinControls.UI.RadPageViewPage();
      this.ucReady = new prironor.DatabaseToolkit.UserControls.ReadyUserControl();
      this.pageBackupDatabase = new Telerik.WinControls.UI.RadPageViewPage();
      this.ucBackupDatabase = new prironor.DatabaseToolkit.UserControls.BackupDatabaseUserControl();
      this.pageReloadSystemTables = new Telerik.WinControls.UI.RadPageViewPage();
      this.ucReloadSystemTables = new prironor.DatabaseToolkit.UserControls.ReloadSystemTablesUserControl();
      this.pageMaintainTables = new Telerik.WinControls.UI.RadPageViewPage();
      this.ucMaintainTables = new prironor.DatabaseToolkit.UserControls.MaintainTablesUserControl();
      this.pageRestoreDatabase = new Telerik.WinControls.UI.RadPageViewPage();
      this.ucRestoreDatabase = new prironor.DatabaseToolkit.UserControls.RestoreDatabaseUserControl();
      this.pageCreateNewDatabase = new Telerik.WinControls.UI.RadPageViewPage();
      this.ucCreateDatabase = new prironor.DatabaseToolkit.UserControls.CreateDatabaseUserControl();
      this.pageDeleteDatabase = new Telerik.WinControls.UI.RadPageViewPage();
      this.ucDeleteDatabase = new prironor.DatabaseToolkit.UserControls.DeleteDatabaseUserControl();
      this.pageMaintainProfiles = new Telerik.WinControls.UI.RadPageViewPage();
      this.maintainProfilesUserControl1 = new prironor.DatabaseToolkit.UserControls.MaintainProfilesUserControl();
      this.ucServerNotRunning = new prironor.Shared.UserControls.ServerNotRunningPanel();
      this.ToolkitProgressBar = new Telerik.WinControls.UI.RadProgressBar();
      this.btnExitApp = new prironor.Shared.CustomControls.MtButton();
      ((System.ComponentModel.ISupportInitialize)(this.toolkitPageView)).BeginInit();
      this.toolkitPageView.SuspendLayout();
      this.pageReady.SuspendLayout();
      this.pageBackupDatabase.SuspendLayout();
      this.pageReloadSystemTables.SuspendLayout();
      this.pageMaintainTables.SuspendLayout();
      this.pageRestoreDatabase.SuspendLayout();
      this.pageCreateNewDatabase.SuspendLayout();
      this.pageDeleteDatabase.SuspendLayout();
      this.pageMaintainProfiles.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ToolkitProgressBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnExitApp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // toolkitPageView
      // 
      this.toolkitPageView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.toolkitPageView.Controls.Add(this.pageReady);
      this.toolkitPageView.Controls.Add(this.pageBackupDatabase);
      this.toolkitPageView.Controls.Add(this.pageReloadSystemTables);
      this.toolkitPageView.Controls.Add(this.pageMaintainTables);
      this.toolkitPageView.Controls.Add(this.pageRestoreDatabase);
      this.toolkitPageView.Controls.Add(this.pageCreateNewDatabase);
      this.toolkitPageView.Controls.Add(this.pageDeleteDatabase);
      this.toolkitPageView.Controls.Add(this.pageMaintainProfiles);
      this.toolkitPageView.DefaultPage = this.pageReady;
      this.toolkitPageView.Location = new System.Drawing.Point(8, 8);
      this.toolkitPageView.Name = "toolkitPageView";
      this.toolkitPageView.SelectedPage = this.pageReady;
      this.toolkitPageView.Size = new System.Drawing.Size(645, 412);
      this.toolkitPageView.TabIndex = 0;
      this.toolkitPageView.ThemeName = "ControlDefault";
      // 
      // pageReady
      // 
      this.pageReady.Controls.Add(this.ucReady);
      this.pageReady.Image = global::prironor.DatabaseToolkit.Properties.Resources.DbTool_Ready_32x32;
      this.pageReady.Location = new System.Drawing.Point(5, 28);
      this.pageReady.Name = "pageReady";
      this.pageReady.Size = new System.Drawing.Size(635, 380);
      this.pageReady.Text = "Ready";
      this.pageReady.ToolTipText = "Database Toolkit";
      // 
      // ucReady
      // 
      this.ucReady.Location = new System.Drawing.Point(0, 0);
      this.ucReady.Name = "ucReady";
      this.ucReady.Size = new System.Drawing.Size(635, 380);
      this.ucReady.TabIndex = 0;
      // 
      // pageBackupDatabase
      // 
      this.pageBackupDatabase.Controls.Add(this.ucBackupDatabase);
      this.pageBackupDatabase.Image = global::prironor.DatabaseToolkit.Properties.Resources.DbTool_Backup_32x32;
      this.pageBackupDatabase.Location = new System.Drawing.Point(5, 28);
      this.pageBackupDatabase.Name = "pageBackupDatabase";
      this.pageBackupDatabase.Size = new System.Drawing.Size(635, 380);
      this.pageBackupDatabase.Text = "Backup";
      this.pageBackupDatabase.ToolTipText = "Back up a database to a file";
      // 
      // ucBackupDatabase
      // 
      this.ucBackupDatabase.Location = new System.Drawing.Point(0, 0);
      this.ucBackupDatabase.Name = "ucBackupDatabase";
      this.ucBackupDatabase.Size = new System.Drawing.Size(635, 380);
      this.ucBackupDatabase.TabIndex = 0;
      // 
      // pageReloadSystemTables
      // 
      this.pageReloadSystemTables.Controls.Add(this.ucReloadSystemTables);
      this.pageReloadSystemTables.Image = global::prironor.DatabaseToolkit.Properties.Resources.DbTool_Reload_32x32;
      this.pageReloadSystemTables.Location = new System.Drawing.Point(5, 28);
      this.pageReloadSystemTables.Name = "pageReloadSystemTables";
      this.pageReloadSystemTables.Size = new System.Drawing.Size(635, 380);
      this.pageReloadSystemTables.Text = "Reload";
      this.pageReloadSystemTables.ToolTipText = "Reload the system tables of a database";
      // 
      // ucReloadSystemTables
      // 
      this.ucReloadSystemTables.Location = new System.Drawing.Point(0, 0);
      this.ucReloadSystemTables.Name = "ucReloadSystemTables";
      this.ucReloadSystemTables.Size = new System.Drawing.Size(635, 380);
      this.ucReloadSystemTables.TabIndex = 0;
      // 
      // pageMaintainTables
      // 
      this.pageMaintainTables.Controls.Add(this.ucMaintainTables);
      this.pageMaintainTables.Image = global::prironor.DatabaseToolkit.Properties.Resources.DbTool_Maint_32x32;
      this.pageMaintainTables.Location = new System.Drawing.Point(5, 28);
      this.pageMaintainTables.Name = "pageMaintainTables";
      this.pageMaintainTables.Size = new System.Drawing.Size(635, 380);
      this.pageMaintainTables.Text = "Maintain Tables";
      this.pageMaintainTables.ToolTipText = "Check, repair and optimize the tables of a database";
      // 
      // ucMaintainTables
      // 
      this.ucMaintainTables.Location = new System.Drawing.Point(0, 0);
      this.ucMaintainTables.Name = "ucMaintainTables";
      this.ucMaintainTables.Size = new System.Drawing.Size(635, 380);
      this.ucMaintainTables.TabIndex = 0;
      // 
      // pageRestoreDatabase
      // 
      this.pageRestoreDatabase.Controls.Add(this.ucRestoreDatabase);
      this.pageRestoreDatabase.Image = global::prironor.DatabaseToolkit.Properties.Resources.DbTool_RestoreBackup_32x32;
      this.pageRestoreDatabase.Location = new System.Drawing.Point(5, 28);
      this.pageRestoreDatabase.Name = "pageRestoreDatabase";
      this.pageRestoreDatabase.Size = new System.Drawing.Size(635, 380);
      this.pageRestoreDatabase.Text = "Restore";
      this.pageRestoreDatabase.ToolTipText = "Restore a backup file into a new database";
      // 
      // ucRestoreDatabase
      // 
      this.ucRestoreDatabase.Location = new System.Drawing.Point(0, 0);
      this.ucRestoreDatabase.Name = "ucRestoreDatabase";
      this.ucRestoreDatabase.Size = new System.Drawing.Size(635, 380);
      this.ucRestoreDatabase.TabIndex = 0;
      // 
      // pageCreateNewDatabase
      // 
      this.pageCreateNewDatabase.Controls.Add(this.ucCreateDatabase);
      this.pageCreateNewDatabase.Image = global::prironor.DatabaseToolkit.Properties.Resources.DbTool_AddNewDatabase_32x32;
      this.pageCreateNewDatabase.Location = new System.Drawing.Point(5, 28);
      this.pageCreateNewDatabase.Name = "pageCreateNewDatabase";
      this.pageCreateNewDatabase.Size = new System.Drawing.Size(635, 380);
      this.pageCreateNewDatabase.Text = "Create";
      this.pageCreateNewDatabase.ToolTipText = "Create a new database";
      // 
      // ucCreateDatabase
      // 
      this.ucCreateDatabase.Location = new System.Drawing.Point(0, 0);
      this.ucCreateDatabase.Name = "ucCreateDatabase";
      this.ucCreateDatabase.Size = new System.Drawing.Size(635, 380);
      this.ucCreateDatabase.TabIndex = 0;
      // 
      // pageDeleteDatabase
      // 
      this.pageDeleteDatabase.Controls.Add(this.ucDeleteDatabase);
      this.pageDeleteDatabase.Image = global::prironor.DatabaseToolkit.Properties.Resources.DbTool_DeleteDatabase_32x32;
      this.pageDeleteDatabase.Location = new System.Drawing.Point(5, 28);
      this.pageDeleteDatabase.Name = "pageDeleteDatabase";
      this.pageDeleteDatabase.Size = new System.Drawing.Size(635, 380);
      this.pageDeleteDatabase.Text = "Delete";
      this.pageDeleteDatabase.ToolTipText = "Delete a database and its profile";
      // 
      // ucDeleteDatabase
      // 
      this.ucDeleteDatabase.Location = new System.Drawing.Point(0, 0);
      this.ucDeleteDatabase.Name = "ucDeleteDatabase";
      this.ucDeleteDatabase.Size = new System.Drawing.Size(635, 380);
      this.ucDeleteDatabase.TabIndex = 0;
      // 
      // pageMaintainProfiles
      // 
      this.pageMaintainProfiles.Controls.Add(this.maintainProfilesUserControl1);
      this.pageMaintainProfiles.Image = global::prironor.DatabaseToolkit.Properties.Resources.DbTool_Profiles_32x32;
      this.pageMaintainProfiles.Location = new System.Drawing.Point(5, 28);
      this.pageMaintainProfiles.Name = "pageMaintainProfiles";
      this.pageMaintainProfiles.Size = new System.Drawing.Size(635, 380);
      this.pageMaintainProfiles.Text = "Profiles";
      this.pageMaintainProfiles.ToolTipText = "Add, edit and delete database profiles";
      // 
      // maintainProfilesUserControl1
      // 
      this.maintainProfilesUserControl1.Location = new System.Drawing.Point(0, 0);
      this.maintainProfilesUserControl1.Name = "maintainProfilesUserControl1";
      this.maintainProfilesUserControl1.Size = new System.Drawing.Size(635, 380);
      this.maintainProfilesUserControl1.TabIndex = 0;
      // 
      // ucServerNotRunning
      // 
      this.ucServerNotRunning.Location = new System.Drawing.Point(177, 140);
      this.ucServerNotRunning.Name = "ucServerNotRunning";
      this.ucServerNotRunning.Size = new System.Drawing.Size(306, 148);
      this.ucServerNotRunning.TabIndex = 3;
      this.ucServerNotRunning.Visible = false;
      // 
      // ToolkitProgressBar
      // 
      this.ToolkitProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ToolkitProgressBar.Location = new System.Drawing.Point(8, 430);
      this.ToolkitProgressBar.Name = "ToolkitProgressBar";
      this.ToolkitProgressBar.Size = new System.Drawing.Size(520, 24);
      this.ToolkitProgressBar.TabIndex = 1;
      this.ToolkitProgressBar.ThemeName = "ControlDefault";
      this.ToolkitProgressBar.Visible = false;
      // 
      // btnExitApp
      // 
      this.btnExitApp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnExitApp.Location = new System.Drawing.Point(563, 430);
      this.btnExitApp.Name = "btnExitApp";
      this.btnExitApp.Size = new System.Drawing.Size(90, 24);
      this.btnExitApp.TabIndex = 2;
      this.btnExitApp.Text = "Exit";
      this.btnExitApp.ThemeName = "ControlDefault";
      this.btnExitApp.ToolTipText = "Close the Database Toolkit";
      // 
      // ToolkitView
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(661, 462);
      this.Controls.Add(this.ucServerNotRunning);
      this.Controls.Add(this.btnExitApp);
      this.Controls.Add(this.ToolkitProgressBar);
      this.Controls.Add(this.toolkitPageView);
      this.MinimumSize = new System.Drawing.Size(669, 496);
      this.Name = "ToolkitView";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Database Toolkit";
      ((System.ComponentModel.ISupportInitialize)(this.toolkitPageView)).EndInit();
      this.toolkitPageView.ResumeLayout(false);
      this.toolkitPageView.PerformLayout();
      this.pageReady.ResumeLayout(false);
      this.pageBackupDatabase.ResumeLayout(false);
      this.pageReloadSystemTables.ResumeLayout(false);
      this.pageMaintainTables.ResumeLayout(false);
      this.pageRestoreDatabase.ResumeLayout(false);
      this.pageCreateNewDatabase.ResumeLayout(false);
      this.pageDeleteDatabase.ResumeLayout(false);
      this.pageMaintainProfiles.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ToolkitProgressBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.btnExitApp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
