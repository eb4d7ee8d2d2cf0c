/*
 * Configures the county list-maintenance parent screen as a non-shared MEF export. InitializeStart
 * obtains the merge service, constructs the county parent view model with it, and initializes that
 * view model against this control. A failed initialization result is returned straight away. A
 * successful one leads to view model registration, toolbar setup and the default grid sort, in
 * that order, before the same result is returned.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Results;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CountyParentUserControl : MtListMaintParentUserControl
    {
        // Reference to Main View Model.
        // When parentSourceVm type replaced, be sure to replace in both Declaration and SetSourceViewModel<>.
        private IListMaintParentViewModel<CountyListDto> SourceVm { get; set; }

        public CountyParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Fetched from the MEF container on every initialization; GetExportedValue throws if
            // IMergeService has no export or more than one.
            var mergeRecordsService = Mef.MefService.GetExportedValue<IMergeService>();
            SourceVm = new CountyParentViewModel(VmSvcPkg, mergeRecordsService);

            // Set init model values
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }
            // Reached only after a successful Initialize, so a failing view model is never
            // attached to the base control.
            SetSourceViewModel(SourceVm, true);

            SetupButtons();

            // Default sorting
            gvList.SetSort<CountyListDto>();

            return result;
        }

        #region Button Actions
        private void SetupButtons()
        {
            // Five actions are enabled under three security keys. Copy is checked against the add
            // key and merge against the edit key.
            ListMaintButtonBarSettingsDto buttonSettings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AllowMerge = true,
                AddSecurityKeyword = prironor.Enum.SecurityKey.CountyChildAdd,
                EditSecurityKeyword = prironor.Enum.SecurityKey.CountyChildEdit,
                DeleteSecurityKeyword = prironor.Enum.SecurityKey.CountyChildDelete,
                CopySecurityKeyword = prironor.Enum.SecurityKey.CountyChildAdd,
                MergeSecurityKeyword = prironor.Enum.SecurityKey.CountyChildEdit,
            };
            SetVisibleButtons(buttonSettings);
        }
        #endregion
    }
}
