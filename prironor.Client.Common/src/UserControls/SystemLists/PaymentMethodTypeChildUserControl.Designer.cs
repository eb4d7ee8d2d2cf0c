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

    public class PaymentMethodTypeChildUserControl : MtListMaintChildUserControl {

        private ISaveCloseButtonControl _saveCloseButtons;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private MtLabel lblName;
        private MtTextBoxControl tbName;
        private MtToggle tgIsDefault;
        private MtLabel lblDefault;
        private MtLabel lblAbbreviation;
        private MtTextBoxControl tbAbbreviation;

        private PaymentMethodTypeChildViewModel SourceVm { get; set; }

        public PaymentMethodTypeChildUserControl() {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e) {

            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tgIsDefault);
            BindingService.Remove(tbAbbreviation);

            if (SourceVm.RecordToEdit != null) {
                BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.PaymentMethodName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tbAbbreviation, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.PaymentMethodAbbr, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgIsDefault, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged, true);

                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        protected override IResult InitializeStart(object[] args) {
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl))) {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new PaymentMethodTypeChildViewModel(this.VmSvcPkg);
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
                TargetControl = tbName, 
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => {
                    if (String.IsNullOrEmpty(tbName.Text)) { return false; }
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule() {
                TargetControl = tbAbbreviation,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => {
                    if (String.IsNullOrEmpty(tbAbbreviation.Text)) { return false; }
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
            this.lblName = new MtLabel();
            this.tbName = new MtTextBoxControl();
            this.tgIsDefault = new MtToggle();
            this.lblDefault = new MtLabel();
            this.lblAbbreviation = new MtLabel();
            this.tbAbbreviation = new MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAbbreviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAbbreviation)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(6, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 20);
            this.lblName.TabIndex = 179;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            this.lblName.ToolTipText = null;
            // 
            // tbName
            // 
            this.tbName.IsReadOnlyMt = false;
            this.tbName.Location = new System.Drawing.Point(92, 3);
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
            this.tgIsDefault.Location = new System.Drawing.Point(92, 55);
            this.tgIsDefault.Name = "tgIsDefault";
            this.tgIsDefault.OffText = "NO";
            this.tgIsDefault.OnText = "YES";
            this.tgIsDefault.Size = new System.Drawing.Size(50, 20);
            this.tgIsDefault.TabIndex = 2;
            this.tgIsDefault.ThemeName = "ControlDefault";
            this.tgIsDefault.ToolTipText = null;
            // 
            // lblDefault
            // 
            this.lblDefault.AutoSize = false;
            this.lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefault.ForeColor = System.Drawing.Color.Black;
            this.lblDefault.Location = new System.Drawing.Point(23, 55);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(63, 20);
            this.lblDefault.TabIndex = 183;
            this.lblDefault.Text = "Default";
            this.lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefault.ThemeName = "ControlDefault";
            this.lblDefault.ToolTipText = null;
            // 
            // lblAbbreviation
            // 
            this.lblAbbreviation.AutoSize = false;
            this.lblAbbreviation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblAbbreviation.ForeColor = System.Drawing.Color.Black;
            this.lblAbbreviation.Location = new System.Drawing.Point(6, 29);
            this.lblAbbreviation.Name = "lblAbbreviation";
            this.lblAbbreviation.Size = new System.Drawing.Size(80, 20);
            this.lblAbbreviation.TabIndex = 185;
            this.lblAbbreviation.Text = "Abbreviation";
            this.lblAbbreviation.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAbbreviation.ThemeName = "ControlDefault";
            this.lblAbbreviation.ToolTipText = null;
            // 
            // tbAbbreviation
            // 
            this.tbAbbreviation.IsReadOnlyMt = false;
            this.tbAbbreviation.Location = new System.Drawing.Point(92, 29);
            this.tbAbbreviation.MaxLength = 100;
            this.tbAbbreviation.Name = "tbAbbreviation";
            this.tbAbbreviation.ShowNullText = true;
            this.tbAbbreviation.Size = new System.Drawing.Size(50, 20);
            this.tbAbbreviation.TabIndex = 1;
            this.tbAbbreviation.ThemeName = "ControlDefault";
            this.tbAbbreviation.ToolTipText = null;
            // 
            // PaymentMethodTypeChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblAbbreviation);
            this.Controls.Add(this.tbAbbreviation);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.tgIsDefault);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Name = "CountryChildUserControl";
            this.Size = new System.Drawing.Size(329, 85);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAbbreviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAbbreviation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
