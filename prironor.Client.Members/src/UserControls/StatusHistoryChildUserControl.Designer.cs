using prironor.Shared.Base;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Members.UserControls
{
    public class StatusHistoryChildUserControl : prironor.Shared.Base.MtListMaintChildUserControl
    {
        private prironor.Shared.Interfaces.UserControls.ISaveCloseButtonControl _saveCloseButtons = null;

        private System.ComponentModel.IContainer components;

        public StatusHistoryChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        // ***** Data source *****
        prironor.Client.Members.ViewModels.StatusHistoryChildViewModel SourceVm { get; set; }

        // *** This event is called when switching from a recordToEdit within the source vm. Seeded method ***
        protected override void SourceVm_OnRecordToEditChanged(object sender, System.EventArgs e)
        {
            // Clear all previous data bindings.
            // This required to prevent DataSource to be changed event, which is called when binding control property to vm.
            prironor.Shared.Services.BindingService.Remove(this._saveCloseButtons.SaveButton);

            prironor.Shared.Services.BindingService.Remove(this.dtFromDate);
            prironor.Shared.Services.BindingService.Remove(this.dtToDate);
            prironor.Shared.Services.BindingService.Remove(this.tbUpdatedBy);
            prironor.Shared.Services.BindingService.Remove(this.emUpdatedDate);
            prironor.Shared.Services.BindingService.Remove(this.ddStatus);

            if (SourceVm.RecordToEdit != null)
            {
                // Setup two-way databinding necessary for editing fields.
                prironor.Shared.Services.BindingService.Set(this.dtFromDate, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.FromDate);
                prironor.Shared.Services.BindingService.Set(this.dtToDate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ToDate);
                prironor.Shared.Services.BindingService.Set(this.dtToDate, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsToDateEnabled);
                prironor.Shared.Services.BindingService.Set(this.tbUpdatedBy, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.UpdatedByName);
                prironor.Shared.Services.BindingService.Set(this.emUpdatedDate, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.UpdatedDateTime);
                this.ddStatus.DisplayMember = "DisplayValueProperty";   
                prironor.Shared.Services.BindingService.Set(this.ddStatus, "DataSource", SourceVm, () => SourceVm.StatusCodeList);
                prironor.Shared.Services.BindingService.Set(this.ddStatus, "SelectedValue", SourceVm, () => SourceVm.SelectedStatus);

                // Setup one-way data bindings needed to allow dependent controls.
                prironor.Shared.Services.BindingService.SetOneWay(this.ddStatus, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsToDateEnabled);

                // Setup one-way databinding. This allows the specific record dirty state to enable/disable the Save/X buttons.
                prironor.Shared.Services.BindingService.SetOneWay(this._saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        // *** This initialization override is a top priority. Seeded method ***
        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(prironor.Shared.Interfaces.UserControls.ISaveCloseButtonControl), typeof(prironor.Shared.Interfaces.Controls.IWorkspaceDataContainer)))
            {
                return new prironor.Shared.Results.AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            this._saveCloseButtons = (prironor.Shared.Interfaces.UserControls.ISaveCloseButtonControl)args[0];

            prironor.Shared.Interfaces.Controls.IWorkspaceDataContainer ctrl = (prironor.Shared.Interfaces.Controls.IWorkspaceDataContainer)args[1];
            SourceVm = new prironor.Client.Members.ViewModels.StatusHistoryChildViewModel(VmSvcPkg, ctrl);

            prironor.Shared.Interfaces.Exceptions.IResult result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Important! This subscribes to the SourceVM's OnRecordToEditChanged event.
            // Refer to this method definition.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            this.SetupButtons();

            return result;
        }


        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeDataBindings()
        {
            prironor.Shared.Services.BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            return new prironor.Shared.Results.Ok();
        }

        protected override prironor.Shared.Interfaces.Exceptions.IResult InitializeValidation(ref System.Collections.Generic.List<prironor.Shared.Base.ValidationRule> rules)
        {
            // ***** Required fields. *****
            ValidationRule rule = new ValidationRule()
            {
                TargetControl = ddStatus,
                ErrorMessage = "Please enter a value.",
                ValidationTest = delegate
                {
                    if(ddStatus.SelectedItem == null)
                    {
                        return false;
                    }
                    return true;
                },
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = dtToDate,
                ErrorMessage = "The start date must precede the end date.",
                ValidationTest = delegate
                {
                    if((dtToDate.NullableValue.HasValue) && (dtToDate.Value < dtFromDate.Value))
                    {
                        return false;
                    }

                    return true;
                },
            };
            rules.Add(rule);

            return new prironor.Shared.Results.Ok();
        }

        private void SetupButtons()
        {
            this.SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                this._saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return this.SourceVm;
        }

        

        // *** Handle the Dispose. Seeded method ***
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblStatus = new prironor.Shared.CustomControls.MtLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dtFromDate = new prironor.Shared.CustomControls.MtDateBox();
            this.dtToDate = new prironor.Shared.CustomControls.MtDateBox();
            this.ddStatus = new prironor.Shared.CustomControls.MtComboBox();
            this.lblFromDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblToDate = new prironor.Shared.CustomControls.MtLabel();
            this.lblUpdated = new prironor.Shared.CustomControls.MtLabel();
            this.lblUpdatedBy = new prironor.Shared.CustomControls.MtLabel();
            this.tbUpdatedBy = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.emUpdatedDate = new prironor.Shared.CustomControls.MtMaskedEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUpdatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emUpdatedDate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(3, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(64, 20);
            this.lblStatus.TabIndex = 39;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatus.ThemeName = "ControlDefault";
            this.lblStatus.ToolTipText = null;
            // 
            // dtFromDate
            // 
            this.dtFromDate.AutoSize = false;
            this.dtFromDate.Disabled = false;
            this.dtFromDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFromDate.Location = new System.Drawing.Point(73, 30);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(95, 20);
            this.dtFromDate.TabIndex = 1;
            this.dtFromDate.TabStop = false;
            this.dtFromDate.ThemeName = "ControlDefault";
            this.dtFromDate.ToolTipText = null;
            this.dtFromDate.Value = new System.DateTime(((long)(0)));
            // 
            // dtToDate
            // 
            this.dtToDate.AutoSize = false;
            this.dtToDate.Disabled = false;
            this.dtToDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDate.Location = new System.Drawing.Point(73, 56);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(95, 20);
            this.dtToDate.TabIndex = 2;
            this.dtToDate.TabStop = false;
            this.dtToDate.ThemeName = "ControlDefault";
            this.dtToDate.ToolTipText = null;
            this.dtToDate.Value = new System.DateTime(((long)(0)));
            // 
            // ddStatus
            // 
            this.ddStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddStatus.AutoSelectDefaultWhenCleared = true;
            this.ddStatus.AutoSize = false;
            this.ddStatus.DefaultItemsCountInDropDown = 20;
            this.ddStatus.Disabled = false;
            this.ddStatus.DropDownAnimationEnabled = true;
            this.ddStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddStatus.Location = new System.Drawing.Point(73, 4);
            this.ddStatus.MaxDropDownItems = 20;
            this.ddStatus.Name = "ddStatus";
            this.ddStatus.Size = new System.Drawing.Size(125, 20);
            this.ddStatus.TabIndex = 0;
            this.ddStatus.ThemeName = "ControlDefault";
            this.ddStatus.ToolTipText = null;
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = false;
            this.lblFromDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblFromDate.ForeColor = System.Drawing.Color.Black;
            this.lblFromDate.Location = new System.Drawing.Point(3, 29);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(64, 20);
            this.lblFromDate.TabIndex = 40;
            this.lblFromDate.Text = "From";
            this.lblFromDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFromDate.ThemeName = "ControlDefault";
            this.lblFromDate.ToolTipText = null;
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = false;
            this.lblToDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblToDate.ForeColor = System.Drawing.Color.Black;
            this.lblToDate.Location = new System.Drawing.Point(3, 55);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(64, 20);
            this.lblToDate.TabIndex = 40;
            this.lblToDate.Text = "To";
            this.lblToDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblToDate.ThemeName = "ControlDefault";
            this.lblToDate.ToolTipText = null;
            // 
            // lblUpdated
            // 
            this.lblUpdated.AutoSize = false;
            this.lblUpdated.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUpdated.ForeColor = System.Drawing.Color.Black;
            this.lblUpdated.Location = new System.Drawing.Point(231, 4);
            this.lblUpdated.Name = "lblUpdated";
            this.lblUpdated.Size = new System.Drawing.Size(79, 20);
            this.lblUpdated.TabIndex = 43;
            this.lblUpdated.Text = "Last Update";
            this.lblUpdated.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUpdated.ThemeName = "ControlDefault";
            this.lblUpdated.ToolTipText = null;
            // 
            // lblUpdatedBy
            // 
            this.lblUpdatedBy.AutoSize = false;
            this.lblUpdatedBy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblUpdatedBy.ForeColor = System.Drawing.Color.Black;
            this.lblUpdatedBy.Location = new System.Drawing.Point(231, 30);
            this.lblUpdatedBy.Name = "lblUpdatedBy";
            this.lblUpdatedBy.Size = new System.Drawing.Size(79, 20);
            this.lblUpdatedBy.TabIndex = 44;
            this.lblUpdatedBy.Text = "By";
            this.lblUpdatedBy.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUpdatedBy.ThemeName = "ControlDefault";
            this.lblUpdatedBy.ToolTipText = null;
            // 
            // tbUpdatedBy
            // 
            this.tbUpdatedBy.BackColor = System.Drawing.SystemColors.Info;
            this.tbUpdatedBy.Disabled = false;
            this.tbUpdatedBy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbUpdatedBy.IsReadOnly = true;
            this.tbUpdatedBy.IsReadOnlyMt = true;
            this.tbUpdatedBy.Location = new System.Drawing.Point(316, 30);
            this.tbUpdatedBy.MaxLength = 100;
            this.tbUpdatedBy.Name = "tbUpdatedBy";
            this.tbUpdatedBy.ShowNullText = true;
            this.tbUpdatedBy.Size = new System.Drawing.Size(125, 20);
            this.tbUpdatedBy.TabIndex = 4;
            this.tbUpdatedBy.ToolTipText = null;
            // 
            // emUpdatedDate
            // 
            this.emUpdatedDate.AutoSize = false;
            this.emUpdatedDate.BackColor = System.Drawing.SystemColors.Info;
            this.emUpdatedDate.Disabled = false;
            this.emUpdatedDate.EnableNullValueInput = true;
            this.emUpdatedDate.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.emUpdatedDate.Location = new System.Drawing.Point(316, 4);
            this.emUpdatedDate.MaskType = Telerik.WinControls.UI.MaskType.DateTime;
            this.emUpdatedDate.Name = "emUpdatedDate";
            this.emUpdatedDate.ReadOnly = true;
            this.emUpdatedDate.Size = new System.Drawing.Size(125, 20);
            this.emUpdatedDate.TabIndex = 45;
            this.emUpdatedDate.TabStop = false;
            this.emUpdatedDate.Text = "07/14/2021 12:00 AM";
            this.emUpdatedDate.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.emUpdatedDate.ToolTipText = null;
            // 
            // StatusHistoryChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.emUpdatedDate);
            this.Controls.Add(this.tbUpdatedBy);
            this.Controls.Add(this.lblUpdatedBy);
            this.Controls.Add(this.lblUpdated);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.ddStatus);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dtFromDate);
            this.Name = "StatusHistoryChildUserControl";
            this.Size = new System.Drawing.Size(460, 90);
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUpdatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emUpdatedDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        private prironor.Shared.CustomControls.MtLabel lblStatus;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtDateBox dtFromDate;
        private prironor.Shared.CustomControls.MtDateBox dtToDate;
        private prironor.Shared.CustomControls.MtComboBox ddStatus;
        private prironor.Shared.CustomControls.MtLabel lblFromDate;
        private prironor.Shared.CustomControls.MtLabel lblToDate;
        private prironor.Shared.CustomControls.MtLabel lblUpdated;
        private prironor.Shared.CustomControls.MtLabel lblUpdatedBy;
        private prironor.Shared.CustomControls.MtTextBoxControl tbUpdatedBy;
        private prironor.Shared.CustomControls.MtMaskedEditBox emUpdatedDate;
    }
}
