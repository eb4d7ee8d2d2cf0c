using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.SystemLists;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Mef;
using prironor.Mvvm;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.SystemLists {
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]

    public class MemberIdChildUserControl : MtListMaintChildUserControl {

        private ISaveCloseButtonControl _saveCloseButtons;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private MtLabel lblDisplayId;
        private MtTextBoxControl tbDisplayId;
        private MtToggle tgActive;
        private MtToggle tgUsed;
        private MtLabel lblActive;
        private MtLabel lblUsed;

        private MemberIdChildViewModel SourceVm { get; set; }

        public MemberIdChildUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e) {

            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbDisplayId);
            BindingService.Remove(tgActive);
            BindingService.Remove(tgUsed);

            if (SourceVm.RecordToEdit != null) {
                BindingService.Set(tbDisplayId, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.DisplayId, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgActive, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActive, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgUsed, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsUsed, DataSourceUpdateMode.OnPropertyChanged, true);

                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        protected override IResult InitializeStart(object[] args) {
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl))) {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new MemberIdChildViewModel(this.VmSvcPkg);
            var result = SourceVm.Initialize(this);
            if (result.IsError) {
                return result;
            }
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            return result;
        }

        protected override IResult InitializeDataBindings() {
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules) {
            var rule = new ValidationRule() { 
                TargetControl = tbDisplayId, 
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => {
                    if (String.IsNullOrEmpty(tbDisplayId.Text)) { return false; }
                    return true;
                }
            };
            rules.Add(rule);
            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel() {
            return SourceVm;
        }

        private void SetupButtons() {

            SourceVm.OnChildRecordEditModeChanged += delegate (object sender, ListMaintEditModeChangedEventArgs args) {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblDisplayId = new MtLabel();
            this.tbDisplayId = new MtTextBoxControl();
            this.tgActive = new MtToggle();
            this.tgUsed = new MtToggle();
            this.lblActive = new MtLabel();
            this.lblUsed = new MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsed)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDisplayId
            // 
            this.lblDisplayId.AutoSize = false;
            this.lblDisplayId.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDisplayId.ForeColor = System.Drawing.Color.Black;
            this.lblDisplayId.Location = new System.Drawing.Point(6, 3);
            this.lblDisplayId.Name = "lblDisplayId";
            this.lblDisplayId.Size = new System.Drawing.Size(80, 20);
            this.lblDisplayId.TabIndex = 179;
            this.lblDisplayId.Text = "Member ID";
            this.lblDisplayId.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDisplayId.ThemeName = "ControlDefault";
            this.lblDisplayId.ToolTipText = null;
            // 
            // tbDisplayId
            // 
            this.tbDisplayId.IsReadOnlyMt = false;
            this.tbDisplayId.Location = new System.Drawing.Point(92, 3);
            this.tbDisplayId.MaxLength = 100;
            this.tbDisplayId.Name = "tbDisplayId";
            this.tbDisplayId.ShowNullText = true;
            this.tbDisplayId.Size = new System.Drawing.Size(186, 20);
            this.tbDisplayId.TabIndex = 0;
            this.tbDisplayId.ThemeName = "ControlDefault";
            this.tbDisplayId.ToolTipText = null;
            // 
            // tgActive
            // 
            this.tgActive.Location = new System.Drawing.Point(92, 29);
            this.tgActive.Name = "tgActive";
            this.tgActive.OffText = "NO";
            this.tgActive.OnText = "YES";
            this.tgActive.Size = new System.Drawing.Size(50, 20);
            this.tgActive.TabIndex = 1;
            this.tgActive.ToolTipText = null;
            this.tgActive.Value = false;
            // 
            // tgUsed
            // 
            this.tgUsed.Location = new System.Drawing.Point(92, 55);
            this.tgUsed.Name = "tgUsed";
            this.tgUsed.OffText = "NO";
            this.tgUsed.OnText = "YES";
            this.tgUsed.Size = new System.Drawing.Size(50, 20);
            this.tgUsed.TabIndex = 2;
            this.tgUsed.ToolTipText = null;
            this.tgUsed.Value = false;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = false;
            this.lblActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActive.ForeColor = System.Drawing.Color.Black;
            this.lblActive.Location = new System.Drawing.Point(6, 29);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(80, 20);
            this.lblActive.TabIndex = 182;
            this.lblActive.Text = "Active";
            this.lblActive.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActive.ThemeName = "ControlDefault";
            this.lblActive.ToolTipText = null;
            // 
            // lblUsed
            // 
            this.lblUsed.AutoSize = false;
            this.lblUsed.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUsed.ForeColor = System.Drawing.Color.Black;
            this.lblUsed.Location = new System.Drawing.Point(6, 55);
            this.lblUsed.Name = "lblUsed";
            this.lblUsed.Size = new System.Drawing.Size(80, 20);
            this.lblUsed.TabIndex = 183;
            this.lblUsed.Text = "Used";
            this.lblUsed.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUsed.ThemeName = "ControlDefault";
            this.lblUsed.ToolTipText = null;
            // 
            // MemberIdChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblUsed);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.tgUsed);
            this.Controls.Add(this.tgActive);
            this.Controls.Add(this.lblDisplayId);
            this.Controls.Add(this.tbDisplayId);
            this.Name = "MemberIdChildUserControl";
            this.Size = new System.Drawing.Size(303, 90);
            ((System.ComponentModel.ISupportInitialize)(this.lblDisplayId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDisplayId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsed)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
