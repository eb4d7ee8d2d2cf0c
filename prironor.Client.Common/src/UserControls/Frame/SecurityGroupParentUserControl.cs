/*
 * Hosts the list-maintenance screen for security groups. InitializeStart creates a
 * SecurityGroupParentViewModel from VmSvcPkg and initializes it against this control; only if that
 * succeeds does it bind the view model, set the title, enable the buttons and apply the grid sort.
 */
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.Frame
{
   public partial class SecurityGroupParentUserControl : MtListMaintParentUserControl
   {
      public SecurityGroupParentUserControl()
      {
         this.InitializeComponent();

         this.SetTransparentBackground();

         // Filtering is switched on in the constructor, before any view model is bound.
         this.gvList.EnableFiltering = true;
      }

      private IListMaintParentViewModel<SecurityGroupDto> SourceVm { get; set; }

      protected override IResult InitializeStart(object[] args)
      {
         this.SourceVm = new SecurityGroupParentViewModel(this.VmSvcPkg);

         IResult initializeResult = this.SourceVm.Initialize(this);

         // An error result is returned at once, so a view model that failed to initialize is never
         // bound to the grid.
         if (initializeResult.IsError)
         {
            return initializeResult;
         }

         this.SetSourceViewModel(this.SourceVm, true);

         this.WindowTitle = "Security Group";

         this.SetupButtons();

         this.gvList.SetSort<SecurityGroupDto>();

         return initializeResult;
      }

      private void SetupButtons()
      {
         // All four actions are enabled here, including copy.
         ListMaintButtonBarSettingsDto buttonBarSettings = new ListMaintButtonBarSettingsDto
         {
            AllowAdd = true,
            AllowEdit = true,
            AllowDelete = true,
            AllowCopy = true
         };

         this.SetVisibleButtons(buttonBarSettings);
      }
   }
}
