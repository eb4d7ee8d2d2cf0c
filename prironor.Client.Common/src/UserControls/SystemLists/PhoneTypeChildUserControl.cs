/*
 * Edits one phone type record in a list-maintenance child panel, with a name text box and three
 * yes/no toggles for default home, work and other. InitializeStart takes the save/close button
 * control as its argument, creates the view model and subscribes to its events. Each time the view
 * model's record to edit changes, the bindings are removed and rebuilt against the new record.
 * InitializeDataBindings reads SourceVm, so it must run after InitializeStart has created it.
 * Validation requires a non-empty name.
 */
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// Exported for composition with a non-shared creation policy, so each import gets its own
    /// instance.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PhoneTypeChildUserControl : MtListMaintChildUserControl
    {
        private PhoneTypeChildViewModel SourceVm { get; set; }
        /// <summary>
        /// Supplied by the caller through InitializeStart rather than created here.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        private IContainer components;
        private ToolTip toolTip1;
        private MtLabel lblName;
        private MtTextBoxControl tbName;
        private MtToggle tgDefaultHome;
        private MtLabel lblDefaultHome;
        private MtLabel lblDefaultWork;
        private MtToggle tgDefaultWork;
        private MtLabel lblDefaultOther;
        private MtToggle tgDefaultOther;
        private MtGroupBox gbDefaultsBox;

        public PhoneTypeChildUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        /// <summary>
        /// The removals run even when the new record is null, so clearing the selection leaves the
        /// controls unbound instead of still pointing at the previous record.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // remove databindings (in case rec was previously selected)
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tgDefaultHome);
            BindingService.Remove(tgDefaultWork);
            BindingService.Remove(tgDefaultOther);

            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.PhoneTypeName);
                BindingService.Set(tgDefaultHome, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefaultHome);
                BindingService.Set(tgDefaultWork, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefaultWork);
                BindingService.Set(tgDefaultOther, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefaultOther);

                // One-way, so Save is enabled just while the current record's IsDirty is true and
                // the button never writes back.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        protected override IResult InitializeStart(params object[] args)
        {
            // On failure an invalid-argument error is returned before any field is set.
            if (!CheckArgs(args, new Type[] { typeof(ISaveCloseButtonControl) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new PhoneTypeChildViewModel(VmSvcPkg);
            var results = SourceVm.Initialize(
                this
                );
            // An initialization error returns before the record-change handler and button setup
            // are attached.
            if (results.IsError)
                return results;

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            return results;
        }

        protected override IResult InitializeDataBindings()
        {
            // Disables the whole panel, toggles and name box included, whenever the view model is
            // not in edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }

        private void SetupButtons()
        {
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // The cancel button text follows the edit-mode flag carried by each change event.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var nameRule = new ValidationRule()
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only a null or empty name fails, so a name of spaces passes.
                    if (string.IsNullOrEmpty(tbName.Text))
                        return false;
                    else
                        return true;
                },
            };
            rules.Add(nameRule);

            return new Ok();
        }

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns the tooltip created in InitializeComponent.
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
            this.tgDefaultHome = new prironor.Shared.CustomControls.MtToggle();
            this.lblDefaultHome = new prironor.Shared.CustomControls.MtLabel();
            this.lblDefaultWork = new prironor.Shared.CustomControls.MtLabel();
            this.tgDefaultWork = new prironor.Shared.CustomControls.MtToggle();
            this.lblDefaultOther = new prironor.Shared.CustomControls.MtLabel();
            this.tgDefaultOther = new prironor.Shared.CustomControls.MtToggle();
            this.gbDefaultsBox = new prironor.Shared.CustomControls.MtGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefaultHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefaultWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefaultOther)).BeginInit();
            this.gbDefaultsBox.SuspendLayout();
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
            // tgDefaultHome
            // 
            this.tgDefaultHome.Location = new System.Drawing.Point(84, 19);
            this.tgDefaultHome.Name = "tgDefaultHome";
            this.tgDefaultHome.OffText = "NO";
            this.tgDefaultHome.OnText = "YES";
            this.tgDefaultHome.Size = new System.Drawing.Size(50, 20);
            this.tgDefaultHome.TabIndex = 1;
            this.tgDefaultHome.ThemeName = "ControlDefault";
            this.tgDefaultHome.ToolTipText = null;
            this.tgDefaultHome.Value = false;
            // 
            // lblDefaultHome
            // 
            this.lblDefaultHome.AutoSize = false;
            this.lblDefaultHome.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefaultHome.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultHome.Location = new System.Drawing.Point(15, 19);
            this.lblDefaultHome.Name = "lblDefaultHome";
            this.lblDefaultHome.Size = new System.Drawing.Size(63, 20);
            this.lblDefaultHome.TabIndex = 183;
            this.lblDefaultHome.Text = "Home";
            this.lblDefaultHome.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefaultHome.ThemeName = "ControlDefault";
            this.lblDefaultHome.ToolTipText = null;
            // 
            // lblDefaultWork
            // 
            this.lblDefaultWork.AutoSize = false;
            this.lblDefaultWork.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefaultWork.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultWork.Location = new System.Drawing.Point(15, 45);
            this.lblDefaultWork.Name = "lblDefaultWork";
            this.lblDefaultWork.Size = new System.Drawing.Size(63, 20);
            this.lblDefaultWork.TabIndex = 185;
            this.lblDefaultWork.Text = "Work";
            this.lblDefaultWork.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefaultWork.ThemeName = "ControlDefault";
            this.lblDefaultWork.ToolTipText = null;
            // 
            // tgDefaultWork
            // 
            this.tgDefaultWork.Location = new System.Drawing.Point(84, 45);
            this.tgDefaultWork.Name = "tgDefaultWork";
            this.tgDefaultWork.OffText = "NO";
            this.tgDefaultWork.OnText = "YES";
            this.tgDefaultWork.Size = new System.Drawing.Size(50, 20);
            this.tgDefaultWork.TabIndex = 2;
            this.tgDefaultWork.ThemeName = "ControlDefault";
            this.tgDefaultWork.ToolTipText = null;
            this.tgDefaultWork.Value = false;
            // 
            // lblDefaultOther
            // 
            this.lblDefaultOther.AutoSize = false;
            this.lblDefaultOther.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDefaultOther.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultOther.Location = new System.Drawing.Point(15, 71);
            this.lblDefaultOther.Name = "lblDefaultOther";
            this.lblDefaultOther.Size = new System.Drawing.Size(63, 20);
            this.lblDefaultOther.TabIndex = 187;
            this.lblDefaultOther.Text = "Other";
            this.lblDefaultOther.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefaultOther.ThemeName = "ControlDefault";
            this.lblDefaultOther.ToolTipText = null;
            // 
            // tgDefaultOther
            // 
            this.tgDefaultOther.Location = new System.Drawing.Point(84, 71);
            this.tgDefaultOther.Name = "tgDefaultOther";
            this.tgDefaultOther.OffText = "NO";
            this.tgDefaultOther.OnText = "YES";
            this.tgDefaultOther.Size = new System.Drawing.Size(50, 20);
            this.tgDefaultOther.TabIndex = 3;
            this.tgDefaultOther.ThemeName = "ControlDefault";
            this.tgDefaultOther.ToolTipText = null;
            this.tgDefaultOther.Value = false;
            // 
            // gbDefaultsBox
            // 
            this.gbDefaultsBox.Controls.Add(this.lblDefaultHome);
            this.gbDefaultsBox.Controls.Add(this.lblDefaultOther);
            this.gbDefaultsBox.Controls.Add(this.tgDefaultHome);
            this.gbDefaultsBox.Controls.Add(this.tgDefaultOther);
            this.gbDefaultsBox.Controls.Add(this.tgDefaultWork);
            this.gbDefaultsBox.Controls.Add(this.lblDefaultWork);
            this.gbDefaultsBox.Location = new System.Drawing.Point(6, 29);
            this.gbDefaultsBox.Name = "gbDefaultsBox";
            this.gbDefaultsBox.Size = new System.Drawing.Size(298, 100);
            this.gbDefaultsBox.TabIndex = 1;
            this.gbDefaultsBox.TabStop = false;
            this.gbDefaultsBox.Text = "Default For ";
            // 
            // PhoneTypeChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gbDefaultsBox);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Name = "PhoneTypeChildUserControl";
            this.Size = new System.Drawing.Size(329, 139);
            ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefaultHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefaultWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefaultOther)).EndInit();
            this.gbDefaultsBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
