/*
 * Maintains the user's tab list for one workspace type, using a parent list control and a child
 * detail control linked through a list-maintenance helper. InitializeForm validates the workspace
 * type, initializes the child with the button bar and the parent with the workspace type and an
 * input service, then links the two for UserTabDto items. The caption comes from the parent
 * control. A Reset button restores the parent's tabs and follows the parent's Enabled state, and
 * opening is logged under an area chosen from the workspace type.
 */
using System;
using prironor.Enum;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Services;
using prironor.Mef;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Shared.Results;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.CustomControls;
using prironor.Shared.Services;
using prironor.Shared.DTOs.Settings;

namespace prironor.Client.Common.Views.Workspace
{
    [System.ComponentModel.Composition.Export("MaintainUserTabsView", typeof(Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class MaintainUserTabsView : ViewListMaintBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        #region MaintainUserTabsView

        public MaintainUserTabsView()
        {
            InitializeComponent();
            // Replaces the panel color set in the designer with the shared form background color.
            mtTableLayoutPanel1.BackColor = prironor.Enum.CommonColors.FormBkgColor;
            ControlModService.SetResizableDialogView(this);
        }

        #endregion

        #region InitializeForm

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Sets up form event handlers and initializes data.  
        /// </summary>
        /// --------------------------------------------------------------------------------
        protected override IResult InitializeForm(object sender, EventArgs eventArgs,
            ViewDataDto viewDataParm)
        {
            // Get required services.
            var workspaceType = (viewDataParm as ViewDataTDto<WorkspaceTypeEnum>);
            if (workspaceType == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // The input service is resolved from the MEF container and is given only to the parent
            // control.
            var inputSvc = MefService.GetExportedValue<IInputService>();

            // The child is initialized and registered as primary before the parent is set up; each
            // step stops at the first error and returns it unchanged.
            var result = ucChild.Initialize(MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            // Tell the base class which user control is the primary one so it can
            // position related controls correctly.
            SetPrimaryUserControl(ucChild);

            // Initialize the parent with any initial content and services it needs.
            result = ucParent.Initialize(workspaceType.Value, inputSvc);
            if (result.IsError)
            {
                return result;
            }

            // Linking happens only after both controls have initialized successfully, with both
            // sides typed on UserTabDto.
            result = ListMaintHelper.LinkParentAndChild<UserTabDto>(ucParent, ucChild, true);
            if (result.IsError)
            {
                return result;
            }

            // Resetting is handed entirely to the parent control.
            btnReset.ClickSecure += (b, e) => ucParent.ResetTabs();

            // Replaces the designer placeholder "Title"; WindowTitle is read after the parent's
            // Initialize, and the logging below uses this caption, so this assignment must come
            // first.
            Text = ucParent.WindowTitle;

            // One-way binding: the Reset button's Enabled tracks the parent control's Enabled, so
            // Reset is unavailable whenever the parent is disabled.
            BindingService.SetOneWay(btnReset, "Enabled", ucParent, () => ucParent.Enabled);

            // Log the open of the Maintain User Tabs form
            SetupOpenCloseLogging(workspaceType.Value);
            
            return new Ok();
        }

        /// <summary>
        /// Maps the workspace type to a log area: record maintenance to the patient workspace,
        /// document template maintenance to the template editor, and monitor maintenance to the
        /// record monitor. Any other value matches no case, so no open/close event is logged.
        /// </summary>
        private void SetupOpenCloseLogging(WorkspaceTypeEnum workspaceType)
        {
            switch (workspaceType)
            {
                case WorkspaceTypeEnum.RecordMaintenance:
                    LogOpenCloseEvent(EventLogArea.PatientWorkspace, Text);
                    break;
                case WorkspaceTypeEnum.DocumentTemplateMaintenance:
                    LogOpenCloseEvent(EventLogArea.DocumentTemplateEditor, Text);
                    break;
                case WorkspaceTypeEnum.MonitorMaintenance:
                    LogOpenCloseEvent(EventLogArea.RecordMonitor, Text);
                    break;
            }
        }
        #endregion

        #endregion

        #region Dispose
        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; 
        /// otherwise, false.</param>
        /// --------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer-Generated Code

        private MtButton btnReset;
        private MtLabelTitle lblChangeNotice;
        /// <summary>
        /// List control holding the tabs; it sits in the stretching middle row of the table layout.
        /// </summary>
        private MaintainUserTabsParentUserControl ucParent;
        /// <summary>
        /// Detail control docked in the bottom row below the separator; it receives MainButtonBar
        /// and is the primary control.
        /// </summary>
        private MaintainUserTabsChildUserControl ucChild;
        private MtSeparatorHorz mtSeparatorHorz1;
        private MtTableLayoutPanel mtTableLayoutPanel1;

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// --------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.btnReset = new prironor.Shared.CustomControls.MtButton();
            this.lblChangeNotice = new prironor.Shared.CustomControls.MtLabelTitle();
            this.ucParent = new prironor.Client.Common.UserControls.Workspace.MaintainUserTabsParentUserControl();
            this.ucChild = new prironor.Client.Common.UserControls.Workspace.MaintainUserTabsChildUserControl();
            this.mtSeparatorHorz1 = new prironor.Shared.CustomControls.MtSeparatorHorz();
            this.mtTableLayoutPanel1 = new prironor.Shared.CustomControls.MtTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChangeNotice)).BeginInit();
            this.mtTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(163, 473);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.CausesValidation = false;
            this.btnReset.Disabled = false;
            this.btnReset.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnReset.Hidden = false;
            this.btnReset.Location = new System.Drawing.Point(8, 474);
            this.btnReset.Name = "btnReset";
            this.btnReset.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnReset.Size = new System.Drawing.Size(66, 24);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.ThemeName = "ControlDefault";
            this.btnReset.ToolTipText = "";
            // 
            // lblChangeNotice
            // 
            this.lblChangeNotice.AutoSize = false;
            this.lblChangeNotice.BackColor = System.Drawing.Color.Transparent;
            this.lblChangeNotice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblChangeNotice.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangeNotice.Location = new System.Drawing.Point(8, 8);
            this.lblChangeNotice.Name = "lblChangeNotice";
            this.lblChangeNotice.Size = new System.Drawing.Size(392, 18);
            this.lblChangeNotice.TabIndex = 9;
            this.lblChangeNotice.Text = "Changes will be applied the next time a record is opened.";
            this.lblChangeNotice.ThemeName = "ControlDefault";
            this.lblChangeNotice.ToolTipText = null;
            // 
            // ucParent
            // 
            this.ucParent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucParent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucParent.Location = new System.Drawing.Point(8, 32);
            this.ucParent.Name = "ucParent";
            this.ucParent.Size = new System.Drawing.Size(392, 336);
            this.ucParent.TabIndex = 6;
            this.ucParent.WindowTitle = "(Set in Parent UC)";
            // 
            // ucChild
            // 
            this.ucChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChild.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucChild.Location = new System.Drawing.Point(8, 386);
            this.ucChild.Name = "ucChild";
            this.ucChild.Size = new System.Drawing.Size(392, 66);
            this.ucChild.TabIndex = 7;
            // 
            // mtSeparatorHorz1
            // 
            this.mtSeparatorHorz1.BackColor = System.Drawing.Color.Transparent;
            this.mtSeparatorHorz1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mtSeparatorHorz1.CausesValidation = false;
            this.mtSeparatorHorz1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mtSeparatorHorz1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtSeparatorHorz1.Location = new System.Drawing.Point(5, 376);
            this.mtSeparatorHorz1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.mtSeparatorHorz1.Name = "mtSeparatorHorz1";
            this.mtSeparatorHorz1.Size = new System.Drawing.Size(398, 2);
            this.mtSeparatorHorz1.TabIndex = 8;
            this.mtSeparatorHorz1.Text = "mtSeparatorHorz1";
            // 
            // mtTableLayoutPanel1
            // 
            this.mtTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mtTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.mtTableLayoutPanel1.ColumnCount = 1;
            this.mtTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.Controls.Add(this.lblChangeNotice, 0, 0);
            this.mtTableLayoutPanel1.Controls.Add(this.mtSeparatorHorz1, 0, 2);
            this.mtTableLayoutPanel1.Controls.Add(this.ucChild, 0, 3);
            this.mtTableLayoutPanel1.Controls.Add(this.ucParent, 0, 1);
            this.mtTableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtTableLayoutPanel1.Location = new System.Drawing.Point(-2, 2);
            this.mtTableLayoutPanel1.Name = "mtTableLayoutPanel1";
            this.mtTableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.mtTableLayoutPanel1.RowCount = 4;
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.mtTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.mtTableLayoutPanel1.Size = new System.Drawing.Size(408, 460);
            this.mtTableLayoutPanel1.TabIndex = 10;
            // 
            // MaintainUserTabsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(405, 508);
            this.Controls.Add(this.mtTableLayoutPanel1);
            this.Controls.Add(this.btnReset);
            this.Name = "MaintainUserTabsView";
            this.Text = "Title";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.btnReset, 0);
            this.Controls.SetChildIndex(this.mtTableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChangeNotice)).EndInit();
            this.mtTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
