/*
 * Runs the list-maintenance screen for activity postings. InitializeStart requires an
 * ActivityDataContainer as its first argument, builds the view model from it and a remote report
 * service, registers that view model, and then sets up buttons, the context menu and sorting.
 * InitializeDataBindings links the read-only subtotal and total boxes one way to the view model. A
 * Print Receipt menu item is added only in the professional version when the user has print
 * permission.
 */
using System.ComponentModel;
using prironor.Client.Activities.Services;
using prironor.Client.Activities.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls.UI;

namespace prironor.Client.Activities.UserControls
{
   public partial class ActivityPostingsParentUserControl : MtListMaintParentUserControl
   {
      private ActivityDataContainer _activityData;

      public ActivityPostingsParentUserControl()
      {
         InitializeComponent();
      }

      private IListMaintParentViewModel<ActivityPostingDto> SourceVm { get; set; }

      protected override IResult InitializeStart(object[] args)
      {
         if (!CheckArgs(args, typeof(ActivityDataContainer)))
            return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

         // This cast depends on CheckArgs having confirmed the argument type.
         _activityData = (ActivityDataContainer)args[0];

         var remoteReportService = MefService.GetExportedValue<IRemoteReportService>();

         SourceVm = new ActivityPostingsParentViewModel(VmSvcPkg, _activityData, remoteReportService);
         // On error, the method returns before SetSourceViewModel, so no source view model is
         // registered.
         var result = SourceVm.Initialize(this);

         if (result.IsError)
            return result;

         SetSourceViewModel(SourceVm);

         WindowTitle = MenuTextEnum.ActivityPostings.Text;

         SetupButtons();
         SetupContextMenu();
         // *** Sorting ***
         gvList.SetSort<ActivityPostingDto>();

         return result;
      }

      protected override IResult InitializeDataBindings()
      {
         // If SourceVm is not the concrete ActivityPostingsParentViewModel, nothing is bound and
         // both boxes keep their designer text, but Ok is still returned.
         if (SourceVm is ActivityPostingsParentViewModel vm)
         {
            BindingService.SetOneWay(emSubTotal, nameof(emSubTotal.Value), vm, () => vm.Subtotal);
            BindingService.SetOneWay(emTotal, nameof(emTotal.Value), vm, () => vm.Total);
         }

         return new Ok();
      }

      private void SetupButtons()
      {
         // Copy is checked against the same security key as add.
         var settings = new ListMaintButtonBarSettingsDto
         {
            AllowAdd = true,
            AllowEdit = true,
            AllowDelete = true,
            AllowCopy = true,
            AddSecurityKeyword = SecurityKey.ADD_GROUP_DUES,
            EditSecurityKeyword = SecurityKey.CHG_GROUP_DUES,
            DeleteSecurityKeyword = SecurityKey.DEL_GROUP_DUES,
            CopySecurityKeyword = SecurityKey.ADD_GROUP_DUES
         };

         SetVisibleButtons(settings);
      }


      /// <summary>
      /// Create print receipt menu.  This is only for professional version and the security allows.
      /// </summary>
      private void SetupContextMenu()
      {
         if (!ApplicationService.IsProfessionalVersion)
            return;

         if (!SecuritySvc.CheckAllowed(SecurityKey.DO_PRINT_RECEIPTS, false))
            return;

         var menuItemPrint = new RadMenuItem("Print Receipt");
         // The cast assumes SourceVm still holds the view model created in InitializeStart.
         menuItemPrint.Click += (sender, args) => ((ActivityPostingsParentViewModel)SourceVm).PrintSelectedReceipt();
         gvList.GetContextMenu().Items.Add(menuItemPrint);
         gvList.ActivateContextMenu();

         // Removing the handler before adding it keeps it attached only once if this setup runs
         // again.
         gvList.GetContextMenu().DropDownOpening -= GvListOnContextMenuOpening;
         gvList.GetContextMenu().DropDownOpening += GvListOnContextMenuOpening;
      }


      /// <summary>
      /// Disable user from printing for certain posting types.
      /// </summary>
      private void GvListOnContextMenuOpening(object sender, CancelEventArgs e)
      {
         // Neither check clears Cancel, so either condition alone stops the menu from opening.
         if (!gvList.IsOneRowSelected)
            e.Cancel = true;

         if (gvList.CurrentRowDto is PostingDto currentRowDto && !currentRowDto.IsReceiptAllowedForPostingType)
            e.Cancel = true;
      }
   }
}
