using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Mef;
using Telerik.WinControls;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.SystemLists {
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]

    public class PaymentMethodTypeParentUserControl : MtListMaintParentUserControl {

        private System.ComponentModel.IContainer components;

        private IListMaintParentViewModel<PaymentMethodTypeListDto> SourceVm { get; set; }

        public PaymentMethodTypeParentUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }
        
        protected override IResult InitializeStart(object[] args) {
            var mergeService = MefService.GetExportedValue<IMergeService>();

            SourceVm = new PaymentMethodTypeParentViewModel(VmSvcPkg, mergeService);
            var result = SourceVm.Initialize(this);
            if (result.IsError) {
                return result;
            }

            SetSourceViewModel(SourceVm, true);

            // Checks the permissions of the current user to see which buttons must be visible or hidden
            SetupButtons();

            // Sets the default sort order for every column in the correct direction.
            gvList.SetSort<PaymentMethodTypeListDto>();

            return result;
        }

        private void SetupButtons() {
            var settings = new ListMaintButtonBarSettingsDto() {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AllowMerge = true,
                AddSecurityKeyword = prironor.Enum.SecurityKey.PICK_ADD,
                EditSecurityKeyword = prironor.Enum.SecurityKey.PICK_EDIT,
                DeleteSecurityKeyword = prironor.Enum.SecurityKey.PICK_DELETE,
                CopySecurityKeyword = prironor.Enum.SecurityKey.PICK_ADD,
                MergeSecurityKeyword = prironor.Enum.SecurityKey.PICK_EDIT,
            };

            SetVisibleButtons(settings);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
    }
}
