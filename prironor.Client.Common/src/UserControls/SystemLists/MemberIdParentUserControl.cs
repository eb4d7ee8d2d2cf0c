/*
 * Member ID numbers screen. InitializeStart resolves the directory service from MEF, then builds
 * and starts a MemberIdParentViewModel. Only when that start succeeds does it bind the grid,
 * configure the button bar and add a grid context menu item. Two extra designer buttons call the
 * view model's generate and import actions, and the menu item calls its synchronize action. All
 * three reach the view model through a cast of SourceVm. Unlike the other list screens, AllowCopy
 * is left unset and no sort is applied to the grid.
 */
#region Using

using Telerik.WinControls.UI;

using System;
using System.ComponentModel;
using System.ComponentModel.Composition;

using prironor.Enum;

using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;

using prironor.Resources;

using prironor.Client.Common.ViewModels.SystemLists;

using prironor.Mef;

#endregion

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// Parent list screen for member ID numbers; adds generate, import and synchronize actions to
    /// the standard list maintenance bar and grid menu.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MemberIdParentUserControl : MtListMaintParentUserControl
    {
        #region Designer Fields

        /// <summary>
        /// This class's InitializeComponent does not assign this field, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private IContainer components;
        private MtImageButton btnGenerateIds;
        private MtImageButton btnImportIds;

        #endregion

        #region Construction and Destruction

        public
        MemberIdParentUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        protected override void
        Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion
        
        #region Private Properties

        /// <summary>
        /// Declared with the interface type, so the generate, import and synchronize handlers each
        /// cast it back to MemberIdParentViewModel.
        /// </summary>
        private
        IListMaintParentViewModel<PreloadedMemberIdDto> 
        SourceVm { get; set; }

        #endregion

        #region Initializaiton

        /// <summary>
        /// A failed start returns before SetSourceViewModel, so none of the casts in the setup
        /// methods ever run on an unset SourceVm.
        /// </summary>
        protected override IResult
        InitializeStart(object[] args)
        {
            var dirSvc = MefService.GetExportedValue<IDirectoryService>();
            // The view model is built here rather than in the constructor because the directory
            // service comes from MEF at initialization time.
            SourceVm = new MemberIdParentViewModel(VmSvcPkg, dirSvc);

            var result = SourceVm.Initialize(this);
            // On a failed view model start the grid is never bound and no buttons or menu items
            // are wired.
            if (result.IsError)
                return result;

            SetSourceViewModel<PreloadedMemberIdDto>(SourceVm);

            SetupButtons();
            SetupContextMenu();

            return result;
        }

        #endregion

        #region Setup

        private void
        SetupButtons()
        {
            // AllowCopy is not set here, so the copy button follows the settings object's default.
            var visibleButtons
                = new ListMaintButtonBarSettingsDto
                {
                    AllowAdd = true, 
                    AllowEdit = true, 
                    AllowDelete = true, 
                    AddSecurityKeyword = SecurityKey.ADD_PRELOAD_MEMID,
                    EditSecurityKeyword = SecurityKey.CHG_PRELOAD_MEMID, 
                    DeleteSecurityKeyword = SecurityKey.DEL_PRELOAD_MEMID 
                };

            SetVisibleButtons(visibleButtons);

            // The cast relies on SourceVm having been set to a MemberIdParentViewModel in
            // InitializeStart, which always runs before this method.
            var vm = (MemberIdParentViewModel)SourceVm;

            // The two lambdas below capture the local vm, so a later change to SourceVm does not
            // reach these buttons. The context menu item casts SourceVm at click time instead.
            // These assignments replace the designer's image, empty tooltip and None keyword.
            btnGenerateIds.Image = Images.ButtonGenerateIds24;
            btnGenerateIds.ToolTipText = "Auto-generate a range of ID numbers.";
            btnGenerateIds.ClickSecure += (s, e) => { vm.GenerateIdList(); };
            // Generating IDs creates records, so it is gated by the same add right as the Add
            // button.
            btnGenerateIds.SecurityKeyword = SecurityKey.ADD_PRELOAD_MEMID;

            btnImportIds.Image = Images.ButtonFolderBrowse24;
            btnImportIds.ToolTipText = "Import a list of IDs from a text file.";
            btnImportIds.ClickSecure += (s, e) => { vm.ImportIdList(); };
            // Importing also creates records and shares the add right.
            btnImportIds.SecurityKeyword = SecurityKey.ADD_PRELOAD_MEMID;
        }

        private void 
        SetupContextMenu()
        {
            // Synchronizing is reachable only from the grid's context menu, not from the button
            // bar.
            var synchItem = new RadMenuItem("Synchronize Used/Unused with Member Records");
            // The menu item carries no security keyword of its own, so synchronizing is not
            // checked against a right here.
            synchItem.Click += (s, e) => { ((MemberIdParentViewModel)SourceVm).SynchronizeIdList(); };
            gvList.GetContextMenu().Items.Add(synchItem);
            // Items must be added before the context menu is activated on the grid.
            gvList.ActivateContextMenu();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Both buttons are 29 pixels square and anchored bottom-right, at x 419 and 450. In the
        /// 481-wide control, import ends at pixel 479 and generate ends at 448, just left of it.
        /// Each SetChildIndex call moves its control to index 0, so the final order is generate,
        /// import, then pbListSettings.
        /// </summary>
        private void
        InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberIdParentUserControl));
            this.btnImportIds = new prironor.Shared.CustomControls.MtImageButton();
            this.btnGenerateIds = new prironor.Shared.CustomControls.MtImageButton();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportIds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGenerateIds)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnGenerateIds);
            this.ButtonPanel.Controls.Add(this.btnImportIds);
            this.ButtonPanel.Location = new System.Drawing.Point(0, 250);
            this.ButtonPanel.Controls.SetChildIndex(this.pbListSettings, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnImportIds, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnGenerateIds, 0);
            // 
            // pbListSettings
            // 
            this.pbListSettings.Location = new System.Drawing.Point(284, 8);
            this.pbListSettings.RootElement.EnableBorderHighlight = false;
            this.pbListSettings.RootElement.EnableFocusBorder = false;
            // 
            // btnImportIds
            // 
            this.btnImportIds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportIds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportIds.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnImportIds.Image = ((System.Drawing.Image)(resources.GetObject("btnImportIds.Image")));
            this.btnImportIds.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImportIds.Location = new System.Drawing.Point(450, 5);
            this.btnImportIds.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnImportIds.Name = "btnImportIds";
            this.btnImportIds.RootElement.EnableBorderHighlight = false;
            this.btnImportIds.RootElement.EnableFocusBorder = false;
            this.btnImportIds.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnImportIds.Size = new System.Drawing.Size(29, 29);
            this.btnImportIds.TabIndex = 5;
            this.btnImportIds.Text = "mtImageButton1";
            this.btnImportIds.ThemeName = "ControlDefault";
            this.btnImportIds.ToolTipText = "";
            // 
            // btnGenerateIds
            // 
            this.btnGenerateIds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateIds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerateIds.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnGenerateIds.Image = ((System.Drawing.Image)(resources.GetObject("btnGenerateIds.Image")));
            this.btnGenerateIds.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGenerateIds.Location = new System.Drawing.Point(419, 5);
            this.btnGenerateIds.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnGenerateIds.Name = "btnGenerateIds";
            this.btnGenerateIds.RootElement.EnableBorderHighlight = false;
            this.btnGenerateIds.RootElement.EnableFocusBorder = false;
            this.btnGenerateIds.SecurityKeyword = prironor.Enum.SecurityKey.None;
            this.btnGenerateIds.Size = new System.Drawing.Size(29, 29);
            this.btnGenerateIds.TabIndex = 6;
            this.btnGenerateIds.Text = "mtImageButton2";
            this.btnGenerateIds.ThemeName = "ControlDefault";
            this.btnGenerateIds.ToolTipText = "";
            // 
            // MemberIdParentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "MemberIdParentUserControl";
            this.Size = new System.Drawing.Size(481, 289);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportIds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGenerateIds)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
