/*
 * Hosts the list side of the member status change history screen. InitializeStart expects one
 * IWorkspaceDataContainer argument, builds and initializes a StatusHistoryParentViewModel over it,
 * hands the view model to the base class, then sets the window title, the add/edit/delete buttons
 * and the grid sort. If argument checking or view model initialization fails, the error result is
 * returned at once and none of the later setup runs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Client.Members.ViewModels;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.Members;
using prironor.Client.Common.UserControls;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Extensions;


namespace prironor.Client.Members.UserControls
{
    public class StatusHistoryParentUserControl : MtListMaintParentUserControl
    {
        private System.ComponentModel.IContainer components;

        #region Contructors

        public StatusHistoryParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion Contructors


        // ***** Data Source *****
        IListMaintParentViewModel<MemberStatusHistoryDto> SourceVm { get; set; }


        protected override IResult InitializeStart(object[] args)
        {
            if(!CheckArgs(args, typeof(IWorkspaceDataContainer)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            IWorkspaceDataContainer ctrl = (IWorkspaceDataContainer)args[0];
            SourceVm = new StatusHistoryParentViewModel(VmSvcPkg, ctrl);

            IResult result = SourceVm.Initialize(this);
            if(result.IsError)
            {
                return result;
            }

            // Registration happens only after Initialize succeeded, so the base class never
            // receives a failed view model.
            SetSourceViewModel(SourceVm);

            WindowTitle = "Member Status Change History";
            SetupButtons();

            gvList.SetSort<MemberStatusHistoryDto>();
            return result;
        }


        private void SetupButtons()
        {
            // All three actions are allowed, each gated by its own security key, so a user lacking
            // a key has that action withheld by the base class.
            ListMaintButtonBarSettingsDto config = new ListMaintButtonBarSettingsDto()
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AddSecurityKeyword = SecurityKey.ADD_STATUS_HIST,
                EditSecurityKeyword = SecurityKey.CHG_STATUS_HIST,
                DeleteSecurityKeyword = SecurityKey.DEL_STATUS_HIST,
            };

            SetVisibleButtons(config);
        }


        #region Windows Form Code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion Windows Form Code

        // *** Handle the Dispose. Seeded method ***
        protected override void Dispose(bool disposing)
        {
            // Only the container made in InitializeComponent is disposed here; base disposal
            // follows in every case.
            if(disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
