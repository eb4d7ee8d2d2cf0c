/*
 * Hosts the occupation list in a list-maintenance screen. InitializeStart gets the merge service
 * from MEF, then creates and initializes the parent view model. Only when that succeeds does it
 * attach the view model, configure the button bar and set the grid's sort for OccupationListDto.
 * Add, edit, delete, copy and merge are all turned on, and each is tied to an occupation security
 * key.
 */
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Mef;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class OccupationParentUserControl : MtListMaintParentUserControl
    {
        public OccupationParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private IListMaintParentViewModel<OccupationListDto> SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            IMergeService mergeService = MefService.GetExportedValue<IMergeService>();

            SourceVm = new OccupationParentViewModel(VmSvcPkg, mergeService);
            IResult result = SourceVm.Initialize(this);

            if (result.IsError) return result;
            // Reached only when initialization succeeded, so a failed view model is never
            // attached.
            SetSourceViewModel(SourceVm, true);

            SetupButtons();

            gvList.SetSort<OccupationListDto>();

            return result;
        }

        private void SetupButtons()
        {
            // Copy uses the add key and merge uses the change key; neither has a key of its own.
            ListMaintButtonBarSettingsDto vr = new ListMaintButtonBarSettingsDto();
            vr.AllowAdd = true;
            vr.AllowEdit = true;
            vr.AllowDelete = true;
            vr.AllowCopy = true;
            vr.AllowMerge = true;
            vr.AddSecurityKeyword = SecurityKey.ADD_OCCUPATION;
            vr.EditSecurityKeyword = SecurityKey.CHG_OCCUPATION;
            vr.DeleteSecurityKeyword = SecurityKey.DEL_OCCUPATION;
            vr.CopySecurityKeyword = SecurityKey.ADD_OCCUPATION;
            vr.MergeSecurityKeyword = SecurityKey.CHG_OCCUPATION;
            SetVisibleButtons(vr);
        }

        /// <summary>
        /// Created empty in InitializeComponent, then disposed before the base Dispose runs.
        /// </summary>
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
    }
}
