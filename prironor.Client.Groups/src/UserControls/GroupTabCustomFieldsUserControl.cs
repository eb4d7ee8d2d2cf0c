/*
 * Shows a group's custom fields as editable controls spread over two scrollable panels and writes
 * edits back. InitializeStart takes a group data container and the save/close buttons, builds a
 * view model, has a factory create the field controls from the group's metadata, subscribes to the
 * view model's data-ready event and then initializes the view model. When data arrives, each
 * control is filled from the DTO by its alias and the view model is marked clean. SaveChanges
 * copies control values into matching DTO properties and passes the DTO to the view model, while
 * Activate ties the Save button's Enabled state to the view model's dirty flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Client.Groups.Services;
using prironor.Client.Groups.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;


namespace prironor.Client.Groups.UserControls
{
    /// <summary>
    /// With the NonShared policy, MEF creates a new instance for each import instead of sharing
    /// one.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GroupTabCustomFieldsUserControl : MtUserControlBase, IMtWorkspaceRecordTabSection
    {
        private GroupCustomFieldsViewModel SourceVm { get; set; }

        /// <summary>
        /// Filled in CreateAndDisplayControls; the data-ready handler and SaveChanges both walk it
        /// ordered by FieldSortOrder.
        /// </summary>
        private List<ICustomFieldUserControl> _customFieldControlList;

        /// <summary>
        /// Stays null until the view model raises OnCustomFieldDataReady, so SaveChanges depends on
        /// that event having fired.
        /// </summary>
        private CustomFieldDataDto _customFieldData;
        private GroupDataContainer _groupData;
        private ISaveCloseButtonControl _saveCloseButtons;

        private IContainer components;
        private RadScrollablePanel pnlColumn1;
        private RadScrollablePanel pnlColumn2;

        public string WindowTitle { get; set; }

        public GroupTabCustomFieldsUserControl()
        {
            InitializeComponent();

            WindowTitle = MenuTextEnum.GroupCustomFields.Text;

            this.pnlColumn1.PanelElement.Border.Opacity = 0;
            this.pnlColumn2.PanelElement.Border.Opacity = 0;
        }

        protected override IResult InitializeStart(params object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(IWorkspaceDataContainer), typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // Any other container type is rejected here, even one that implements
            // IWorkspaceDataContainer.
            if (args[0] is GroupDataContainer)
            {
                _groupData = (GroupDataContainer)args[0];
            }
            else
            {
                return new AppErrorInvalidArg(Name, "Datacontainer type.");
            }

            _saveCloseButtons = (SaveCloseUserControl)args[1];

            SourceVm = new GroupCustomFieldsViewModel(VmSvcPkg, _groupData);

            // Controls must exist before the view model is initialized, because the data-ready
            // handler walks this list.
            if (!CreateAndDisplayControls())
            {
                return new AppError("Unable to create custom fields.");
            }

            // Subscribed before Initialize so that data delivered during initialization still
            // reaches the controls.
            SourceVm.OnCustomFieldDataReady += (sender, dto) => SourceVm_OnCustomFieldDataReady(dto);

            return SourceVm.Initialize(this);
        }

        public override bool SaveChanges()
        {

            // If any child control fails validation, nothing is copied and nothing is saved.
            if (!this.ValidateChildren())
            {
                return false;
            }

            foreach (var uc in _customFieldControlList.OrderBy(p => p.FieldSortOrder))
            {
                object dataValue = uc.SourceVm.DataValue;

                var fieldAlias = uc.CustomFieldAlias;

                // Properties are matched by name against the control's alias, and a control with
                // no matching property is skipped.
                var pi = _customFieldData.Properties.FirstOrDefault(p => p.Name == fieldAlias);

                if (pi != null)
                {
                    pi.SetValue(_customFieldData, dataValue);
                }
            }

            return SourceVm.SaveCustomFieldData(_customFieldData);
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();

            base.CancelChanges();
        }

        /// <summary>
        /// Always passes; field validation happens in SaveChanges through ValidateChildren.
        /// </summary>
        public bool ValidateChanges()
        {
            return true;
        }

        public IMtUserControl GetPrimaryUserControl()
        {
            return this;
        }

        public void Activate()
        {
            // Ignore if never initialized.
            if (SourceVm == null) return;

            // Clear any existing bindings on the Save button.
            BindingService.Remove(_saveCloseButtons.SaveButton);

            // Bind the save button to viewmodel state changes.
            BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm, () => SourceVm.IsSomethingDirty);
        }

        private bool CreateAndDisplayControls()
        {
            var factory = MefService.GetExportedValue<ICustomFieldUserControlFactory>();

            // The permission for the custom fields key is handed to the factory along with the
            // metadata for each control it builds.
            var tabPermission = SecuritySvc.CheckAllowed(SecurityKey.GridCustomFields, false);

            _customFieldControlList = factory.CreateControls(_groupData.CustomFieldMetadataList,
                SourceVm.CustomFieldDataChanged, tabPermission);

            var result = factory.DisplayControls(_customFieldControlList, pnlColumn1, pnlColumn2, false);

            return result;
        }

        private void SourceVm_OnCustomFieldDataReady(CustomFieldDataDto customFieldData)
        {
            _customFieldData = customFieldData;

            foreach (ICustomFieldUserControl uc in _customFieldControlList.OrderBy(p => p.FieldSortOrder))
            {
                // A missing property value becomes null through the null-conditional call and is
                // passed on as such.
                string fieldValue = _customFieldData.GetPropertyValue(uc.CustomFieldAlias)?.ToString();
                uc.SetDataValue(fieldValue);
            }
            // Marks everything clean after loading so the loaded values don't count as edits and
            // the bound Save button stays disabled.
            SourceVm.SetEverythingClean();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two 450x560 borderless panels side by side, at x 10 and x 477.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlColumn1 = new RadScrollablePanel();
            this.pnlColumn2 = new RadScrollablePanel();
            ((ISupportInitialize)(this.pnlColumn1)).BeginInit();
            this.pnlColumn1.SuspendLayout();
            ((ISupportInitialize)(this.pnlColumn2)).BeginInit();
            this.pnlColumn2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlColumn1
            // 
            this.pnlColumn1.Location = new Point(10, 10);
            this.pnlColumn1.Name = "pnlColumn1";
            this.pnlColumn1.PanelContainer.Size = new Size(448, 558);
            this.pnlColumn1.Size = new Size(450, 560);
            this.pnlColumn1.TabIndex = 1;
            this.pnlColumn1.ThemeName = "ControlDefault";
            // 
            // pnlColumn2
            // 
            this.pnlColumn2.Location = new Point(477, 10);
            this.pnlColumn2.Name = "pnlColumn2";
            this.pnlColumn2.PanelContainer.Size = new Size(448, 558);
            this.pnlColumn2.Size = new Size(450, 560);
            this.pnlColumn2.TabIndex = 2;
            this.pnlColumn2.ThemeName = "ControlDefault";
            // 
            // GroupTabCustomFieldsUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlColumn2);
            this.Controls.Add(this.pnlColumn1);
            this.Name = "MemberCustomFieldsUserControl";
            this.Size = new Size(937, 582);
            ((ISupportInitialize)(this.pnlColumn1)).EndInit();
            this.pnlColumn1.ResumeLayout(false);
            ((ISupportInitialize)(this.pnlColumn2)).EndInit();
            this.pnlColumn2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
