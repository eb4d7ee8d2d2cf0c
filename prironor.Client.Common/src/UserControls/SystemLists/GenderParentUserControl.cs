/*
 * Sets up the gender list screen in the same order as the other parent screens. It creates the
 * parent view model and returns any initialization error at once. Otherwise it registers the view
 * model with the base class, sets up the button bar and applies the grid sort. Unlike the
 * attendance and phone type screens, it passes no merge service and gives no merge settings.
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
using prironor.Shared.Interfaces.ViewModels;

using prironor.Client.Common.ViewModels.SystemLists;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export()]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class GenderParentUserControl : MtListMaintParentUserControl
    {
        public GenderParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private IListMaintParentViewModel<GenderListDto> SourceVm { get; set; }

        #region Initialization

        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeStart(Object[] args)
        {
            // Only the shared service package is passed, so this view model receives no merge
            // service.
            SourceVm = new GenderParentViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);

            // On error the base-class wiring, buttons and sort are skipped and the failed result
            // goes back to the caller.
            if (result.IsError)
            {
                return result;
            }

            SetSourceViewModel<GenderListDto>(SourceVm, true);

            SetupButtons();

            gvList.SetSort<GenderListDto>();
            return result;
        }

        private void SetupButtons()
        {
            // Copy is gated by the Add key, so copying needs the same right as adding a record.
            var btnSettingsDto = new ListMaintButtonBarSettingsDto()
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,

                AddSecurityKeyword = SecurityKey.AdminSystemListGenderAdd,
                EditSecurityKeyword = SecurityKey.AdminSystemListGenderEdit,
                DeleteSecurityKeyword = SecurityKey.AdminSystemListGenderDelete,
                CopySecurityKeyword = SecurityKey.AdminSystemListGenderAdd
            };
            SetVisibleButtons(btnSettingsDto);
        }
        #endregion
    }
}
