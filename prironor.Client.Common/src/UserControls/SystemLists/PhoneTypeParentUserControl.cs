/*
 * Sets up the phone type list screen. `InitializeStart` resolves a merge service from MEF and
 * passes it to the parent view model. If initialization fails, the error result is returned before
 * anything else is wired. Otherwise the view model is registered with the base class, the button
 * bar is set up with merge allowed, and the grid sort is applied.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using prironor.Mef;
using prironor.Enum;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;

using prironor.Client.Common.ViewModels.SystemLists;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export()]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class PhoneTypeParentUserControl : MtListMaintParentUserControl
    {
        public PhoneTypeParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private IListMaintParentViewModel<PhoneTypeListDto> SourceVm { get; set; }

        #region Initialization

        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeStart(Object[] args)
        {
            // The merge service goes into the view model constructor, matching the merge button
            // allowed in `SetupButtons`.
            IMergeService mergeService = MefService.GetExportedValue<IMergeService>();

            SourceVm = new PhoneTypeParentViewModel(VmSvcPkg, mergeService);
            var result = SourceVm.Initialize(this);

            // Returning early keeps the grid and buttons from being tied to a view model whose
            // start failed.
            if (result.IsError)
            {
                return result;
            }

            SetSourceViewModel<PhoneTypeListDto>(SourceVm, true);

            SetupButtons();

            gvList.SetSort<PhoneTypeListDto>();
            return result;
        }

        private void SetupButtons()
        {
            // Copy is checked against the Add key and Merge against the Edit key, so merging needs
            // edit rights and copying needs add rights.
            var btnSettingsDto = new ListMaintButtonBarSettingsDto()
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AllowMerge = true,

                AddSecurityKeyword = SecurityKey.AdminSystemListPhoneTypeAdd,
                EditSecurityKeyword = SecurityKey.AdminSystemListPhoneTypeEdit,
                DeleteSecurityKeyword = SecurityKey.AdminSystemListPhoneTypeDelete,
                CopySecurityKeyword = SecurityKey.AdminSystemListPhoneTypeAdd,
                MergeSecurityKeyword = SecurityKey.AdminSystemListPhoneTypeEdit
            };
            SetVisibleButtons(btnSettingsDto);
        }
        #endregion
    }
}
