/*
 * A list-maintenance user control for general to-do items, exported through MEF with a new
 * instance per import. Initialization builds a GeneralToDoParentViewModel from the view-model
 * service package and a remote record service taken from MEF, binds it as the source, then sets up
 * the button bar, context menu and grid sort. Button visibility is set once, while the add, edit,
 * delete and copy security keys are reset on each selection change from the selected row's record
 * type. The context menu gains an item that opens the associated record, and the menu is cancelled
 * for alert rows.
 */
using System.ComponentModel;

using prironor.Client.Common.ViewModels.ToDo;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.CustomControls;

namespace prironor.Client.Common.UserControls.ToDo
{

    [System.ComponentModel.Composition.Export]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class GeneralToDoParentUserControl : MtListMaintParentUserControl
    {
        #region "Private Components"
        private System.ComponentModel.IContainer components;
        #endregion

        #region "Constructors"
        public GeneralToDoParentUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();
        }
        #endregion //Constructors

        #region "Private Properties" 

        /// <summary>
        /// Set in InitializeStart and null before it; SetupButtons and SetupContextMenu cast or
        /// test it, so they must run after it is assigned.
        /// </summary>
        private IListMaintParentViewModel<GeneralToDoDto> SourceVm { get; set; }

        #endregion // "Private Properties" 

        #region "Overrides, UpdateOnSelectedIndexChanged"

        /// <summary>
        /// The selection handler is attached before the view model is created, so it stays attached
        /// even when initialization returns an error.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            //Setup the selection changed method
            this.gvList.SelectionChanged += (b, e) =>
                                               {
                                                   // Returning here leaves whatever security the
                                                   // buttons last had in place.
                                                   if (this.gvList.IsNoRowSelected)
                                                   {
                                                       return;
                                                   }

                                                   //Refresh security for the record type
                                                   var itemAsDto = this.gvList.CurrentRowDto as GeneralToDoDto;
                                                   // Rows that are not GeneralToDoDto leave button
                                                   // security unchanged.
                                                   if (itemAsDto != null)
                                                   {
                                                       this.RefreshSecurityForSelectedToDoType(itemAsDto.RecordType);
                                                   }
                                               };

            var remoteRecordService = MefService.GetExportedValue<IRemoteRecordService>();

            this.SourceVm = new GeneralToDoParentViewModel(this.VmSvcPkg, remoteRecordService);
            var result = this.SourceVm.Initialize(this);
            // An error returns early, so the source view model, title, buttons, context menu and
            // sort are never set up.
            if (result.IsError)
            {
                return result;
            }

            this.SetSourceViewModel(this.SourceVm, true);
            this.WindowTitle = MenuTextEnum.GeneralToDo.Text;
            this.SetupButtons();
            this.SetupContextMenu();

            this.gvList.SetSort<GeneralToDoDto>();

            return result;
        }

        private void SetupButtons()
        {
            // All buttons are made visible here; whether they are usable comes from the
            // per-record-type security keys applied on selection.
            var buttonBarInputs = new ListMaintButtonBarSettingsDto()
            {
                // Buttons
                AllowAdd = true, // always can add from parent view model as model Settings view model list setup will determine
                AllowEdit = true,
                AllowDelete = true,
                AllowCopy = true,
                AllowListSettings = true,
                ListSettingsSecurityKeyword = SecurityKey.NONE
            };
            this.SetVisibleButtons(buttonBarInputs);

            ((GeneralToDoParentViewModel)this.SourceVm).RefreshGridSettingsActiveStatus();
        }

        /// <summary>
        /// Sets the security for the selected record in the list.  If no selected record 
        /// the buttons are disabled.
        /// </summary>
        private void RefreshSecurityForSelectedToDoType(int toDoRecordType)
        {
            // Record types other than member and group, alert among them, keep zero for all three
            // keys.
            SecurityKey addSecurityKeyword = 0; 
            SecurityKey editSecurityKeyword = 0; 
            SecurityKey deleteSecurityKeyword = 0;
            switch (toDoRecordType)
            {
                case ToDoTypeEnum.Member:
                    addSecurityKeyword = SecurityKey.StaffToDoItemMemberAdd; 
                    editSecurityKeyword = SecurityKey.StaffToDoItemMemberEdit; 
                    deleteSecurityKeyword = SecurityKey.StaffToDoItemMemberDelete;
                    break;

                case ToDoTypeEnum.Group:
                    addSecurityKeyword = SecurityKey.StaffToDoItemGroupAdd; 
                    editSecurityKeyword = SecurityKey.StaffToDoItemGroupEdit; 
                    deleteSecurityKeyword = SecurityKey.StaffToDoItemGroupDelete;
                    break;
            }

            // Copy is gated by the same key as add.
            var buttonBarSecurityInputs = new ListMaintButtonBarSecuritySettingsDto()
            {
                // Security keys
                AddSecurityKeyword = addSecurityKeyword,
                EditSecurityKeyword = editSecurityKeyword,
                DeleteSecurityKeyword = deleteSecurityKeyword,
                CopySecurityKeyword = addSecurityKeyword,
                ListSettingsSecurityKeyword = SecurityKey.NONE
            };
            this.SetButtonSecurityOnly(buttonBarSecurityInputs);
        }

        private void SetupContextMenu()
        {
            var parentVm = this.SourceVm;
            // If the source view model is not the concrete type, no menu item or opening handler
            // is added.
            if (parentVm is GeneralToDoParentViewModel gtdvm)
            {
                var openSelectedRecord = new Telerik.WinControls.UI.RadMenuItem("Open Associated Record") { IsChecked = false };
                openSelectedRecord.Click += (b, e) => gtdvm.OpenSelectedRecord();

                var contextMenu = this.gvList.GetContextMenu();
                contextMenu.Items.Add(openSelectedRecord);

                // Removing before adding keeps a single subscription if this method runs more than
                // once.
                contextMenu.DropDownOpening -= this.DropDownOpening;
                contextMenu.DropDownOpening += this.DropDownOpening;

                // activate the context menu
                this.gvList.ActivateContextMenu();
            }
        }

        //This handles RITM0159068 Alert Types should not be editable.  Therefore here there just can't be any 
        //rows with the record type 3.
        private void DropDownOpening(object sender, CancelEventArgs e)
        {
            // With no row or several rows selected the menu opens as usual.
            if (!this.gvList.IsOneRowSelected)
            {
                return;
            }

            // Cancelling here stops the whole context menu, including the open-record item, from
            // opening for an alert row.
            if (this.gvList.CurrentRowDto is ToDoDto selectedRecord && selectedRecord.RecordType == ToDoTypeEnum.Alert)
            {
                e.Cancel = true;
            }
        }

        #endregion //"Overrides, UpdateOnSelectedIndexChanged"

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: places the button panel, turns off highlight and focus borders on the
        /// list settings button, and sets the control's name, scaling and default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(0, 269);
            // 
            // pbListSettings
            // 
            this.pbListSettings.RootElement.EnableBorderHighlight = false;
            this.pbListSettings.RootElement.EnableFocusBorder = false;
            // 
            // GeneralToDoParentUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "GeneralToDoParentUserControl";
            this.Size = new System.Drawing.Size(481, 311);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
