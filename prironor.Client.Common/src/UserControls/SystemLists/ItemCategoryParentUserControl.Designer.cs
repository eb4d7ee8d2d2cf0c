using Telerik.WinControls.UI;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Services;

using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Resources;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ItemCategoryParentUserControl : MtListMaintParentUserControl
    {
        #region Constructor

        public ItemCategoryParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion


        #region Properties

        private IListMaintParentViewModel<ItemCategoryListDto> SourceVm { get; set; }
        #endregion


        #region Initializations

        protected override IResult InitializeStart(object[] args)
        {
            SourceVm = new ItemCategoryParentViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            base.SetSourceViewModel(SourceVm);

            SetupButtons();

            gvList.SetSort<ItemCategoryListDto>();

            return result;
        }


        #endregion


        #region Support Routines

        private void SetupButtons()
        {
            var buttonBarSettings = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AddSecurityKeyword = SecurityKey.PicklistNew,
                EditSecurityKeyword = SecurityKey.PicklistModify,
                DeleteSecurityKeyword = SecurityKey.PicklistDelete,
                CopySecurityKeyword = SecurityKey.PicklistNew
            };

            base.SetVisibleButtons(buttonBarSettings);
        }


        #endregion


        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
