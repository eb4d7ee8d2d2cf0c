/*
 * Lets the user save the current query under a new or existing name and optionally mark it as the
 * default. InitializeStart takes a view-data object and an external save/close bar and starts a
 * SaveQueryViewModel. InitializeDataBindings then ties the combo box and toggle to that view model
 * and drives the bar's Save button from it. Those bindings use SourceVm and _buttonBar, so they
 * depend on InitializeStart having succeeded first. SaveChanges hands the actual save to the view
 * model.
 */
using prironor.Client.Common.ViewModels.Search;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Search
{
    //SaveQueryUserControl
    public class SaveQueryUserControl : MtUserControlBase
    {
        private ViewDataSaveQueryDto _viewData;
        private SaveCloseUserControl _buttonBar;

        public SaveQueryUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }



        private SaveQueryViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // A wrong count or order of arguments returns an invalid-argument error and leaves
            // both fields unset.
            if (!CheckArgs(args, new Type[] { typeof(ViewDataSaveQueryDto), typeof(SaveCloseUserControl) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _viewData = (ViewDataSaveQueryDto)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            SourceVm = new SaveQueryViewModel(VmSvcPkg, _viewData);
            // The view model's start result is returned unchanged, so its errors surface to the
            // base.
            return SourceVm.Initialize(this);
        }


        protected override IResult InitializeDataBindings()
        {
            // The list comes from the saved queries. Text is bound separately, so a typed name
            // reaches NewQueryName on every change.
            BindingService.Set(ddQueryNames, "DataSource", SourceVm, () => SourceVm.SavedQueryCollection, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(ddQueryNames, "Text", SourceVm, () => SourceVm.NewQueryName, DataSourceUpdateMode.OnPropertyChanged, true);
            ddQueryNames.DisplayMember = "QueryName";
            // Picking an existing entry pushes that query object into SelectedQueryDto.
            BindingService.Set(ddQueryNames, "SelectedValue", SourceVm, () => SourceVm.SelectedQueryDto, DataSourceUpdateMode.OnPropertyChanged, true);


            BindingService.Set(tsDefaultQuery, "Value", SourceVm, () => SourceVm.IsDefaultQuery, DataSourceUpdateMode.OnPropertyChanged, true);
            // Save stays disabled until the view model reports that saving is allowed.
            BindingService.Set(_buttonBar.btnSave, "Enabled", SourceVm, () => SourceVm.IsSaveDataAllowed, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }


        /// <summary>
        /// Returns whatever SaveData reports.
        /// </summary>
        public override bool SaveChanges()
        {
            return SourceVm.SaveData();
        }




        #region Windows controls
        private System.ComponentModel.IContainer components = null;
        private prironor.Shared.CustomControls.MtLabel lblDefaultQuery;
        private prironor.Shared.CustomControls.MtToggle tsDefaultQuery;
        /// <summary>
        /// Typed names are capped at 100 characters, and suggestions are appended from the list.
        /// </summary>
        private prironor.Shared.CustomControls.MtComboBoxEdit ddQueryNames;
        private prironor.Shared.CustomControls.MtLabelTitle lblQueryName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDefaultQuery = new prironor.Shared.CustomControls.MtLabel();
            this.tsDefaultQuery = new prironor.Shared.CustomControls.MtToggle();
            this.ddQueryNames = new prironor.Shared.CustomControls.MtComboBoxEdit();
            this.lblQueryName = new prironor.Shared.CustomControls.MtLabelTitle();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsDefaultQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddQueryNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQueryName)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDefaultQuery
            // 
            this.lblDefaultQuery.AutoSize = false;
            this.lblDefaultQuery.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefaultQuery.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultQuery.Location = new System.Drawing.Point(112, 61);
            this.lblDefaultQuery.Name = "lblDefaultQuery";
            this.lblDefaultQuery.Size = new System.Drawing.Size(127, 20);
            this.lblDefaultQuery.TabIndex = 6;
            this.lblDefaultQuery.Text = "Set as Default Query";
            this.lblDefaultQuery.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefaultQuery.ThemeName = "ControlDefault";
            this.lblDefaultQuery.ToolTipText = null;
            // 
            // tsDefaultQuery
            // 
            this.tsDefaultQuery.AllowAnimation = false;
            this.tsDefaultQuery.Disabled = false;
            this.tsDefaultQuery.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tsDefaultQuery.Location = new System.Drawing.Point(245, 61);
            this.tsDefaultQuery.Name = "tsDefaultQuery";
            this.tsDefaultQuery.OffText = "NO";
            this.tsDefaultQuery.OnText = "YES";
            this.tsDefaultQuery.Size = new System.Drawing.Size(50, 20);
            this.tsDefaultQuery.SwitchElasticity = 0.2D;
            this.tsDefaultQuery.TabIndex = 1;
            this.tsDefaultQuery.ThemeName = "ControlDefault";
            this.tsDefaultQuery.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Drag;
            this.tsDefaultQuery.ToolTipText = null;
            this.tsDefaultQuery.Value = false;
            // 
            // ddQueryNames
            // 
            this.ddQueryNames.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddQueryNames.AutoSelectDefaultWhenCleared = true;
            this.ddQueryNames.AutoSize = false;
            this.ddQueryNames.DefaultItemsCountInDropDown = 20;
            this.ddQueryNames.Disabled = false;
            this.ddQueryNames.DropDownAnimationEnabled = true;
            this.ddQueryNames.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddQueryNames.Location = new System.Drawing.Point(8, 35);
            this.ddQueryNames.MaxDropDownItems = 20;
            this.ddQueryNames.MaxLength = 100;
            this.ddQueryNames.Name = "ddQueryNames";
            this.ddQueryNames.Size = new System.Drawing.Size(287, 20);
            this.ddQueryNames.TabIndex = 0;
            this.ddQueryNames.ThemeName = "ControlDefault";
            this.ddQueryNames.ToolTipText = null;
            // 
            // lblQueryName
            // 
            this.lblQueryName.AutoSize = false;
            this.lblQueryName.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQueryName.Location = new System.Drawing.Point(9, 9);
            this.lblQueryName.Name = "lblQueryName";
            this.lblQueryName.Size = new System.Drawing.Size(100, 18);
            this.lblQueryName.TabIndex = 7;
            this.lblQueryName.Text = "Query Name";
            this.lblQueryName.ThemeName = "ControlDefault";
            this.lblQueryName.ToolTipText = null;
            // 
            // SaveQueryUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblQueryName);
            this.Controls.Add(this.ddQueryNames);
            this.Controls.Add(this.tsDefaultQuery);
            this.Controls.Add(this.lblDefaultQuery);
            this.Name = "SaveQueryUserControl";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(308, 93);
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsDefaultQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddQueryNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQueryName)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
