/*
 * Edits one item record in a list-maintenance screen. A view model supplies the record, the
 * category and availability lists, and the edit state, and the fields are bound to it.
 * InitializeStart stores the host's save/close buttons and creates SourceVm.
 * InitializeDataBindings dereferences SourceVm, so it relies on InitializeStart having succeeded.
 * Each time the view model switches record, the per-record bindings are removed and rebuilt, while
 * the panel-level bindings stay on the view model itself. Validation requires a name and a
 * selected category.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.Interfaces.ViewModels;

#endregion

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// A new instance is created for each import, so every screen gets its own panel and view
    /// model.
    /// </summary>
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public class ItemChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Supplied by the host as the first initialization argument. Its SaveButton is rebound on
        /// each record change, and its cancel text follows the child edit mode.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbName;
        private prironor.Shared.CustomControls.MtComboBox ddCategory;
        private prironor.Shared.CustomControls.MtLabel lblCategory;
        private prironor.Shared.CustomControls.MtSpinControl scSort;
        private prironor.Shared.CustomControls.MtLabel lblSort;
        private prironor.Shared.CustomControls.MtToggle tgActive;
        private prironor.Shared.CustomControls.MtLabel lblActive;
        private prironor.Shared.CustomControls.MtTextBoxControl tbComment;
        private prironor.Shared.CustomControls.MtLabel lblComment;
        private prironor.Shared.UserControls.LoadStoredCommentButton btnStoredComment;
        private prironor.Shared.CustomControls.MtLabel lblWorkspace;
        private prironor.Shared.CustomControls.MtComboBox ddWorkspaceType;

        /// <summary>
        /// Only the designer layout is built here. The view model, bindings and button wiring come
        /// later through the Initialize overrides.
        /// </summary>
        public ItemChildUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        /// <summary>
        /// Null until InitializeStart creates it, so GetSourceViewModel returns null before then.
        /// </summary>
        private ItemChildViewModel SourceVm { get; set; }

        #region SourceVm events

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e) 
        { 
            // Bindings from the previous record are removed first so controls never stay attached
            // to a record that is no longer being edited; otherwise editing would write into the
            // old object.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tgActive);
            BindingService.Remove(tbComment);
            BindingService.Remove(scSort);

            // With no record selected, the controls are left unbound rather than bound to null.
            if (SourceVm.RecordToEdit != null)
            {
                // The two drop-downs are not rebound here. Their selections bind to view model
                // properties in InitializeDataBindings, so they stay attached across record
                // changes.
                BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ItemName);
                BindingService.Set(tbComment, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ItemComment);
                BindingService.Set(scSort, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.SortOrder);
                BindingService.Set(tgActive, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActive);
                // One-way because the save button only reflects state: it is enabled only while
                // the current record has unsaved changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        #endregion

        #region Initialization

        protected override IResult InitializeStart(object[] args)
        {
            // The host must pass exactly the save/close button control as the first argument;
            // anything else fails initialization before a view model is created.
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // The cast relies on CheckArgs having accepted the argument as an
            // ISaveCloseButtonControl.
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            // A fresh view model per control, matching the NonShared export, built from the
            // service package the base class provides.
            SourceVm = new ItemChildViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);

            // The buttons are already stored at this point, but no event is subscribed and
            // SetupButtons is skipped.
            if (result.IsError)
                return result;

            // Subscribed only after the view model initialized successfully, so a failed
            // initialization leaves no handler attached.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            // The view model's own initialization result is passed back unchanged, so a non-error
            // result other than Ok reaches the caller as is.
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // The whole panel is enabled only while the view model is in edit mode, which locks
            // every field outside editing.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

            BindingService.Set(ddCategory, "DataSource", SourceVm, () => SourceVm.CategoryList);
            // DisplayMember is set after DataSource is bound and before SelectedValue, so items
            // render by their display property when the selection is applied.
            ddCategory.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddCategory, "SelectedValue", SourceVm, () => SourceVm.SelectedCategory);

            // The availability list can be locked separately from the rest of the panel when
            // changing availability is not allowed.
            BindingService.SetOneWay(ddWorkspaceType, "Enabled", SourceVm, () => SourceVm.IsModifyAvailabilityEnabled);
            // Follows the same DataSource, DisplayMember, SelectedValue order as the category
            // list.
            BindingService.Set(ddWorkspaceType, "DataSource", SourceVm, () => SourceVm.WorkspaceTypes);
            ddWorkspaceType.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddWorkspaceType, "SelectedValue", SourceVm, () => SourceVm.SelectedWorkspaceType);

            return new Ok();
        }

        /// <summary>
        /// Rules are appended to the caller's list, so rules already in it are kept.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Whitespace-only names pass this test; only null or empty text fails.
                    if (string.IsNullOrEmpty(tbName.Text)) return false;
                    return true;
                }
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = ddCategory,
                ErrorMessage = "Please select a value.",
                ValidationTest = () =>
                {
                    // Fails only when nothing is selected; any item in the category list is
                    // accepted.
                    if (ddCategory.SelectedItem == null) return false;
                    return true;
                }
            };
            rules.Add(rule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel() { return SourceVm; }

        #endregion

        # region Setup Buttons

        /// <summary>
        /// Called once from InitializeStart, after SourceVm exists, because the lambda subscribes
        /// to a view model event.
        /// </summary>
        private void SetupButtons()
        {
            // Keeps the host's cancel button text in step with whether a record is being edited.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };

            // Lets the stored-comment button fill the comment box.
            btnStoredComment.SetTargetTextBox(tbComment);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// components holds only toolTip1. The child controls in Controls are disposed by the base
        /// Control disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs name 0, availability 1, category 2, sort 3, comment 4, stored comment 5,
        /// active 6. Name and comment accept at most 100 characters. The sort spinner spans -9999
        /// to 9999, since the second decimal carries the sign bit in its flags word.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemChildUserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblName = new prironor.Shared.CustomControls.MtLabel();
            this.tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.ddCategory = new prironor.Shared.CustomControls.MtComboBox();
            this.lblCategory = new prironor.Shared.CustomControls.MtLabel();
            this.scSort = new prironor.Shared.CustomControls.MtSpinControl();
            this.lblSort = new prironor.Shared.CustomControls.MtLabel();
            this.tgActive = new prironor.Shared.CustomControls.MtToggle();
            this.lblActive = new prironor.Shared.CustomControls.MtLabel();
            this.tbComment = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblComment = new prironor.Shared.CustomControls.MtLabel();
            this.btnStoredComment = new prironor.Shared.UserControls.LoadStoredCommentButton();
            this.lblWorkspace = new prironor.Shared.CustomControls.MtLabel();
            this.ddWorkspaceType = new prironor.Shared.CustomControls.MtComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkspaceType)).BeginInit();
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
            this.tbName.Disabled = false;
            this.tbName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbName.IsReadOnlyMt = false;
            this.tbName.Location = new System.Drawing.Point(93, 3);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(245, 20);
            this.tbName.TabIndex = 0;
            this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
            // 
            // ddCategory
            // 
            this.ddCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddCategory.AutoSelectDefaultWhenCleared = true;
            this.ddCategory.AutoSize = false;
            this.ddCategory.DefaultItemsCountInDropDown = 20;
            this.ddCategory.Disabled = false;
            this.ddCategory.DropDownAnimationEnabled = true;
            this.ddCategory.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddCategory.Location = new System.Drawing.Point(93, 55);
            this.ddCategory.MaxDropDownItems = 20;
            this.ddCategory.Name = "ddCategory";
            this.ddCategory.Size = new System.Drawing.Size(178, 20);
            this.ddCategory.TabIndex = 2;
            this.ddCategory.ThemeName = "ControlDefault";
            this.ddCategory.ToolTipText = null;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = false;
            this.lblCategory.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblCategory.ForeColor = System.Drawing.Color.Black;
            this.lblCategory.Location = new System.Drawing.Point(6, 55);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(81, 20);
            this.lblCategory.TabIndex = 191;
            this.lblCategory.Text = "Category";
            this.lblCategory.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCategory.ThemeName = "ControlDefault";
            this.lblCategory.ToolTipText = null;
            // 
            // scSort
            // 
            this.scSort.AutoSize = false;
            this.scSort.Disabled = false;
            this.scSort.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.scSort.Location = new System.Drawing.Point(93, 82);
            this.scSort.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.scSort.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.scSort.Name = "scSort";
            this.scSort.Size = new System.Drawing.Size(66, 20);
            this.scSort.TabIndex = 3;
            this.scSort.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.scSort.ToolTipText = null;
            // 
            // lblSort
            // 
            this.lblSort.AutoSize = false;
            this.lblSort.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSort.ForeColor = System.Drawing.Color.Black;
            this.lblSort.Location = new System.Drawing.Point(22, 82);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(65, 20);
            this.lblSort.TabIndex = 193;
            this.lblSort.Text = "Sort Order";
            this.lblSort.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSort.ThemeName = "ControlDefault";
            this.lblSort.ToolTipText = null;
            // 
            // tgActive
            // 
            this.tgActive.AllowAnimation = false;
            this.tgActive.Disabled = false;
            this.tgActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tgActive.Location = new System.Drawing.Point(427, 3);
            this.tgActive.Name = "tgActive";
            this.tgActive.OffText = "NO";
            this.tgActive.OnText = "YES";
            this.tgActive.Size = new System.Drawing.Size(50, 20);
            this.tgActive.SwitchElasticity = 0.2D;
            this.tgActive.TabIndex = 6;
            this.tgActive.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            this.tgActive.ToolTipText = null;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = false;
            this.lblActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActive.ForeColor = System.Drawing.Color.Black;
            this.lblActive.Location = new System.Drawing.Point(356, 3);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(65, 20);
            this.lblActive.TabIndex = 195;
            this.lblActive.Text = "Active";
            this.lblActive.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActive.ThemeName = "ControlDefault";
            this.lblActive.ToolTipText = null;
            // 
            // tbComment
            // 
            this.tbComment.AcceptsReturn = true;
            this.tbComment.Disabled = false;
            this.tbComment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tbComment.IsReadOnlyMt = false;
            this.tbComment.Location = new System.Drawing.Point(93, 108);
            this.tbComment.MaxLength = 100;
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.ShowNullText = true;
            this.tbComment.Size = new System.Drawing.Size(359, 41);
            this.tbComment.TabIndex = 4;
            this.tbComment.ThemeName = "ControlDefault";
            this.tbComment.ToolTipText = null;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = false;
            this.lblComment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComment.ForeColor = System.Drawing.Color.Black;
            this.lblComment.Location = new System.Drawing.Point(22, 108);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(65, 20);
            this.lblComment.TabIndex = 197;
            this.lblComment.Text = "Comment";
            this.lblComment.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComment.ThemeName = "ControlDefault";
            this.lblComment.ToolTipText = null;
            // 
            // btnStoredComment
            // 
            this.btnStoredComment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStoredComment.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnStoredComment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnStoredComment.Image = ((System.Drawing.Image)(resources.GetObject("btnStoredComment.Image")));
            this.btnStoredComment.Location = new System.Drawing.Point(455, 127);
            this.btnStoredComment.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.btnStoredComment.Name = "btnStoredComment";
            this.btnStoredComment.SecurityKeyword = SecurityKey.None;
            this.btnStoredComment.Size = new System.Drawing.Size(22, 22);
            this.btnStoredComment.TabIndex = 5;
            this.btnStoredComment.Text = "loadStoredCommentButton1";
            this.btnStoredComment.ThemeName = "ControlDefault";
            this.btnStoredComment.ToolTipText = "";
            // 
            // lblWorkspace
            // 
            this.lblWorkspace.AutoSize = false;
            this.lblWorkspace.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWorkspace.ForeColor = System.Drawing.Color.Black;
            this.lblWorkspace.Location = new System.Drawing.Point(6, 29);
            this.lblWorkspace.Name = "lblWorkspace";
            this.lblWorkspace.Size = new System.Drawing.Size(81, 20);
            this.lblWorkspace.TabIndex = 193;
            this.lblWorkspace.Text = "Available To";
            this.lblWorkspace.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWorkspace.ThemeName = "ControlDefault";
            this.lblWorkspace.ToolTipText = null;
            // 
            // ddWorkspaceType
            // 
            this.ddWorkspaceType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ddWorkspaceType.AutoSelectDefaultWhenCleared = true;
            this.ddWorkspaceType.AutoSize = false;
            this.ddWorkspaceType.DefaultItemsCountInDropDown = 20;
            this.ddWorkspaceType.Disabled = false;
            this.ddWorkspaceType.DropDownAnimationEnabled = true;
            this.ddWorkspaceType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddWorkspaceType.Location = new System.Drawing.Point(93, 29);
            this.ddWorkspaceType.MaxDropDownItems = 20;
            this.ddWorkspaceType.Name = "ddWorkspaceType";
            this.ddWorkspaceType.Size = new System.Drawing.Size(178, 20);
            this.ddWorkspaceType.TabIndex = 1;
            this.ddWorkspaceType.ThemeName = "ControlDefault";
            this.ddWorkspaceType.ToolTipText = null;
            // 
            // ItemChildUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblWorkspace);
            this.Controls.Add(this.btnStoredComment);
            this.Controls.Add(this.ddWorkspaceType);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.tgActive);
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.scSort);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.ddCategory);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Name = "ItemChildUserControl";
            this.Size = new System.Drawing.Size(496, 157);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStoredComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWorkspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkspaceType)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
