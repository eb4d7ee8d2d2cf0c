/*
 * Hosts the user list-maintenance screen and adds a deleted-user toggle on top of the usual view
 * model binding. Rows are filtered on IsHidden, and _areDeletedUsersVisible remembers the current
 * choice so that a refresh raised by UsersParentViewModel reapplies the same filter. Because the
 * filter tests IsHidden for equality with a single value, the grid shows either active users or
 * deleted users, never both.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.Frame
{
   [Export, PartCreationPolicy(CreationPolicy.NonShared)]
   public partial class UsersParentUserControl : MtListMaintParentUserControl
   {
      public UsersParentUserControl()
      {
         this.InitializeComponent();

         this.SetTransparentBackground();

         this.gvList.EnableFiltering = true;
      }

      private IListMaintParentViewModel<UserSecDto> SourceVm { get; set; }

      protected override IResult InitializeStart(object[] args)
      {
         this.SourceVm = new UsersParentViewModel(this.VmSvcPkg);

         // The cast always succeeds because SourceVm was just assigned a UsersParentViewModel; it
         // is needed to reach the refresh event.
         var vm = (UsersParentViewModel)this.SourceVm;

         vm.OnRefreshUserListNeeded += (o, e) =>
         {
            this.RefreshFilter();
         };

         IResult initializeResult = this.SourceVm.Initialize(this);

         if (initializeResult.IsError)
         {
            return initializeResult;
         }

         this.SetSourceViewModel(this.SourceVm, true);

         this.SetupContextMenu();

         // Starts with showDeleted false, so only rows whose IsHidden is false appear.
         this.FilterUsers(false);

         this.WindowTitle = "Users";

         this.SetupButtons();

         this.gvList.SetSort<UserSecDto>();

         return initializeResult;
      }

      private void SetupContextMenu()
      {
         var showHideDeleted = new Telerik.WinControls.UI.RadMenuItem("Show Deleted User List")
         {
            IsChecked = false
         };

         showHideDeleted.Click += (sender, e) =>
         {
            // The check mark is flipped before filtering: the first click sets it to true and
            // switches the grid to deleted users only, and a second click returns to active users.
            showHideDeleted.IsChecked = !showHideDeleted.IsChecked;

            this.FilterUsers(showHideDeleted.IsChecked);
         };

         this.gvList.GetContextMenu()
             .Items.Add(showHideDeleted);

         this.gvList.ActivateContextMenu();
      }

      private void SetupButtons()
      {
         // Unlike the security group screen, copy is not enabled here.
         ListMaintButtonBarSettingsDto buttonBarSettings = new ListMaintButtonBarSettingsDto
         {
            AllowAdd = true,
            AllowEdit = true,
            AllowDelete = true
         };

         this.SetVisibleButtons(buttonBarSettings);
      }

      private void RefreshFilter()
      {
         this.FilterUsers(_areDeletedUsersVisible);
      }

      private void FilterUsers(bool showDeleted)
      {
         _areDeletedUsersVisible = showDeleted;

         var filteredCriterio = new FilterDescriptor("IsHidden", FilterOperator.IsEqualTo, showDeleted);

         // Clearing first keeps exactly one descriptor; adding without it would stack IsHidden =
         // true and IsHidden = false, which no row satisfies.
         this.gvList.FilterDescriptors.Clear();
         this.gvList.FilterDescriptors.Add(filteredCriterio);
      }

      private bool _areDeletedUsersVisible;
   }
}
