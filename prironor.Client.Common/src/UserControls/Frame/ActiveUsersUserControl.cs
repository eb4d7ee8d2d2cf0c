/*
 * Shows the active users in a read-only grid and lets one selected user be disconnected through a
 * secured button. InitializeStart builds the grid columns, creates and initializes the view model,
 * and wires the button. InitializeDataBindings then binds the grid's data source and the button's
 * enabled state to that view model and forwards each selection change to it. The disconnect itself
 * is handed to the view model.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.Frame
{
    public partial class ActiveUsersUserControl : MtUserControlBase
    {
        #region Fields

        /// <summary>
        /// Owns the tool tip created in InitializeComponent; Dispose releases it together with this
        /// control.
        /// </summary>
        private IContainer? components;
        private ToolTip toolTip1;
        private MtGrid gvMain;
        private MtButton btnDisconnect;

        #endregion

        #region Constructor

        public ActiveUsersUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only in InitializeStart, while the bindings and both event handlers dereference
        /// it, so none of them may run before that call.
        /// </summary>
        private ActiveUsersViewModel SourceVm { get; set; }

        #endregion

        #region UserControlBase Members

        protected override IResult InitializeStart(object?[]? args)
        {
            // Single selection keeps the disconnect action on at most one user at a time.
            gvMain.MultiSelect = false;
            // Columns are created from ActiveUserDto because the designer turns off
            // AutoGenerateColumns.
            gvMain.CreateColumns<ActiveUserDto>();
            
            SourceVm = new ActiveUsersViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            // Buttons are wired even when view-model initialization fails; that result is still
            // returned to the caller.
            SetupButtons();

            return result;
        }

        /// <summary>
        /// Passes SourceVm to BindingService directly, so this has to run after InitializeStart has
        /// assigned it.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(gvMain,          nameof(gvMain.DataSource), SourceVm, () => SourceVm.ActiveUserList, DataSourceUpdateMode.OnPropertyChanged);
            // The view model receives the grid's selected rows on every selection change, which it
            // can use for IsDisconnectEnabled.
            gvMain.SelectionChanged += (b, e) => SourceVm.ListSelectionChanged(gvMain.SelectedRows);

            // One-way binding: only the view model decides whether the button is enabled.
            BindingService.SetOneWay(btnDisconnect,       nameof(btnDisconnect.Enabled), SourceVm, () => SourceVm.IsDisconnectEnabled);
            return new Ok();
        }

        /// <summary>
        /// Nothing on this control is edited in place, so there is no pending state to write and
        /// the save always reports success.
        /// </summary>
        public override bool SaveChanges() { return true; }
        
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handle button events
        /// </summary>
        private void SetupButtons()
        {
            btnDisconnect.ToolTipText = "Clear the selected user's connection information. Be sure the user is not using the system before disconnecting them.";
            // ClickSecure is used rather than Click, so the handler runs under the button's
            // security keyword. The keyword is set here because the designer leaves it at None.
            btnDisconnect.ClickSecure += (b, e) => SourceVm.DisconnectUser();
            btnDisconnect.SecurityKeyword = SecurityKey.DisconnectUser;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components stays null until InitializeComponent runs, so the check skips disposal
            // for a control whose designer setup never happened.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit is paired with an EndInit at the end, so the grid and button apply their
        /// settings as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            this.toolTip1 = new ToolTip(this.components);
            this.gvMain = new MtGrid();
            this.btnDisconnect = new MtButton();
            ((ISupportInitialize)(this.gvMain)).BeginInit();
            ((ISupportInitialize)(this.gvMain.MasterTemplate)).BeginInit();
            ((ISupportInitialize)(this.btnDisconnect)).BeginInit();
            this.SuspendLayout();
            // 
            // gvMain
            // 
            this.gvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gvMain.Location = new Point(4, 4);
            // 
            // 
            // 
            this.gvMain.MasterTemplate.AllowAddNewRow = false;
            this.gvMain.MasterTemplate.AllowCellContextMenu = false;
            this.gvMain.MasterTemplate.AllowColumnChooser = false;
            this.gvMain.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gvMain.MasterTemplate.AllowDeleteRow = false;
            this.gvMain.MasterTemplate.AllowDragToGroup = false;
            this.gvMain.MasterTemplate.AllowEditRow = false;
            this.gvMain.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gvMain.MasterTemplate.AutoGenerateColumns = false;
            this.gvMain.MasterTemplate.ShowFilteringRow = false;
            this.gvMain.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvMain.Name = "gvMain";
            this.gvMain.ShowGroupPanel = false;
            this.gvMain.Size = new Size(481, 194);
            this.gvMain.TabIndex = 0;
            this.gvMain.ThemeName = "ControlDefault";
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDisconnect.CausesValidation = false;
            this.btnDisconnect.Disabled = false;
            this.btnDisconnect.Hidden = false;
            this.btnDisconnect.Location = new Point(4, 205);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.SecurityKeyword = SecurityKey.None;
            this.btnDisconnect.Size = new Size(110, 24);
            this.btnDisconnect.TabIndex = 1;
            this.btnDisconnect.Text = "Disconnect User";
            this.btnDisconnect.ThemeName = "ControlDefault";
            this.btnDisconnect.ToolTipText = "";
            // 
            // ActiveUsersUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.btnDisconnect);
            this.Controls.Add(this.gvMain);
            this.Name = "ActiveUsersUserControl";
            this.Size = new Size(490, 239);
            ((ISupportInitialize)(this.gvMain.MasterTemplate)).EndInit();
            ((ISupportInitialize)(this.gvMain)).EndInit();
            ((ISupportInitialize)(this.btnDisconnect)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
