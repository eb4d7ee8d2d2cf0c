/*
 * Restores a database from a backup file into a new database. InitializeStart takes a result
 * callback and the shared server-warning panel, builds a view model from those and services
 * resolved from the MEF container, and stores both for later use. The other initialization steps
 * bind the path, new name and browse icon to the view model's restore settings, and register a
 * file-exists rule on the path box. Because they dereference SourceVm, they depend on
 * InitializeStart having succeeded first. A Restore click checks the server status through the
 * shared panel before the view model runs the restore.
 */
namespace prironor.Client.Common.UserControls.Frame
{
    #region Using Statements

    using prironor.Client.Common.ViewModels.Frame;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using prironor.Shared.Base;
    using prironor.Shared.CustomControls;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.Services;
    using prironor.Shared.Interfaces.ViewModels;
    using prironor.Shared.Results;
    using prironor.Mef;
    using prironor.Shared.Services;
    using prironor.Shared.UserControls;

    #endregion //Using Statements

    public class WelcomeRestoreUserControl : MtUserControlBase
    {
        #region Private Declaration

        /// <summary>
        /// Server Not Running Panel
        /// </summary>
        private ServerNotRunningPanel _serverWarningPanel;

        #endregion

        public WelcomeRestoreUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Assigned only in InitializeStart and null before it, so the bindings, the validation
        /// lambda and the Restore handler would throw if reached earlier.
        /// </summary>
        private WelcomeRestoreViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // Expects exactly a result callback taking an int and a string, plus the shared
            // server-warning panel, in that order; anything else returns an invalid-argument error
            // before any service is resolved.
            if (!CheckArgs(args, typeof(Action<int, string>), typeof(ServerNotRunningPanel)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var resultCallback = (Action<int, string>)args[0];
            _serverWarningPanel = (ServerNotRunningPanel)args[1];

            var dirSvc = MefService.GetExportedValue<IDirectoryService>();
            var versionSvc = MefService.GetExportedValue<IDatabaseVersionService>();

            // The callback goes only to the view model; this control never invokes it itself.
            SourceVm = new WelcomeRestoreViewModel(VmSvcPkg, dirSvc, versionSvc, resultCallback);

            // The control passes itself as the view, so the view model can work against this
            // panel.
            var result = SourceVm.Initialize(this);

            // A failed view-model initialization is returned as is, and the base initialization is
            // skipped.
            if (result.IsError)
                return result;

            // The base class receives the same argument array that was just checked.
            return base.InitializeStart(args);
        }

        public override void SetInitialCursorPosition()
        {
            // The backup path box has TabIndex 0, so the cursor starts at the first field in tab
            // order.
            tbRestoreFrom.Focus();
        }

        protected override IResult InitializeDataBindings()
        {
            #region Data Bindings

            // Updates on every keystroke so the file-exists validation and the Restore state
            // follow the typed path.
            BindingService.Set(tbRestoreFrom, "Text", SourceVm.RestoreSettings, () => SourceVm.RestoreSettings.SelectedBackupFileName, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(tbNewDatabaseName, "Text", SourceVm.RestoreSettings, () => SourceVm.RestoreSettings.NewDatabaseName, DataSourceUpdateMode.OnPropertyChanged, true);
            // The designer loads a resource image into pbBrowse, but this binding then supplies
            // BrowseIcon, so the view model controls the icon shown.
            BindingService.Set(pbBrowse, "Image", SourceVm.RestoreSettings, () => SourceVm.RestoreSettings.BrowseIcon, DataSourceUpdateMode.OnPropertyChanged, true);

            // One-way binding: the view model alone decides whether Restore is enabled; the button
            // never writes back.
            BindingService.SetOneWay(btnRestore, "Enabled", SourceVm, () => SourceVm.IsRestoreAllowed);

            #endregion //Data Bindings

            #region UI Events

            btnRestore.Click += BtnRestore_Click;
            // Browsing is delegated to the view model, which is expected to set the file name
            // through the binding.
            pbBrowse.Click += (s, e) => SourceVm.BrowseForFile();

            #endregion

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The rule passes while the panel is inactive, so a hidden panel cannot block
            // validation. While the panel is active, File.Exists returns false for a null or empty
            // path, so an empty box fails the rule.
            var r = new ValidationRule()
            {
                TargetControl = tbRestoreFrom,
                ErrorMessage = "The specified file is not valid or does not exist.",
                ValidationTest = () => !IsActive || File.Exists(SourceVm.RestoreSettings.SelectedBackupFileName)
            };

            rules.Add(r);

            return new Ok();
        }

        /// <summary>
        /// Nothing is saved from this panel; restore happens only through the button.
        /// </summary>
        public override bool SaveChanges()
        {
            return true;
        }

        #region Private Methods

        /// <summary>
        /// Restores the database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRestore_Click(object sender, EventArgs e)
        {
            // The status is refreshed on every click rather than cached, because the server may
            // have stopped since the panel was shown.
            _serverWarningPanel.CheckServerStatus();

            // Restore runs only when the status check just made reports the server as running; if
            // it is not, the click does nothing here, and the shared panel is left to show its own
            // state.
            if (_serverWarningPanel.IsServerRunning)
                SourceVm.RunTool();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private MtTextBoxControl tbRestoreFrom;
        private MtButton btnRestore;
        private MtLabel lblRestoreDatabaseName;
        private MtLabel lblRestoreFrom;
        private MtImageButtonField pbBrowse;
        private MtLabelTitle lblRestoreHint;
        private MtTextBoxControl tbNewDatabaseName;

        /// <summary>
        /// The tab order runs path box (0), browse button (1), database name (2) and Restore (3).
        /// The labels get high indexes (45 to 47), so they stay out of that sequence. The path box
        /// is capped at 250 characters and the database name at 50.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeRestoreUserControl));
            this.tbRestoreFrom = new Shared.CustomControls.MtTextBoxControl();
            this.btnRestore = new Shared.CustomControls.MtButton();
            this.lblRestoreDatabaseName = new Shared.CustomControls.MtLabel();
            this.lblRestoreFrom = new Shared.CustomControls.MtLabel();
            this.pbBrowse = new Shared.CustomControls.MtImageButtonField();
            this.lblRestoreHint = new Shared.CustomControls.MtLabelTitle();
            this.tbNewDatabaseName = new Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbRestoreFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestoreDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestoreFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestoreHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewDatabaseName)).BeginInit();
            this.SuspendLayout();
            // 
            // tbRestoreFrom
            // 
            this.tbRestoreFrom.CausesValidation = false;
            this.tbRestoreFrom.Disabled = false;
            this.tbRestoreFrom.IsReadOnlyMt = false;
            this.tbRestoreFrom.Location = new System.Drawing.Point(140, 57);
            this.tbRestoreFrom.MaxLength = 250;
            this.tbRestoreFrom.Name = "tbRestoreFrom";
            this.tbRestoreFrom.ShowNullText = true;
            this.tbRestoreFrom.Size = new System.Drawing.Size(395, 20);
            this.tbRestoreFrom.TabIndex = 0;
            this.tbRestoreFrom.ThemeName = "ControlDefault";
            this.tbRestoreFrom.ToolTipText = null;
            // 
            // btnRestore
            // 
            this.btnRestore.CausesValidation = false;
            this.btnRestore.Disabled = false;
            this.btnRestore.Location = new System.Drawing.Point(140, 122);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.btnRestore.Size = new System.Drawing.Size(110, 24);
            this.btnRestore.TabIndex = 3;
            this.btnRestore.Text = "Restore Database";
            this.btnRestore.ThemeName = "ControlDefault";
            this.btnRestore.ToolTipText = "";
            // 
            // lblRestoreDatabaseName
            // 
            this.lblRestoreDatabaseName.AutoSize = false;
            this.lblRestoreDatabaseName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRestoreDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.lblRestoreDatabaseName.Location = new System.Drawing.Point(4, 85);
            this.lblRestoreDatabaseName.Name = "lblRestoreDatabaseName";
            this.lblRestoreDatabaseName.Size = new System.Drawing.Size(130, 20);
            this.lblRestoreDatabaseName.TabIndex = 47;
            this.lblRestoreDatabaseName.Text = "Database Name";
            this.lblRestoreDatabaseName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRestoreDatabaseName.ThemeName = "ControlDefault";
            this.lblRestoreDatabaseName.ToolTipText = null;
            // 
            // lblRestoreFrom
            // 
            this.lblRestoreFrom.AutoSize = false;
            this.lblRestoreFrom.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblRestoreFrom.ForeColor = System.Drawing.Color.Black;
            this.lblRestoreFrom.Location = new System.Drawing.Point(4, 57);
            this.lblRestoreFrom.Name = "lblRestoreFrom";
            this.lblRestoreFrom.Size = new System.Drawing.Size(130, 20);
            this.lblRestoreFrom.TabIndex = 46;
            this.lblRestoreFrom.Text = "Backup File to Restore";
            this.lblRestoreFrom.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRestoreFrom.ThemeName = "ControlDefault";
            this.lblRestoreFrom.ToolTipText = null;
            // 
            // pbBrowse
            // 
            this.pbBrowse.CausesValidation = false;
            this.pbBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBrowse.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.pbBrowse.Image = ((System.Drawing.Image)(resources.GetObject("pbBrowse.Image")));
            this.pbBrowse.Location = new System.Drawing.Point(540, 55);
            this.pbBrowse.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.pbBrowse.Name = "pbBrowse";
            this.pbBrowse.SecurityKeyword = prironor.Enum.SecurityKey.NONE;
            this.pbBrowse.Size = new System.Drawing.Size(22, 22);
            this.pbBrowse.TabIndex = 1;
            this.pbBrowse.ThemeName = "ControlDefault";
            this.pbBrowse.ToolTipText = "";
            // 
            // lblRestoreHint
            // 
            this.lblRestoreHint.AutoSize = false;
            this.lblRestoreHint.Location = new System.Drawing.Point(3, 3);
            this.lblRestoreHint.Name = "lblRestoreHint";
            this.lblRestoreHint.Size = new System.Drawing.Size(564, 38);
            this.lblRestoreHint.TabIndex = 45;
            this.lblRestoreHint.Text = "Choose this option if you have a MemberTies database backup file. This will creat" +
    "e a new database, restore the backup contents, and prepare it for use.";
            this.lblRestoreHint.ThemeName = "ControlDefault";
            this.lblRestoreHint.ToolTipText = null;
            // 
            // tbNewDatabaseName
            // 
            this.tbNewDatabaseName.CausesValidation = false;
            this.tbNewDatabaseName.Disabled = false;
            this.tbNewDatabaseName.IsReadOnlyMt = false;
            this.tbNewDatabaseName.Location = new System.Drawing.Point(140, 85);
            this.tbNewDatabaseName.MaxLength = 50;
            this.tbNewDatabaseName.Name = "tbNewDatabaseName";
            this.tbNewDatabaseName.ShowNullText = true;
            this.tbNewDatabaseName.Size = new System.Drawing.Size(171, 20);
            this.tbNewDatabaseName.TabIndex = 2;
            this.tbNewDatabaseName.ThemeName = "ControlDefault";
            this.tbNewDatabaseName.ToolTipText = null;
            // 
            // WelcomeRestoreUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tbRestoreFrom);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.lblRestoreDatabaseName);
            this.Controls.Add(this.lblRestoreFrom);
            this.Controls.Add(this.pbBrowse);
            this.Controls.Add(this.lblRestoreHint);
            this.Controls.Add(this.tbNewDatabaseName);
            this.Name = "WelcomeRestoreUserControl";
            this.Size = new System.Drawing.Size(578, 171);
            ((System.ComponentModel.ISupportInitialize)(this.tbRestoreFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestoreDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestoreFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRestoreHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewDatabaseName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
