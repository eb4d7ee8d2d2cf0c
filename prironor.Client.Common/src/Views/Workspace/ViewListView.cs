/*
 * Lets the user pick a saved view and load it, in a resizable dialog split between a parent list
 * control and a child control. InitializeForm keeps the incoming ViewDataViewMaintDto and
 * initializes the child with the button bar and that data. It then initializes the parent and
 * links the two controls through ListMaintHelper. The title comes from the parent, and the open is
 * logged under the area that matches the workspace type. Load Selected asks the parent to load its
 * selection and passes whether Run Query is checked.
 */
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.Enumerations;

namespace prironor.Client.Common.Views.Workspace {
    [Export("ViewListView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ViewListView : ViewListMaintBase {
        #region ================================================== PRIVATE FIELDS

        /// <summary>
        /// This holds the same DTO object the caller passed in, and both controls receive this
        /// reference, so the caller and the two controls share one DTO.
        /// </summary>
        private ViewDataViewMaintDto _viewData;        

        private System.ComponentModel.IContainer components;
        private MtButton btnLoadView;
        private ViewListParentUserControl ucParent;
        private ViewListChildUserControl ucChild;
        private MtSeparatorHorz mtSeparatorHorz1;
        private MtTableLayoutPanel mtTableLayoutPanel1;
        private MtCheckbox cbxRunQuery;

        #endregion

        #region ================================================== CONTRUCTOR

        public ViewListView() {
            InitializeComponent();
            mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
            ControlModService.SetResizableDialogView(this);
        }

        #endregion

        #region ================================================== OVERRIDES

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {

            var dtoErr = viewDataParm as ViewDataViewMaintDto;
            if (dtoErr == null) {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            _viewData = dtoErr;
            // Because _viewData is the caller's own object, this reset is visible to the caller
            // too.
            _viewData.ViewToApply = null; // type: ViewDto

            // Child should always be initialized first
            var rslt = ucChild.Initialize(MainButtonBar, _viewData);
            if (rslt.IsError) {
                return rslt;
            }
            // Sets the initial Primary user control
            SetPrimaryUserControl(ucChild);

            // The parent gets only the view data, not the button bar, which stays with the child.
            rslt = ucParent.Initialize(_viewData);
            if (rslt.IsError) {
                return rslt;
            }

            // Links the Parent and Child user controls
            rslt = ListMaintHelper.LinkParentAndChild<ViewDto>(ucParent, ucChild, true);
            if (rslt.IsError) {
                return rslt;
            }

            // Sets the dynamic window Title
            Text = ucParent.WindowTitle;

            // The workspace type is read from the DTO itself rather than from Args, and values
            // that match no case skip logging.
            switch (_viewData.WorkspaceType) {
                case WorkspaceTypeEnum.ByTransaction:
                    LogOpenCloseEvent(EventLogArea.TransWorkspaceViews, Text);
                    break;
                case WorkspaceTypeEnum.ByPosting:
                    LogOpenCloseEvent(EventLogArea.PostingWorkspaceViews, Text);
                    break;
                case WorkspaceTypeEnum.ByAutoQuery:
                    LogOpenCloseEvent(EventLogArea.AutoQueryWorkspaceViews, Text);
                    break;
            }
            
            // Assigns event handlers
            SetupButtons();
            SetupToolTips();
            
            // Every failure has already returned, so success here is a new Ok rather than the last
            // link result.
            return new Ok();

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ================================================== SETUP CONTROLS

        private void SetupButtons() {

            // Unwire first (just in case!)
            btnLoadView.Click -= BtnLoadView_Click;
            btnLoadView.Click += BtnLoadView_Click;

            // Keeps the load button in step with the parent control, so disabling the parent also
            // disables Load Selected.
            ucParent.EnabledChanged += (b, e) => btnLoadView.Enabled = ucParent.Enabled;

        }

        private void BtnLoadView_Click(object sender, EventArgs e) {
            ucParent.LoadSelectedView(cbxRunQuery.Checked);
        }

        private void SetupToolTips() {
            cbxRunQuery.ToolTipText = "Run the associated Auto Query (if any) when loading the View.";
        }

        #endregion

        #region ================================================== DESIGNER

        /// <summary>
        /// The layout rows give the parent two thirds and the child one third of the space left
        /// after the auto-sized separator row, and the Run Query box starts checked.
        /// </summary>
        private void InitializeComponent() {
            this.btnLoadView = new MtButton();
            this.ucParent = new ViewListParentUserControl();
            this.ucChild = new ViewListChildUserControl();
            this.mtSeparatorHorz1 = new MtSeparatorHorz();
            this.mtTableLayoutPanel1 = new MtTableLayoutPanel();
            this.cbxRunQuery = new MtCheckbox();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadView)).BeginInit();
            this.mtTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxRunQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new Point(280, 394);
            // 
            // btnLoadView
            // 
            this.btnLoadView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnLoadView.CausesValidation = false;
            this.btnLoadView.Disabled = false;
            this.btnLoadView.Font = new Font("Segoe UI", 8.25F);
            this.btnLoadView.Hidden = false;
            this.btnLoadView.Location = new Point(9, 394);
            this.btnLoadView.Name = "btnLoadView";
            this.btnLoadView.SecurityKeyword = SecurityKey.None;
            this.btnLoadView.Size = new Size(110, 24);
            this.btnLoadView.TabIndex = 5;
            this.btnLoadView.Text = "Load Selected";
            this.btnLoadView.ThemeName = "ControlDefault";
            this.btnLoadView.ToolTipText = "Load the selected view and close.";
            // 
            // ucParent
            // 
            this.ucParent.Dock = DockStyle.Fill;
            this.ucParent.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ucParent.Location = new Point(8, 8);
            this.ucParent.Name = "ucParent";
            this.ucParent.Size = new Size(505, 237);
            this.ucParent.TabIndex = 6;
            this.ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // ucChild
            // 
            this.ucChild.Dock = DockStyle.Fill;
            this.ucChild.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ucChild.Location = new Point(8, 263);
            this.ucChild.Name = "ucChild";
            this.ucChild.Size = new Size(505, 116);
            this.ucChild.TabIndex = 7;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Dock = DockStyle.Top;
            this.mtSeparatorHorz1.Font = new Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new Point(5, 253);
            this.mtSeparatorHorz1.Margin = new Padding(0, 5, 0, 5);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new Size(511, 2);
            this.mtSeparatorHorz1.TabIndex = 8;
            this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // mtTableLayoutPanel1
            // 
            this.mtTableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mtTableLayoutPanel1.BackColor = SystemColors.Control;
            this.mtTableLayoutPanel1.ColumnCount = 1;
            this.mtTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.mtTableLayoutPanel1.Controls.Add(this.ucChild, 0, 2);
            this.mtTableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 0, 1);
            this.mtTableLayoutPanel1.Controls.Add(this.ucParent, 0, 0);
            this.mtTableLayoutPanel1.Font = new Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel1.Location = new Point(0, 1);
            this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            this.mtTableLayoutPanel1.Padding = new Padding(5);
            this.mtTableLayoutPanel1.RowCount = 3;
            this.mtTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 66.66666F));
            this.mtTableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.mtTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            this.mtTableLayoutPanel1.Size = new Size(521, 387);
            this.mtTableLayoutPanel1.TabIndex = 9;
            // 
            // cbxRunQuery
            // 
            this.cbxRunQuery.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbxRunQuery.AutoSize = false;
            this.cbxRunQuery.CheckAlignment = ContentAlignment.MiddleRight;
            this.cbxRunQuery.CheckState = CheckState.Checked;
            this.cbxRunQuery.Font = new Font("Segoe UI", 8.25F);
            this.cbxRunQuery.Location = new Point(125, 396);
            this.cbxRunQuery.Name = "cbxRunQuery";
            this.cbxRunQuery.RightToLeft = RightToLeft.Yes;
            this.cbxRunQuery.Size = new Size(100, 20);
            this.cbxRunQuery.TabIndex = 6;
            this.cbxRunQuery.Text = "Run Query";
            this.cbxRunQuery.TextAlignment = ContentAlignment.MiddleRight;
            this.cbxRunQuery.ThemeName = "ControlDefault";
            this.cbxRunQuery.ToggleState = ToggleState.On;
            this.cbxRunQuery.ToolTipText = null;
            // 
            // ViewListView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(522, 431);
            this.Controls.Add(this.cbxRunQuery);
            this.Controls.Add(this.mtTableLayoutPanel1);
            this.Controls.Add(this.btnLoadView);
            this.MinimumSize = new Size(530, 432);
            this.Name = "ViewListView";
            this.Text = "Load Saved Query";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.btnLoadView, 0);
            this.Controls.SetChildIndex(this.mtTableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.cbxRunQuery, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadView)).EndInit();
            this.mtTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxRunQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
