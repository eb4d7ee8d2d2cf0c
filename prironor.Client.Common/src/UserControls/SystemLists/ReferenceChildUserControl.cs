/*
 * Provides a child editing panel for a list-maintenance screen, with a name box and a default
 * toggle bound to the view model's current record. InitializeStart takes the save/close button
 * control as its argument, creates the view model and subscribes to its events. It must run first,
 * because the binding and event methods dereference SourceVm and _saveCloseButtons. Whenever the
 * edited record changes, every binding is removed and rebuilt against the new record, and the save
 * button is enabled only while that record is dirty.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;

using prironor.Client.Common.ViewModels.SystemLists;

using prironor.Mef;

using prironor.Shared.CustomControls;
using prironor.Shared.Results;

using prironor.Shared.Services;

#endregion

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// NonShared gives each MEF import its own instance, so every screen gets separate controls and
    /// view model state.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReferenceChildUserControl : MtListMaintChildUserControl
    {
        #region Designer Fields

        private IContainer components;
        private ToolTip toolTip1;
        private MtLabel lblName;
        private MtTextBoxControl tbName;
        private MtToggle tgIsDefault;
        private MtLabel lblDefault;

        #endregion

        #region Construction and Destruction

        public 
        ReferenceChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override void
        Dispose(bool disposing)
        {
            // The container owns toolTip1, so disposing it also releases the tooltip.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
        #region Private Properties

        private
        ISaveCloseButtonControl _saveCloseButtons;


        private 
        ReferenceChildViewModel
        SourceVm { get; set; }

        /// <summary>
        /// Old bindings are removed first so the controls never keep writing to the previous
        /// record; if the new record is null the controls stay unbound.
        /// </summary>
        protected override
        void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbName);
            BindingService.Remove(tgIsDefault);

            if (SourceVm.RecordToEdit != null)
            {
                BindingService.Set(tbName, nameof(tbName.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ReferenceName);
                BindingService.Set(tgIsDefault, nameof(tgIsDefault.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault);
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

        #endregion
        #region Initializaiton

        protected override IResult 
        InitializeStart(object[] args)
        {
            // Any mismatch returns an invalid-argument error before any field is set, so the
            // control stays uninitialized.
            if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) } ))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new ReferenceChildViewModel(VmSvcPkg);

            var result = SourceVm.Initialize(this);
            // Returning here skips the event subscriptions, so a failed view model raises nothing
            // into this control.
            if (result.IsError)
                return result;

            // Subscribing after Initialize means record changes raised during Initialize are not
            // seen by this handler.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();

            return result;
        }

        protected override 
        IResult
        InitializeDataBindings()
        {
            // One-way binding makes the whole panel editable only while the view model reports
            // edit mode.
            BindingService.SetOneWay(this, nameof(Enabled), SourceVm, () => SourceVm.IsEditMode);

            return new Ok();
        }

        protected override IResult
        InitializeValidation(ref List<ValidationRule> rules)
        {
            // Only null or empty text fails, so a name of "  " passes.
            var nameRule = new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => { return string.IsNullOrEmpty(tbName.Text) ? false : true; }
            };
            rules.Add(nameRule);

            return new Ok();
        }

        public override 
        IListMaintChildViewModelBase
        GetSourceViewModel()
        {
            return SourceVm;
        }
        #endregion
        #region Setup

        private void 
        SetupButtons()
        {
            // Swaps the cancel button text each time the view model enters or leaves edit mode.
            SourceVm.OnChildRecordEditModeChanged += (object sender, ListMaintEditModeChangedEventArgs args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };            
        }
        #endregion
        #region Component Designer generated code

        private void
        InitializeComponent()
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
            // ReferenceChildUserControl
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
        #endregion
    }
}
