/*
 * Hosts the group to-do list maintenance screen. InitializeStart takes a GroupDataContainer and
 * builds a GroupToDoParentViewModel from it and VmSvcPkg. It then initializes the view model and
 * hands it to the base list-maintenance control, which creates the columns automatically. Only
 * after that succeeds does it set the window title, the add, edit, delete and copy buttons and the
 * grid sort.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Client.Common.Helpers;
using prironor.Client.Groups.Services;
using prironor.Client.Groups.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;


namespace prironor.Client.Groups.UserControls
{
    public class GroupToDoParentUserControl : MtListMaintParentUserControl
    {
        private System.ComponentModel.IContainer components;

        public GroupToDoParentUserControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigned only in InitializeStart, so it is null until that method runs.
        /// </summary>
        IListMaintParentViewModel<GroupToDoDto> SourceVm { get; set; }
        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeStart(object[] args)
        {
            // Argument types are checked first, so a bad argument list returns an error before any
            // view model is built.
            if (!CheckArgs(args, new Type[] { typeof(GroupDataContainer) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            GroupDataContainer groupData = (GroupDataContainer)args[0];

            SourceVm = new GroupToDoParentViewModel(VmSvcPkg, groupData);

            var result = SourceVm.Initialize(this, Array.Empty<object>());
            // A failed view model initialization is returned as is, leaving the grid unbound and
            // the title, buttons and sort unset.
            if (result.IsError)
            {
                return result;
            }

            SetSourceViewModel(SourceVm, autoCreateColumns: true);

            WindowTitle = MenuTextEnum.GroupToDo.Text;
            SetupButtons();
            gvList.SetSort<GroupToDoDto>();

            return result;
        }

        private void SetupButtons()
        {
            // Copy is checked against the same security key as add.
            ListMaintButtonBarSettingsDto pButtonSettings = new ListMaintButtonBarSettingsDto()
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AddSecurityKeyword = SecurityKey.ADD_GROUP_TODO,
                EditSecurityKeyword = SecurityKey.CHG_GROUP_TODO,
                DeleteSecurityKeyword = SecurityKey.DEL_GROUP_TODO,
                CopySecurityKeyword = SecurityKey.ADD_GROUP_TODO
            };
            SetVisibleButtons(pButtonSettings);
        }
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and is released only on the disposing
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
