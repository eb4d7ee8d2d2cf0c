#region

using System.ComponentModel;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.ToDo;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

using Telerik.WinControls.UI;

#endregion

namespace prironor.Client.Common.UserControls.ToDo
{
    [System.ComponentModel.Composition.Export]
    public class GeneralToDoGridSettingsUserControl : MtUserControlBase
    {
        #region "Private Components"

        /// <summary>
        /// Set from the second argument; only its SaveButton is used, as the target of a one-way
        /// binding.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        /// <summary>
        /// Designer container that owns toolTip1; Dispose releases it.
        /// </summary>
        private IContainer components;

        private Shared.CustomControls.MtLabel lblIncludeMember;
        private Shared.CustomControls.MtLabel lblIncludeFuture;
        private ToolTip toolTip1;
        private Shared.CustomControls.MtLabel lblIncludeGroup;
        private Shared.CustomControls.MtToggle tgIncludeMember;
        private Shared.CustomControls.MtToggle tgIncludeGroup;
        private Shared.CustomControls.MtToggle tgIncludeFuture;
        private Shared.CustomControls.MtLabel lblIncludeCompleted;
        private Shared.CustomControls.MtToggle tgIncludeCompleted;
        private Shared.CustomControls.MtGroupBox gbIncludes;

        #endregion

        #region "Constructors"

        public GeneralToDoGridSettingsUserControl()
        {
            this.InitializeComponent();
            this.SetTransparentBackground();
        }
        #endregion //Constructors

        #region "Private Properties" 

        /// <summary>
        /// Null until InitializeStart runs, so saving or cancelling before then has no view model
        /// to call.
        /// </summary>
        private GeneralToDoGridSettingsViewModel SourceVm { get; set; }

        #endregion // "Private Properties" 

        #region "Overrides, UpdateOnSelectedIndexChanged"
        protected override IResult InitializeStart(object[] args)
        {
            // Both arguments are required in this order, the preference data first and the host's
            // save/close bar second; any other shape returns an error before a view model exists.
            var typeCheck = this.CheckArgs(args, new[] { typeof(ViewDataToDoGridPreferenceDto), typeof(SaveCloseUserControl) });
            if (!typeCheck)
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            // CheckArgs has already matched both types in order, so these casts hold.
            var viewData = (ViewDataToDoGridPreferenceDto)args[0];
            // The button bar belongs to the host, so this control only binds to its Save button
            // and never creates or disposes it.
            _buttonBar = (SaveCloseUserControl) args[1];
           
            SourceVm = new GeneralToDoGridSettingsViewModel(this.VmSvcPkg, viewData);
            // Tooltips are set even when Initialize returns an error, and that result is passed
            // back unchanged.
            var init = this.SourceVm.Initialize(this);

            this.SetupToolTips();

            return init;
        }

