using System;
using System.Collections.Generic;
using Telerik.WinControls.UI;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Services;
using prironor.Shared.DTOs.Picklists;
using prironor.Resources;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.SystemLists
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ItemCategoryChildUserControl : MtListMaintChildUserControl
    {
        #region Constructor

        public ItemCategoryChildUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        #endregion


        #region Fields

        private ISaveCloseButtonControl _saveCloseButtons;
        #endregion


        #region Properties

        private ItemCategoryChildViewModel SourceVm { get; set; }

        #endregion


        #region Events

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(scSort);

            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ItemCategoryName);
                BindingService.Set(scSort, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.SortOrder);

                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }
        #endregion


        #region Initializations

        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(ISaveCloseButtonControl)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new ItemCategoryChildViewModel(VmSvcPkg);


            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;


            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            SetupButtons();

            return result;
        }





        protected override IResult InitializeDataBindings()
        {
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            BindingService.Set(ddWorkspaceType, "DataSource", SourceVm, () => SourceVm.WorkspaceTypes);
            ddWorkspaceType.DisplayMember = nameof(ItemCategoryApplyToDto.DisplayValueProperty);
            BindingService.Set(ddWorkspaceType, "SelectedValue", SourceVm, () => SourceVm.SelectedWorkspaceType);


            return new Ok();
        }




        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule rule;

            rule = new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    if (String.IsNullOrEmpty(tbName.Text))
                        return false;
                    return true;
                }
            };
            rules.Add(rule);


            rule = new ValidationRule
            {
                TargetControl = ddWorkspaceType,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    if (ddWorkspaceType.SelectedItem == null)
                        return false;
                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        

        public override prironor.Shared.Interfaces.ViewModels.IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }


        #endregion


        #region Support Routines

        private void SetupButtons()
        {
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }


        #endregion


        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblName = new prironor.Shared.CustomControls.MtLabel();
            this.tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddWorkspaceType = new prironor.Shared.CustomControls.MtComboBox();
            this.lblWorkspace = new prironor.Shared.CustomControls.MtLabel();
            this.scSort = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblSort = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkspaceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(22, 3);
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
            this.tbName.Location = new System.Drawing.Point(93, 3);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(212, 20);
            this.tbName.TabIndex = 0;
            this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
            // 
            // ddWorkspaceType
            // 
            this.ddWorkspaceType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddWorkspaceType.AutoSize = false;
            this.ddWorkspaceType.DefaultItemsCountInDropDown = 20;
            this.ddWorkspaceType.Location = new System.Drawing.Point(93, 29);
            this.ddWorkspaceType.MaxDropDownItems = 20;
            this.ddWorkspaceType.Name = "ddWorkspaceType";
            this.ddWorkspaceType.Size = new System.Drawing.Size(178, 20);
            this.ddWorkspaceType.TabIndex = 1;
            this.ddWorkspaceType.ThemeName = "ControlDefault";
            this.ddWorkspaceType.ToolTipText = null;
            // 
            // lblWorkspace
            // 
            this.lblWorkspace.AutoSize = false;
            this.lblWorkspace.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWorkspace.ForeColor = System.Drawing.Color.Black;
            this.lblWorkspace.Location = new System.Drawing.Point(6, 29);
            this.lblWorkspace.Name = "lblWorkspace";
            this.lblWorkspace.Size = new System.Drawing.Size(81, 20);
            this.lblWorkspace.TabIndex = 191;
            this.lblWorkspace.Text = "Available To";
            this.lblWorkspace.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWorkspace.ThemeName = "ControlDefault";
            this.lblWorkspace.ToolTipText = null;
            // 
            // scSort
            // 
            this.scSort.AutoSize = false;
            this.scSort.Location = new System.Drawing.Point(93, 56);
            this.scSort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.scSort.Name = "scSort";
            this.scSort.Size = new System.Drawing.Size(66, 20);
            this.scSort.TabIndex = 2;
            this.scSort.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scSort.ToolTipText = null;
            // 
            // lblSort
            // 
            this.lblSort.AutoSize = false;
            this.lblSort.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSort.ForeColor = System.Drawing.Color.Black;
            this.lblSort.Location = new System.Drawing.Point(22, 56);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(65, 20);
            this.lblSort.TabIndex = 193;
            this.lblSort.Text = "Sort Order";
            this.lblSort.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSort.ThemeName = "ControlDefault";
            this.lblSort.ToolTipText = null;
            // 
            // ItemCategoryChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.scSort);
            this.Controls.Add(this.lblWorkspace);
            this.Controls.Add(this.ddWorkspaceType);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Name = "ItemCategoryChildUserControl";
            this.Size = new System.Drawing.Size(338, 85);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkspaceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSort)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbName;
        private prironor.Shared.CustomControls.MtComboBox ddWorkspaceType;
        private prironor.Shared.CustomControls.MtLabel lblWorkspace;
        private prironor.Shared.CustomControls.MtSpinControl scSort;
        private prironor.Shared.CustomControls.MtLabel lblSort;

        #endregion
    }
}
