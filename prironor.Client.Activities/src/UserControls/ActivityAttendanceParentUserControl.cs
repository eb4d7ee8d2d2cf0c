/*
 * Shows and maintains the attendance list for one activity in a grid control. InitializeStart
 * takes an ActivityDataContainer, builds an ActivityAttendanceParentViewModel with the remote
 * record service and initializes it. It then binds that view model and configures the grid buttons
 * and context menu. A messenger subscription made in the constructor reloads the grid whenever a
 * RefreshAttendeeListMessage arrives. Context menu items are shown or hidden each time the menu
 * opens, depending on how many rows are selected.
 */
using System.ComponentModel;
using System.Linq;
using prironor.Client.Activities.Services;
using prironor.Client.Activities.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Results;

namespace prironor.Client.Activities.UserControls
{
    public class ActivityAttendanceParentUserControl : MtListMaintParentUserControl
    {
        #region Declarations
        /// <summary>
        /// Tags identify the menu items in DropDownOpening, where they are compared through
        /// Tag.ToString().
        /// </summary>
        private const string OpenMemberTag = "1";
        private const string ChangeDataTag = "2";
        private IContainer components = null;
        #endregion
        #region Constructors
        public ActivityAttendanceParentUserControl()
        {
            InitializeComponent();
            // The handler casts SourceVm, which is assigned only in InitializeStart, so it expects
            // initialization to have run first.
            Messenger.Default.Register<RefreshAttendeeListMessage>(
                this, ProcessRefreshAttendeeListMessage);
        }
        #endregion
        #region Refresh View
        /// <summary>
        /// Refresh the view from data provided.
        /// </summary>
        /// <param name="args">
        ///     - args[0] - ActivityDataContainer.
        /// </param>
        protected override IResult InitializeStart(object[] args)
        {
            // The cast of args[0] below depends on this check passing.
            if (!CheckArgs(args, typeof(ActivityDataContainer)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var container = (ActivityDataContainer)args[0];
            var remoteSvc = MefService.GetExportedValue<IRemoteRecordService>();
            SourceVm = new ActivityAttendanceParentViewModel(VmSvcPkg, container, remoteSvc);

            // On an initialization error the result is returned before SetSourceViewModel, so the
            // control is never bound to a view model that failed.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // The steps after this cast or use SourceVm, so they must follow its assignment and
            // binding.
            SetSourceViewModel(SourceVm, true);
            WindowTitle = MenuTextEnum.ActivityAttendance.Text;
            SetupButtons();
            SetupContextMenu();
            return result;
        }
        private void SetupButtons()
        {
            // Add, Edit and Delete are each gated by their own attendance security key, while list
            // settings use SecurityKey.NONE.
            ListMaintButtonBarSettingsDto gridButtonSettings = new ListMaintButtonBarSettingsDto()
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AllowListSettings = true,
                AddSecurityKeyword = SecurityKey.ActivityAttendanceAdd,
                EditSecurityKeyword = SecurityKey.ActivityAttendanceEdit,
                DeleteSecurityKeyword = SecurityKey.ActivityAttendanceDelete,
                ListSettingsSecurityKeyword = SecurityKey.NONE
            };
            SetVisibleButtons(gridButtonSettings);
            gvList.SetSort<ActivityAttendanceDto>();
            ((ActivityAttendanceParentViewModel)SourceVm).RefreshGridSettingsActiveStatus();

        }
        #endregion Refresh View
        #region Messenger Methods
        private void ProcessRefreshAttendeeListMessage(RefreshAttendeeListMessage msg)
        {
            var result = ((ActivityAttendanceParentViewModel)SourceVm).LoadGrid();

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }
        }
        #endregion
        #region Context Menu
        private void SetupContextMenu()
        {
            // Without WIN_MEM permission, no items are added, the context menu is not activated
            // and DropDownOpening is not hooked.
            if (!SecuritySvc.CheckAllowed(SecurityKey.WIN_MEM, false))
            {
                return;
            }

            var openMemeber = new Telerik.WinControls.UI.RadMenuItem("Open Member") { Tag = OpenMemberTag };
            openMemeber.Click += (e, p) =>
            {
                // This repeats the rule DropDownOpening uses to show the item, so the click does
                // nothing unless exactly one row is selected.
                if (gvList.IsOneRowSelected)
                {
                    ((ActivityAttendanceParentViewModel)SourceVm).OpenSelectedMember();
                }
            };
            gvList.GetContextMenu().Items.Add(openMemeber);

            var bulkUpdate = new Telerik.WinControls.UI.RadMenuItem("Multi-Record Update") { Tag = ChangeDataTag };
            bulkUpdate.Click += (e, p) =>
            {
                BulkEdit();
            };
            gvList.GetContextMenu().Items.Add(bulkUpdate);

            gvList.ActivateContextMenu();

            // Visibility is decided each time the menu opens, so it follows the current selection.
            gvList.GetContextMenu().DropDownOpening += DropDownOpening;
        }

