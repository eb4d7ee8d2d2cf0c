/*
 * Provides the edit panel for one occupation record in a list-maintenance screen: a name box and a
 * default toggle. InitializeStart takes the shared Save/Close buttons from its arguments, then
 * builds and initializes the child view model and listens to its events. On each change of the
 * record to edit, the old bindings are cleared and the name, the default flag and the Save
 * button's Enabled state are bound to the new record. The panel is enabled only in edit mode, and
 * validation requires a non-empty name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Services;
using prironor.Shared.Results;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class OccupationChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Passed in as args[0] by the host and not created here; the Save button's Enabled state
        /// is rebound for each record.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;
        
        public OccupationChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private OccupationChildViewModel SourceVm { get; set; }

        /// <summary>
        /// Earlier bindings are removed first so that switching records never leaves controls bound
        /// to the old one, and a null record leaves them unbound. The Save button is bound one way
        /// to IsDirty, so it is enabled only while there are unsaved changes.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);

            BindingService.Remove(tbName);
            BindingService.Remove(tgIsDefault);

            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbName, 
                    nameof(tbName.Text), 
                    SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.OccupationName);

                BindingService.Set(tgIsDefault, 
                    nameof(tgIsDefault.Value), 
                    SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.IsDefault);

                BindingService.SetOneWay(_saveCloseButtons.SaveButton,
                    nameof(_saveCloseButtons.SaveButton.Enabled),
                    SourceVm.RecordToEdit, 
                    () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        /// <summary>
        /// Returns AppErrorInvalidArg, with nothing assigned, unless CheckArgs accepts a single
        /// ISaveCloseButtonControl. The record-change event is subscribed only after the view model
        /// initializes without error.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            //Get Buttons (unique) From Args
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl))) 
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new OccupationChildViewModel(VmSvcPkg);
            IResult result = SourceVm.Initialize(this);
            if (result.IsError) return result;

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // SetupButtons must run after _saveCloseButtons is set, because its handler calls into
            // that object.
            SetupButtons();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // To edit/disable the controls once in List-Maint edit mode.
            BindingService.SetOneWay(this,
                nameof(this.Enabled),
                SourceVm,
                () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule rule = new ValidationRule();
            rule.TargetControl = tbName;
            rule.ErrorMessage = "Please enter a value.";
            // There is no trimming, so "" or null fails but "   " passes.
            rule.ValidationTest = () =>
            {
                if (String.IsNullOrEmpty(tbName.Text)) return false;
                return true;
            };
            rules.Add(rule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        private void SetupButtons()
        {
            // The handler updates the shared cancel caption whenever the child record's edit mode
            // changes.
            SourceVm.OnChildRecordEditModeChanged += delegate(object sender, ListMaintEditModeChangedEventArgs args2)
            {
                _saveCloseButtons.SetListMaintCancelText(args2.IsEditMode);
            };
        }

        /// <summary>
        /// Owns toolTip1, so disposing this container also disposes the tooltip.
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

        /// <summary>
        /// Names are limited to 100 characters, and tab order runs from the name box (0) to the
        /// toggle (1).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblName = new prironor.Shared.CustomControls.MtLabel();
            this.tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgIsDefault = new prironor.Shared.CustomControls.MtToggle();
            this.lblDefault = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(6, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 20);
            this.lblName.TabIndex = 179;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            this.lblName.ToolTipText = null;
            // 
            // tbName
            // 
            this.tbName.IsReadOnlyMt = false;
            this.tbName.Location = new System.Drawing.Point(77, 3);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(212, 20);
            this.tbName.TabIndex = 0;
            this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
            // 
            // tgIsDefault
            // 
            this.tgIsDefault.Location = new System.Drawing.Point(77, 29);
            this.tgIsDefault.Name = "tgIsDefault";
            this.tgIsDefault.OffText = "NO";
            this.tgIsDefault.OnText = "YES";
            this.tgIsDefault.Size = new System.Drawing.Size(50, 20);
            this.tgIsDefault.TabIndex = 1;
            this.tgIsDefault.ThemeName = "ControlDefault";
            this.tgIsDefault.ToolTipText = null;
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = false;
            this.lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefault.ForeColor = System.Drawing.Color.Black;
            this.lblDefault.Location = new System.Drawing.Point(8, 29);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(63, 20);
            this.lblDefault.TabIndex = 183;
            this.lblDefault.Text = "Default";
            this.lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefault.ThemeName = "ControlDefault";
            this.lblDefault.ToolTipText = null;
            // 
            // OccupationChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.tgIsDefault);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Name = "ActLocTypeChildUserControl";
            this.Size = new System.Drawing.Size(306, 62);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbName;
        private prironor.Shared.CustomControls.MtToggle tgIsDefault;
        private prironor.Shared.CustomControls.MtLabel lblDefault;
    }
}