        protected override IResult InitializeDataBindings()
        {
            // OnPropertyChanged pushes each toggle flip to the view model at once, so the dirty
            // state is current before focus leaves the toggle.
            BindingService.Set(this.tgIncludeMember, "Value", this.SourceVm, () => this.SourceVm.IsIncludeMembers, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(this.tgIncludeGroup, "Value", this.SourceVm, () => this.SourceVm.IsIncludeGroups, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(this.tgIncludeFuture, "Value", this.SourceVm, () => this.SourceVm.IsIncludeFuture, DataSourceUpdateMode.OnPropertyChanged, true);
            BindingService.Set(this.tgIncludeCompleted, "Value", this.SourceVm, () => this.SourceVm.IsIncludeComplete, DataSourceUpdateMode.OnPropertyChanged, true);

            // One-way binding: Save is enabled only while the view model reports a change, and the
            // button cannot write back.
            BindingService.SetOneWay(this._buttonBar.SaveButton, "Enabled", this.SourceVm, () => this.SourceVm.IsAnyDirty);

            // Returns Ok in every case; nothing in this method produces an error result.
            return new Ok();
        }

        #endregion //"Overrides, UpdateOnSelectedIndexChanged"

        /// <summary>
        /// A failed child validation returns false without calling the view model, so nothing is
        /// saved.
        /// </summary>
        public override bool SaveChanges()
        {
            // ValidateChildren raises validation on each child control and is false if any of them
            // cancels.
            if (!this.ValidateChildren())
            {
                return false;
            }
            // The view model's own save result is returned unchanged to the caller.
            return this.SourceVm.SaveChanges();
        }

        /// <summary>
        /// Reverting is left to the view model; the toggles follow through their bindings.
        /// </summary>
        public override void CancelChanges()
        {
            this.SourceVm.CancelChanges();
        }

        /// <summary>
        /// Texts go on the toggles only; the labels keep the null ToolTipText the designer gives
        /// them.
        /// </summary>
        private void SetupToolTips()
        {
            this.tgIncludeMember.ToolTipText = "Show ToDo items assigned to Member Records.";
            this.tgIncludeGroup.ToolTipText = "Show ToDo items assigned to Group Records.";
            this.tgIncludeFuture.ToolTipText = "Show ToDo items with future dates (i.e., items that are not yet due).";
            this.tgIncludeCompleted.ToolTipText = "Show Completed ToDo items.";
        }

        /// <summary>
        /// Only the designer container is disposed here; the view model and the borrowed button bar
        /// are not.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the group box with label/toggle pairs in two columns, Member and Group on the
        /// left and Future and Completed on the right. Each toggle starts at false until its
        /// binding loads the view model value. The BeginInit/EndInit and Suspend/ResumeLayout pairs
        /// defer layout until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblIncludeFuture = new prironor.Shared.CustomControls.MtLabel();
            this.lblIncludeMember = new prironor.Shared.CustomControls.MtLabel();
            this.lblIncludeGroup = new prironor.Shared.CustomControls.MtLabel();
            this.tgIncludeMember = new prironor.Shared.CustomControls.MtToggle();
            this.tgIncludeGroup = new prironor.Shared.CustomControls.MtToggle();
            this.tgIncludeFuture = new prironor.Shared.CustomControls.MtToggle();
            this.lblIncludeCompleted = new prironor.Shared.CustomControls.MtLabel();
            this.tgIncludeCompleted = new prironor.Shared.CustomControls.MtToggle();
            this.gbIncludes = new prironor.Shared.CustomControls.MtGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIncludes)).BeginInit();
            this.gbIncludes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIncludeFuture
            // 
            this.lblIncludeFuture.AutoSize = false;
            this.lblIncludeFuture.Location = new System.Drawing.Point(185, 25);
            this.lblIncludeFuture.Name = "lblIncludeFuture";
            this.lblIncludeFuture.Size = new System.Drawing.Size(74, 20);
            this.lblIncludeFuture.TabIndex = 9;
            this.lblIncludeFuture.Text = "Future";
            this.lblIncludeFuture.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeFuture.ThemeName = "ControlDefault";
            this.lblIncludeFuture.ToolTipText = null;
            // 
            // lblIncludeMember
            // 
            this.lblIncludeMember.AutoSize = false;
            this.lblIncludeMember.Location = new System.Drawing.Point(5, 24);
            this.lblIncludeMember.Name = "lblIncludeMember";
            this.lblIncludeMember.Size = new System.Drawing.Size(73, 20);
            this.lblIncludeMember.TabIndex = 6;
            this.lblIncludeMember.Text = "Member";
            this.lblIncludeMember.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeMember.ThemeName = "ControlDefault";
            this.lblIncludeMember.ToolTipText = null;
            // 
            // lblIncludeGroup
            // 
            this.lblIncludeGroup.AutoSize = false;
            this.lblIncludeGroup.Location = new System.Drawing.Point(5, 50);
            this.lblIncludeGroup.Name = "lblIncludeGroup";
            this.lblIncludeGroup.Size = new System.Drawing.Size(73, 20);
            this.lblIncludeGroup.TabIndex = 10;
            this.lblIncludeGroup.Text = "Group";
            this.lblIncludeGroup.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeGroup.ThemeName = "ControlDefault";
            this.lblIncludeGroup.ToolTipText = null;
            // 
            // tgIncludeMember
            // 
            this.tgIncludeMember.AllowAnimation = false;
            this.tgIncludeMember.Disabled = false;
            this.tgIncludeMember.Location = new System.Drawing.Point(85, 23);
            this.tgIncludeMember.Name = "tgIncludeMember";
            this.tgIncludeMember.OffText = "NO";
            this.tgIncludeMember.OnText = "YES";
            this.tgIncludeMember.Size = new System.Drawing.Size(50, 20);
            this.tgIncludeMember.SwitchElasticity = 0.2D;
            this.tgIncludeMember.TabIndex = 11;
            this.tgIncludeMember.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgIncludeMember.ToolTipText = null;
            this.tgIncludeMember.Value = false;
            // 
            // tgIncludeGroup
            // 
            this.tgIncludeGroup.AllowAnimation = false;
            this.tgIncludeGroup.Disabled = false;
            this.tgIncludeGroup.Location = new System.Drawing.Point(85, 50);
            this.tgIncludeGroup.Name = "tgIncludeGroup";
            this.tgIncludeGroup.OffText = "NO";
            this.tgIncludeGroup.OnText = "YES";
            this.tgIncludeGroup.Size = new System.Drawing.Size(50, 20);
            this.tgIncludeGroup.SwitchElasticity = 0.2D;
            this.tgIncludeGroup.TabIndex = 12;
            this.tgIncludeGroup.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgIncludeGroup.ToolTipText = null;
            this.tgIncludeGroup.Value = false;
            // 
            // tgIncludeFuture
            // 
            this.tgIncludeFuture.AllowAnimation = false;
            this.tgIncludeFuture.Disabled = false;
            this.tgIncludeFuture.Location = new System.Drawing.Point(266, 25);
            this.tgIncludeFuture.Name = "tgIncludeFuture";
            this.tgIncludeFuture.OffText = "NO";
            this.tgIncludeFuture.OnText = "YES";
            this.tgIncludeFuture.Size = new System.Drawing.Size(50, 20);
            this.tgIncludeFuture.SwitchElasticity = 0.2D;
            this.tgIncludeFuture.TabIndex = 13;
            this.tgIncludeFuture.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgIncludeFuture.ToolTipText = null;
            this.tgIncludeFuture.Value = false;
            // 
            // lblIncludeCompleted
            // 
            this.lblIncludeCompleted.AutoSize = false;
            this.lblIncludeCompleted.Location = new System.Drawing.Point(185, 51);
            this.lblIncludeCompleted.Name = "lblIncludeCompleted";
            this.lblIncludeCompleted.Size = new System.Drawing.Size(74, 20);
            this.lblIncludeCompleted.TabIndex = 14;
            this.lblIncludeCompleted.Text = "Completed";
            this.lblIncludeCompleted.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIncludeCompleted.ThemeName = "ControlDefault";
            this.lblIncludeCompleted.ToolTipText = null;
            // 
            // tgIncludeCompleted
            // 
            this.tgIncludeCompleted.AllowAnimation = false;
            this.tgIncludeCompleted.Disabled = false;
            this.tgIncludeCompleted.Location = new System.Drawing.Point(266, 51);
            this.tgIncludeCompleted.Name = "tgIncludeCompleted";
            this.tgIncludeCompleted.OffText = "NO";
            this.tgIncludeCompleted.OnText = "YES";
            this.tgIncludeCompleted.Size = new System.Drawing.Size(50, 20);
            this.tgIncludeCompleted.SwitchElasticity = 0.2D;
            this.tgIncludeCompleted.TabIndex = 15;
            this.tgIncludeCompleted.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.ClickAndDrag;
            this.tgIncludeCompleted.ToolTipText = null;
            this.tgIncludeCompleted.Value = false;
            // 
            // gbIncludes
            // 
            this.gbIncludes.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbIncludes.Controls.Add(this.lblIncludeMember);
            this.gbIncludes.Controls.Add(this.tgIncludeCompleted);
            this.gbIncludes.Controls.Add(this.lblIncludeFuture);
            this.gbIncludes.Controls.Add(this.lblIncludeCompleted);
            this.gbIncludes.Controls.Add(this.lblIncludeGroup);
            this.gbIncludes.Controls.Add(this.tgIncludeFuture);
            this.gbIncludes.Controls.Add(this.tgIncludeMember);
            this.gbIncludes.Controls.Add(this.tgIncludeGroup);
            this.gbIncludes.HeaderText = "Other ToDo Items to Show";
            this.gbIncludes.Location = new System.Drawing.Point(5, 3);
            this.gbIncludes.Name = "gbIncludes";
            this.gbIncludes.Size = new System.Drawing.Size(374, 83);
            this.gbIncludes.TabIndex = 16;
            this.gbIncludes.Text = "Other ToDo Items to Show";
            // 
            // GeneralToDoGridSettingsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbIncludes);
            this.Name = "GeneralToDoGridSettingsUserControl";
            this.Size = new System.Drawing.Size(382, 93);
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIncludeCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIncludeCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIncludes)).EndInit();
            this.gbIncludes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