        private void BulkEdit()
        {
            if (gvList.IsManyRowsSelected)
            {
                ((ActivityAttendanceParentViewModel)SourceVm).BulkEditSelectedRecords();

                // After the bulk edit, only the first selected row stays selected and current. For
                // example, if rows 2, 5 and 7 were selected, only row 2 remains selected and it
                // becomes current.
                bool IsFirst = false;
                foreach (var item in gvList.Rows.Where(p => p.IsSelected))
                {
                    if (!IsFirst)
                    {
                        item.IsSelected = true;
                        item.IsCurrent = true;
                        IsFirst = true;
                    }
                    else
                    {
                        item.IsSelected = false;
                        item.IsCurrent = false;
                    }
                }

                // Called once the selection has been reduced to a single row.
                RefreshSelectedRow();
            }
        }

        private void DropDownOpening(object sender, CancelEventArgs e)
        {
            // With no row selected, the menu is not shown at all.
            if (gvList.IsNoRowSelected)
            {
                e.Cancel = true;
                return;
            }

            foreach (Telerik.WinControls.RadItem item in gvList.GetContextMenu().Items)
            {
                // Items whose tag matches neither case keep their current visibility.
                switch (item.Tag.ToString())
                {
                    case OpenMemberTag:
                        // Open Member is visible only when exactly one row is selected.
                        // Multi-Record Update is visible only when IsManyRowsSelected is true.
                        item.Visibility = gvList.IsOneRowSelected
                            ? Telerik.WinControls.ElementVisibility.Visible
                            : Telerik.WinControls.ElementVisibility.Collapsed;
                        break;
                    case ChangeDataTag:
                        item.Visibility = gvList.IsManyRowsSelected
                            ? Telerik.WinControls.ElementVisibility.Visible
                            : Telerik.WinControls.ElementVisibility.Collapsed;
                        break;
                }
            }
        }
        #endregion
        #region Dispose / Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this code, so the null check keeps this call from
            // running on it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets the sizes and placement of the button panel and list-settings button, with layout
        /// suspended while the values are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Size = new System.Drawing.Size(591, 39);
            // 
            // pbListSettings
            // 
            this.pbListSettings.Location = new System.Drawing.Point(560, 5);
            this.pbListSettings.RootElement.EnableBorderHighlight = false;
            this.pbListSettings.RootElement.EnableFocusBorder = false;
            // 
            // ActivityAttendanceParentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ActivityAttendanceParentUserControl";
            this.Size = new System.Drawing.Size(591, 291);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties
        /// <summary>
        /// Holds the view model created in InitializeStart. Several methods cast it to
        /// ActivityAttendanceParentViewModel to reach attendance-specific operations.
        /// </summary>
        private IListMaintParentViewModel<ActivityAttendanceDto> SourceVm { get; set; }
        #endregion
    }
}
