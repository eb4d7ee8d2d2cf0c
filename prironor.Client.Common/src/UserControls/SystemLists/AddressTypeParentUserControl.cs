/*
 * Shows the address type list in a list-maintenance screen. InitializeStart gets the merge service
 * through MEF and builds and initializes the parent view model with it. Only when that succeeds
 * does it hand the view model to the base control and configure the button bar. All five list
 * actions are turned on, each gated by a system-list security key.
 */
namespace prironor.Client.Common.UserControls.SystemLists
{
    using System.ComponentModel.Composition;
    using prironor.Mef;
    using prironor.Resources;
    using prironor.Enum;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.Settings;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Interfaces.Services;
    using prironor.Shared.Interfaces.ViewModels;
    using prironor.Shared.Results;
    using prironor.Client.Common.ViewModels.SystemLists;
    using prironor.Shared.DTOs.Picklists;

    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AddressTypeParentUserControl : MtListMaintParentUserControl
    {
        public AddressTypeParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private IListMaintParentViewModel<AddressTypeListDto> SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            var svc = MefService.GetExportedValue<IMergeService>();
            SourceVm = new AddressTypeParentViewModel(VmSvcPkg, svc);
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }
            // Skipped when initialization fails, so a failing view model is never registered and
            // no buttons are set up.
            SetSourceViewModel(SourceVm);
            SetupButtons();


            return result;
        }

        private void SetupButtons()
        {
            // Copy reuses the add key and merge reuses the edit key; no separate keys are set for
            // them.
            var settings = new ListMaintButtonBarSettingsDto()
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AllowMerge = true,
                AddSecurityKeyword = SecurityKey.SystemListAdd,
                EditSecurityKeyword = SecurityKey.SystemListEdit,
                DeleteSecurityKeyword = SecurityKey.SystemListDelete,
                CopySecurityKeyword = SecurityKey.SystemListAdd,
                MergeSecurityKeyword = SecurityKey.SystemListEdit,
            };

            SetVisibleButtons(settings);

        }

    }
}
