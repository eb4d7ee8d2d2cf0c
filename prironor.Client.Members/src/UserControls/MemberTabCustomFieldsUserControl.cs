/*
 * Shows a member record's custom fields as one tab section, with the input controls split across
 * two borderless scrollable columns. InitializeStart checks its arguments, builds the view model
 * and has a factory create the field controls. It then subscribes to the view model's data-ready
 * event and calls Initialize on the view model. The data-ready handler fills every control from
 * the DTO by alias and marks the view model clean. SaveChanges does the reverse, copying control
 * values back into the DTO before handing it to the view model. Activate binds the shared Save
 * button to this tab's dirty state.
 */
using prironor.Client.Common.UserControls;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Telerik.WinControls.UI;

namespace prironor.Client.Members.UserControls
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MemberTabCustomFieldsUserControl : MtUserControlBase, IMtWorkspaceRecordTabSection
    {
        #region Constructor

        public MemberTabCustomFieldsUserControl()
        {
            InitializeComponent();

            // Zero opacity hides the panel borders, so the two columns read as one form.
            pnlColumn1.PanelElement.Border.Opacity = 0;
            pnlColumn2.PanelElement.Border.Opacity = 0;

            WindowTitle = MenuTextEnum.MemberCustomFields.Text;
        }

        #endregion

        #region Properties

        public string WindowTitle { get; set; }
        private MemberCustomFieldsViewModel SourceVm { get; set; }

        #endregion

        #region Fields

        private List<ICustomFieldUserControl> _customFieldControlList;

        private CustomFieldDataDto _customFieldData;
        private MemberDataContainer _memberData;
        private ISaveCloseButtonControl _saveCloseButtons;

        #endregion

        #region MtUserControlBase

        protected override IResult InitializeStart(Object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(IWorkspaceDataContainer),
                typeof(ISaveCloseButtonControl)}))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // If the first argument is not a MemberDataContainer, the chained casts give null and
            // the error below is returned.
            var dataContainer = args[0] as IWorkspaceDataContainer as MemberDataContainer;
            if (dataContainer != null) _memberData = dataContainer;
            else return new AppErrorInvalidArg(Name, "DataContainer Type");

            // The buttons are kept so Activate can rebind the Save button each time this tab
            // becomes active.
            _saveCloseButtons = (SaveCloseUserControl)args[1];

            SourceVm = new MemberCustomFieldsViewModel(VmSvcPkg, _memberData);

            if (!CreateAndDisplayControls())
            {
                return new AppError("Unable to create custom fields.");
            }

            // The handler walks _customFieldControlList, so controls must be created first. It is
            // also hooked before Initialize, so an event raised during Initialize is handled.
            SourceVm.OnCustomFieldDataReady += (sender, dto) =>
            {
                SourceVm_OnCustomFieldDataReady(dto);
            };

            return SourceVm.Initialize(this);
        }

        public override Boolean SaveChanges()
        {
            // validate fields first
            if (!this.ValidateChildren())
            {
                return false;
            }

            // copy form data to data dto object
            foreach (ICustomFieldUserControl control in _customFieldControlList.OrderBy(p => p.FieldSortOrder))
            {
                var value = control.SourceVm.DataValue;
                var alias = control.CustomFieldAlias;
                // Values are matched to DTO properties whose Name equals the control's alias. A
                // control whose alias matches no property is skipped and its value is not saved.
                var prop = _customFieldData.Properties.FirstOrDefault(p => p.Name == alias);
                if (prop != null)
                {
                    prop.SetValue(_customFieldData, value);
                }
            }

            return SourceVm.SaveCustomFieldData(_customFieldData);
        }

        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
            base.CancelChanges();
        }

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
            // SourceVm is null until InitializeStart has run, so there is nothing to bind yet.
            if (SourceVm == null)
            {
                return;
            }

            // The existing binding on the shared Save button is cleared first, so Enabled follows
            // only this tab's IsSomethingDirty.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm, () => SourceVm.IsSomethingDirty);
        }


        #endregion

        #region Private

        private Boolean CreateAndDisplayControls()
        {
            // go create and display the custom fields
            var createService = MefService.GetExportedValue<ICustomFieldUserControlFactory>();
            
            // Without the member custom-field change permission, the flag tells the factory to
            // build controls without edit rights.
            bool IsEditAllowed = SecuritySvc.CheckAllowed(SecurityKey.CHG_MEM_CUSTOM, false);

            _customFieldControlList =
                createService.CreateControls(_memberData.CustomFieldMetadataList, SourceVm.CustomFieldDataChanged, IsEditAllowed);

            return createService.DisplayControls(_customFieldControlList, pnlColumn1, pnlColumn2, false);
        }

        private void SourceVm_OnCustomFieldDataReady(CustomFieldDataDto customFieldData)
        {
            _customFieldData = customFieldData;

            foreach (ICustomFieldUserControl control in _customFieldControlList.OrderBy(p => p.FieldSortOrder))
            {
                // get the original value
                var dataValue = _customFieldData.GetPropertyValue(control.CustomFieldAlias)?.ToString();

                // assign value to control
                control.SetDataValue(dataValue);
            }

            // Filling the controls counts as a change. Resetting afterwards keeps Save disabled
            // until the user actually edits something.
            SourceVm.SetEverythingClean();
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private RadScrollablePanel pnlColumn1;
        private RadScrollablePanel pnlColumn2;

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
            this.pnlColumn1 = new RadScrollablePanel();
            this.pnlColumn2 = new RadScrollablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColumn1)).BeginInit();
            this.pnlColumn1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColumn2)).BeginInit();
            this.pnlColumn2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlColumn1
            // 
            this.pnlColumn1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlColumn1.Location = new System.Drawing.Point(10, 10);
            this.pnlColumn1.Name = "pnlColumn1";
            this.pnlColumn1.PanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlColumn1.PanelContainer.Size = new System.Drawing.Size(448, 558);
            this.pnlColumn1.Size = new System.Drawing.Size(450, 560);
            this.pnlColumn1.TabIndex = 1;
            this.pnlColumn1.TabStop = false;
            this.pnlColumn1.ThemeName = "ControlDefault";
            // 
            // pnlColumn2
            // 
            this.pnlColumn2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlColumn2.Location = new System.Drawing.Point(477, 10);
            this.pnlColumn2.Name = "pnlColumn2";
            this.pnlColumn2.PanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlColumn2.PanelContainer.Size = new System.Drawing.Size(448, 558);
            this.pnlColumn2.Size = new System.Drawing.Size(450, 560);
            this.pnlColumn2.TabIndex = 2;
            this.pnlColumn2.TabStop = false;
            this.pnlColumn2.ThemeName = "ControlDefault";
            // 
            // MemberTabCustomFieldsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlColumn2);
            this.Controls.Add(this.pnlColumn1);
            this.Name = "MemberTabCustomFieldsUserControl";
            this.Size = new System.Drawing.Size(937, 582);
            ((System.ComponentModel.ISupportInitialize)(this.pnlColumn1)).EndInit();
            this.pnlColumn1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlColumn2)).EndInit();
            this.pnlColumn2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
