/*
 * Provides the edit panel for one item label record, bound to an ItemLabelChildViewModel that it
 * creates itself. InitializeStart takes the save/close buttons from the caller, builds and
 * initializes the view model, then subscribes to its record-changed and edit-mode-changed events.
 * Each time the record to edit changes, the name, label text and active toggle are rebound to the
 * new record, and the Save button's Enabled follows the record's IsDirty flag.
 * InitializeDataBindings and InitializeValidation use SourceVm, so they only work after
 * InitializeStart has assigned it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// Edit panel for a single item label. The field name is read-only, the label text is required,
    /// and the active switch can be toggled.
    /// </summary>
    [Export]                                                        // This "export class" can be imported by MEF into other classes.
    [PartCreationPolicy(CreationPolicy.NonShared)]                  // Creates a new instance of this class everytime it is imported by MEF.
    public class ItemLabelChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Supplied by the caller as the first argument to InitializeStart. The record-change
        /// handler and SetupButtons both dereference it, so neither may run before that assignment.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;
        private IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private prironor.Shared.CustomControls.MtLabel lblLabelText;
        private prironor.Shared.CustomControls.MtTextBoxControl tbLabelText;
        private prironor.Shared.CustomControls.MtToggle tgIsActive;
        private prironor.Shared.CustomControls.MtLabel lblActive;
        private prironor.Shared.CustomControls.MtLabel lblName;
        private prironor.Shared.CustomControls.MtTextBoxControl tbName;

        /// <summary>
        /// Stays null until InitializeStart passes the argument check, and GetSourceViewModel
        /// returns whatever is stored here.
        /// </summary>
        private ItemLabelChildViewModel SourceVm { get; set; }

        //###################
        //## Constructors  ##
        //###################

        public ItemLabelChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }


        //########################
        //## protected methods  ##
        //########################

        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Old bindings are removed first so that controls never stay bound to the record that
            // was shown before. When RecordToEdit is null, the controls are left unbound.
            BindingService.Remove(_saveCloseButtons.SaveButton);
            // Removing the Save button's binding along with the field bindings stops Save from
            // following the IsDirty flag of the previous record.
            BindingService.Remove(tbName);
            BindingService.Remove(tbLabelText);
            BindingService.Remove(tgIsActive);

            if (SourceVm.RecordToEdit != null)
            { 
                // tbName is bound like the editable fields, but it is set read-only at design
                // time, so only the view model can change the name.
                BindingService.Set(tbName, nameof(tbName.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LabelName);
                BindingService.Set(tbLabelText, nameof(tbLabelText.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.LabelText);
                BindingService.Set(tgIsActive, nameof(tgIsActive.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActive);
                // This binding is one-way, so the Save button follows the record's IsDirty flag
                // and is enabled only when something has changed.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        //#####################
        //## public methods  ##
        //#####################

        protected override IResult InitializeStart(object[] args)
        {
            // The caller must pass exactly one ISaveCloseButtonControl as the first argument.
            // Without it there is nothing to bind Save to, and initialization returns an error.
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl)}))
            {
                 return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // This cast succeeds because CheckArgs has just confirmed the argument type.
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            // A new view model is created on every call. It is assigned before Initialize, so
            // SourceVm is set even when Initialize fails.
            SourceVm = new ItemLabelChildViewModel(VmSvcPkg);

            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // The handler is attached only after a successful Initialize, so a failed start leaves
            // no subscription behind.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // This must run after both _saveCloseButtons and SourceVm are assigned, because the
            // handler it adds uses both.
            SetupButtons();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // The whole panel is enabled only while the view model is in edit mode, which blocks
            // input while a record is only being browsed.
            BindingService.SetOneWay(this, nameof(Enabled), SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // tbLabelText has MaxLength 100, so this rule only has to check for missing text. An
            // empty box shows the error on tbLabelText.
            var rule = new ValidationRule
            {
                TargetControl = tbLabelText,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only a null or empty text fails this rule. Text made of whitespace passes.
                    return !string.IsNullOrEmpty(tbLabelText.Text);
                }
            };
            // The rule is appended to the caller's list, so rules added by other code are kept.
            rules.Add(rule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            // Returns null if the argument check in InitializeStart failed.
            return SourceVm;
        }

        private void SetupButtons()
        {
            // Whenever edit mode changes, the cancel button text is switched to match it.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // The flag from the event is passed through unchanged, so true and false each
                // select the matching cancel text.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        //#################################
        //## protected/private methods   ##
        //#################################

        // Necessary method for the designer.
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing the container also disposes the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three rows, with Field Name at y=3, Label at y=28 and Active at y=54. Tab order
        /// puts the label text box first and the toggle second.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblLabelText = new prironor.Shared.CustomControls.MtLabel();
            this.tbLabelText = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.tgIsActive = new prironor.Shared.CustomControls.MtToggle();
            this.lblActive = new prironor.Shared.CustomControls.MtLabel();
            this.lblName = new prironor.Shared.CustomControls.MtLabel();
            this.tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblLabelText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLabelText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLabelText
            // 
            this.lblLabelText.AutoSize = false;
            this.lblLabelText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLabelText.ForeColor = System.Drawing.Color.Black;
            this.lblLabelText.Location = new System.Drawing.Point(6, 28);
            this.lblLabelText.Name = "lblLabelText";
            this.lblLabelText.Size = new System.Drawing.Size(65, 20);
            this.lblLabelText.TabIndex = 179;
            this.lblLabelText.Text = "Label";
            this.lblLabelText.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLabelText.ThemeName = "ControlDefault";
            this.lblLabelText.ToolTipText = null;
            // 
            // tbLabelText
            // 
            this.tbLabelText.IsReadOnlyMt = false;
            this.tbLabelText.Location = new System.Drawing.Point(77, 28);
            this.tbLabelText.MaxLength = 100;
            this.tbLabelText.Name = "tbLabelText";
            this.tbLabelText.ShowNullText = true;
            this.tbLabelText.Size = new System.Drawing.Size(156, 20);
            this.tbLabelText.TabIndex = 0;
            this.tbLabelText.ThemeName = "ControlDefault";
            this.tbLabelText.ToolTipText = null;
            // 
            // tgIsActive
            // 
            this.tgIsActive.Location = new System.Drawing.Point(77, 54);
            this.tgIsActive.Name = "tgIsActive";
            this.tgIsActive.OffText = "NO";
            this.tgIsActive.OnText = "YES";
            this.tgIsActive.Size = new System.Drawing.Size(50, 20);
            this.tgIsActive.TabIndex = 1;
            this.tgIsActive.ThemeName = "ControlDefault";
            this.tgIsActive.ToolTipText = null;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = false;
            this.lblActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblActive.ForeColor = System.Drawing.Color.Black;
            this.lblActive.Location = new System.Drawing.Point(8, 54);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(63, 20);
            this.lblActive.TabIndex = 183;
            this.lblActive.Text = "Active";
            this.lblActive.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblActive.ThemeName = "ControlDefault";
            this.lblActive.ToolTipText = null;
            // 
            // lblName
            // 
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(6, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 20);
            this.lblName.TabIndex = 185;
            this.lblName.Text = "Field Name";
            this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.ThemeName = "ControlDefault";
            this.lblName.ToolTipText = null;
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.SystemColors.Info;
            this.tbName.IsReadOnly = true;
            this.tbName.IsReadOnlyMt = true;
            this.tbName.Location = new System.Drawing.Point(77, 3);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(156, 20);
            this.tbName.TabIndex = 184;
            this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
            // 
            // ItemLabelChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblActive);
            this.Controls.Add(this.tgIsActive);
            this.Controls.Add(this.lblLabelText);
            this.Controls.Add(this.tbLabelText);
            this.Name = "ItemLabelChildUserControl";
            this.Size = new System.Drawing.Size(261, 86);
            ((System.ComponentModel.ISupportInitialize)(this.lblLabelText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLabelText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
