/*
 * Shows a member's donation postings in a list-maintenance grid. InitializeStart checks that the
 * argument is a MemberDataContainer, builds a postings view model limited to donations, and
 * initializes it. Only if that succeeds does it attach the view model to the grid and set up the
 * buttons, context menu and sort. InitializeDataBindings binds the footer Selected and Total boxes
 * one way to the view model's Subtotal and Total. The Print Receipt item and the menu-opening
 * check work on the same SourceVm.
 */
using prironor.Shared.Interfaces.Exceptions;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Members.UserControls
{
    public partial class MemberDonationsParentUserControl : MtListMaintParentUserControl
    {
        public MemberDonationsParentUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set in InitializeStart and read later for the footer bindings and for receipt printing.
        /// </summary>
        private IListMaintParentViewModel<MemberPostingDto> SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // Returns an invalid-argument error unless CheckArgs accepts the arguments against the
            // single expected type MemberDataContainer; the cast below depends on that check.
            if (!CheckArgs(args, new[] {typeof(MemberDataContainer)}))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            MemberDataContainer memberContainer = (MemberDataContainer) args[0];
            IRemoteReportService remoteReportSvc = MefService.GetExportedValue<IRemoteReportService>();
            SourceVm = new MemberPostingsParentViewModel(VmSvcPkg, memberContainer, PostingAvailabilityType.Donations,
                remoteReportSvc);
            IResult result = SourceVm.Initialize(this);

            // On failure the error is returned before the view model is attached to the grid or
            // any buttons or menu items are set up.
            if (result.IsError)
            {
                return result;
            }

            SetSourceViewModel(SourceVm, autoCreateColumns: true);

            WindowTitle = MenuTextEnum.MemberDonations.Text;
            SetupButtons();
            SetupContextMenu();
            gvList.SetSort<MemberPostingDto>();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            IListMaintParentViewModel<MemberPostingDto> viewModel = SourceVm;
            // The pattern match skips the bindings when SourceVm is null or another
            // implementation; Ok is returned in every case.
            if (viewModel is MemberPostingsParentViewModel postingsVm)
            {
                BindingService.SetOneWay(emSubTotal, "Value", postingsVm, () => postingsVm.Subtotal);
                BindingService.SetOneWay(emTotal, "Value", postingsVm, () => postingsVm.Total);
            }

            return new Ok();
        }

        private void SetupButtons()
        {
            // Copy is governed by the same key as Add, so a user who may add donations may also
            // copy them.
            ListMaintButtonBarSettingsDto settings = new ListMaintButtonBarSettingsDto()
            {
                AllowEdit = true,
                AllowAdd = true,
                AllowDelete = true,
                AllowCopy = true,
                AddSecurityKeyword = SecurityKey.MemberDonationAdd,
                EditSecurityKeyword = SecurityKey.MemberDonationEdit,
                DeleteSecurityKeyword = SecurityKey.MemberDonationDelete,
                CopySecurityKeyword = SecurityKey.MemberDonationAdd
            };

            SetVisibleButtons(settings);
        }

        private void SetupContextMenu()
        {
            // Without the receipt permission the grid gets no Print Receipt item and no opening
            // handler.
            if (!SecuritySvc.CheckAllowed(SecurityKey.MemberPrintReceipt, false))
            {
                return;
            }
            RadMenuItem printReceiptMenuItem = new RadMenuItem("Print Receipt");
            printReceiptMenuItem.Click += (s, e) =>
                           {
                               // This cast relies on SourceVm being the
                               // MemberPostingsParentViewModel that InitializeStart creates.
                               MemberPostingsParentViewModel postingsVm = (MemberPostingsParentViewModel) SourceVm;
                               postingsVm.PrintSelectedReceipt();
                           }; 
            gvList.GetContextMenu().Items.Add(printReceiptMenuItem);
            gvList.ActivateContextMenu();
            // Removing the handler before adding it keeps a single subscription if this setup runs
            // more than once, so the check does not run twice per opening.
            gvList.GetContextMenu().DropDownOpening -= grdList_ContextMenuOpening;
            gvList.GetContextMenu().DropDownOpening+=grdList_ContextMenuOpening;
        }

        /// <summary>
        /// Either of two checks can cancel the opening, and neither resets Cancel to false. For
        /// example, a single selected row whose posting type disallows receipts passes the first
        /// check but is cancelled by the second.
        /// </summary>
        private void grdList_ContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Do not allow context menu options to show up when nothing is selected.
            if (!gvList.IsOneRowSelected)
            {
                e.Cancel = true;
            }

            //If receipts are not allowed for the posting's type, do not allow the context menu to show up.
            if (gvList.CurrentRowDto is PostingDto posting && !posting.IsReceiptAllowedForPostingType)
            {
                e.Cancel = true;
            }
        }
    }
}
