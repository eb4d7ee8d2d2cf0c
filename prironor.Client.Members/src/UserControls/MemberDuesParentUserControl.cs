/*
 * Shows one member's dues postings as a maintenance list with running "Selected" and "Total"
 * amounts. InitializeStart builds a MemberPostingsParentViewModel restricted to dues and
 * initializes it against this control. Only after that succeeds does it register the view model,
 * set the title and buttons, shape the grid and apply the sort. InitializeDataBindings then binds
 * the two amount boxes to the view model's Subtotal and Total. The Print Receipt menu item acts on
 * the same view model, and a check when the menu opens decides whether it may appear.
 */
using System.ComponentModel;
using Telerik.WinControls.UI;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls
{
    public class MemberDuesParentUserControl : MtListMaintParentUserControl
    {
        public MemberDuesParentUserControl()
        {
            InitializeComponent();
        }

        // INITIALIZE
        protected override IResult InitializeStart(params object[] args)
        {
            // Only a MemberDataContainer as the first argument is accepted. Anything else returns
            // an invalid-argument error before a view model is built.
            if (!CheckArgs(args, typeof(MemberDataContainer)))
                return new AppErrorInvalidArg(GetType().Name);
            // The container is kept in a field, unlike the other member lists, where it is only a
            // local.
            _memberData = (MemberDataContainer)args[0];
            var remoteReportService = Mef.MefService.GetExportedValue<IRemoteReportService>();
            // The MEF-resolved report service is passed in together with the Dues posting type,
            // which limits this list to dues postings.
            SourceVm = new MemberPostingsParentViewModel(VmSvcPkg, _memberData, PostingAvailabilityType.Dues, remoteReportService);
            // Initialize receives this control. On an error the method returns at once, so no view
            // model is registered and no title, buttons, menu or sort are set.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;
            SetSourceViewModel(SourceVm);
            WindowTitle = MenuTextEnum.MemberDues.Text;
            SetupButtons();
            // Professional builds get the Print Receipt menu and keep the posting type column.
            // Other builds drop that column, because the NOTE there says dues is the only posting
            // type.
            if (ApplicationService.IsProfessionalVersion)
                SetupContextMenu();
            else
                SetupStandardGrid();
            // The sort is applied last, after any column removal, so it works on the grid's final
            // set of columns.
            gvList.SetSort<MemberPostingDto>();
            return result;
        }
        protected override IResult InitializeDataBindings()
        {
            // If SourceVm is not a MemberPostingsParentViewModel, the subtotal and total boxes
            // stay unbound and the method still returns Ok.
            var vm = SourceVm as MemberPostingsParentViewModel;
            if (vm != null)
            {
                // One-way bindings push values from the view model only; both boxes are read-only,
                // so nothing flows back.
                BindingService.SetOneWay(emSubTotal, "Value", vm, () => vm.Subtotal);
                BindingService.SetOneWay(emTotal, "Value", vm, () => vm.Total);
            }
            return new Ok();
        }

        // FIELDS
        private MemberDataContainer _memberData;
        private IListMaintParentViewModel<MemberPostingDto> SourceVm { get; set; }
        private System.ComponentModel.IContainer components;
        private MtMaskedEditBox emTotal;
        private MtLabel mtLabel1;
        private MtMaskedEditBox emSubTotal;
        private MtLabel lblSubTotal;


        // METHODS
        private void SetupButtons()
        {
            // Copy reuses the Add security key, so any user allowed to add dues is also allowed to
            // copy them.
            const bool allowCopy = true;
            var settings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AddSecurityKeyword = SecurityKey.MemberDuesParentAddAllowed,
                AllowEdit = true,
                EditSecurityKeyword = SecurityKey.MemberDuesParentEditAllowed,
                AllowDelete = true,
                DeleteSecurityKeyword = SecurityKey.MemberDuesParentDeleteAllowed,
                AllowCopy = allowCopy,
                CopySecurityKeyword = SecurityKey.MemberDuesParentAddAllowed,
            };
            SetVisibleButtons(settings);
        }
        private void SetupStandardGrid()
        {
            gvList.Columns.Remove("PostingTypeName");           // NOTE: Dues is the only type of posting
        }
        private void SetupContextMenu()
        {
            // this is here because we are currently supporting two versions of Telerik Radcontrols and one does not have
            // the required context menu properties and there are compiling issues.
            if (!ApplicationService.IsProfessionalVersion)
                return;
            
            // check for security
            if (!SecuritySvc.CheckAllowed(SecurityKey.MemberPostingsParentPrintReceiptAllowed, false))
                    return;

            var menuItem = new RadMenuItem("Print Receipt");
            // The cast relies on InitializeStart, which always assigns a
            // MemberPostingsParentViewModel to SourceVm.
            menuItem.Click += (sender, args) => ((MemberPostingsParentViewModel)SourceVm).PrintSelectedReceipt();
            gvList.GetContextMenu().Items.Add(menuItem);
            // The menu is activated only after the new item has been added.
            gvList.ActivateContextMenu();
            // The handler is removed before it is added, so it stays attached only once if this
            // method runs again.
            gvList.GetContextMenu().DropDownOpening -= GvListOnContextMenuOpening;
            gvList.GetContextMenu().DropDownOpening += GvListOnContextMenuOpening;
        }
        private void GvListOnContextMenuOpening(object sender, CancelEventArgs e)
        {
            // The menu opens only when exactly one row is selected and its posting type allows a
            // receipt. A current row that is not a PostingDto does not cancel the menu on its own.
            if (!gvList.IsOneRowSelected) e.Cancel = true;
            // Neither check ever resets Cancel to false, so either condition alone is enough to
            // block the menu.
            var posting = gvList.CurrentRowDto as PostingDto;
            if (posting != null && !posting.IsReceiptAllowedForPostingType)
                e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not when disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and each control sits inside BeginInit/EndInit while it is
        /// configured. Each child is set to index 0 in turn, so emSubTotal, set last, ends up in
        /// front. The boxes fit inside the 656-pixel panel: emTotal starts at 580 and is 75 wide,
        /// so it ends at 655. All four controls are anchored bottom-right, which keeps them against
        /// the right edge when the panel is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSubTotal = new MtLabel();
            this.emSubTotal = new MtMaskedEditBox();
            this.mtLabel1 = new MtLabel();
            this.emTotal = new MtMaskedEditBox();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emSubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.emSubTotal);
            this.ButtonPanel.Controls.Add(this.emTotal);
            this.ButtonPanel.Controls.Add(this.mtLabel1);
            this.ButtonPanel.Controls.Add(this.lblSubTotal);
            this.ButtonPanel.Size = new System.Drawing.Size(656, 39);
            this.ButtonPanel.Controls.SetChildIndex(this.pbListSettings, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.lblSubTotal, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.mtLabel1, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.emTotal, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.emSubTotal, 0);
            // 
            // pbListSettings
            // 
            this.pbListSettings.Location = new System.Drawing.Point(301, 6);
            this.pbListSettings.RootElement.EnableBorderHighlight = false;
            this.pbListSettings.RootElement.EnableFocusBorder = false;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubTotal.AutoSize = false;
            this.lblSubTotal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSubTotal.Location = new System.Drawing.Point(335, 5);
            this.lblSubTotal.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(88, 18);
            this.lblSubTotal.TabIndex = 3;
            this.lblSubTotal.Text = "Selected";
            this.lblSubTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSubTotal.ThemeName = "ControlDefault";
            this.lblSubTotal.ToolTipText = null;
            // 
            // emSubTotal
            // 
            this.emSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.emSubTotal.AutoSize = false;
            this.emSubTotal.BackColor = System.Drawing.SystemColors.Info;
            this.emSubTotal.Disabled = false;
            this.emSubTotal.EnableNullValueInput = true;
            this.emSubTotal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emSubTotal.Location = new System.Drawing.Point(426, 5);
            this.emSubTotal.Mask = "C";
            this.emSubTotal.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emSubTotal.Name = "emSubTotal";
            this.emSubTotal.ReadOnly = true;
            this.emSubTotal.Size = new System.Drawing.Size(75, 20);
            this.emSubTotal.TabIndex = 4;
            this.emSubTotal.TabStop = false;
            this.emSubTotal.Text = "$0.00";
            this.emSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emSubTotal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emSubTotal.ToolTipText = null;
            // 
            // mtLabel1
            // 
            this.mtLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mtLabel1.AutoSize = false;
            this.mtLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.mtLabel1.Location = new System.Drawing.Point(507, 6);
            this.mtLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.mtLabel1.Name = "mtLabel1";
            this.mtLabel1.Size = new System.Drawing.Size(70, 18);
            this.mtLabel1.TabIndex = 4;
            this.mtLabel1.Text = "Total";
            this.mtLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.mtLabel1.ThemeName = "ControlDefault";
            this.mtLabel1.ToolTipText = null;
            // 
            // emTotal
            // 
            this.emTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.emTotal.AutoSize = false;
            this.emTotal.BackColor = System.Drawing.SystemColors.Info;
            this.emTotal.Disabled = false;
            this.emTotal.EnableNullValueInput = true;
            this.emTotal.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emTotal.Location = new System.Drawing.Point(580, 6);
            this.emTotal.Mask = "C";
            this.emTotal.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
            this.emTotal.Name = "emTotal";
            this.emTotal.ReadOnly = true;
            this.emTotal.Size = new System.Drawing.Size(75, 20);
            this.emTotal.TabIndex = 5;
            this.emTotal.TabStop = false;
            this.emTotal.Text = "$0.00";
            this.emTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.emTotal.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emTotal.ToolTipText = null;
            // 
            // MemberDuesParentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "MemberDuesParentUserControl";
            this.Size = new System.Drawing.Size(656, 291);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emSubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mtLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emTotal)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
