/*
 * Lets the user rename one saved query and set or clear its default flag, as the child edit panel
 * of a list-maintenance screen. InitializeStart takes the save/close button control and builds the
 * view model. Only if that succeeds does it attach the record-changed and edit-mode handlers,
 * since both rely on the stored buttons. Whenever the view model switches records, the name box,
 * toggle and Save button are rebound to the new record. A validation rule rejects an empty name.
 */
using prironor.Client.Common.ViewModels.Search;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Search
{
    //LoadQueryChildUserControl
    public class LoadQueryChildUserControl : MtListMaintChildUserControl
    {
        /// <summary>
        /// Assigned only in InitializeStart from its single argument. Both the record-changed
        /// handler and the edit-mode handler dereference it, which is why they are attached after
        /// this assignment.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        public LoadQueryChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }


        /// <summary>
        /// Stays null until InitializeStart runs, so GetSourceViewModel and InitializeDataBindings
        /// depend on that call having happened first.
        /// </summary>
        private LoadQueryChildViewModel SourceVm { get; set; }
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // Old bindings are removed first so the controls never stay tied to the previous
            // record; without this, edits would keep writing into the record that was replaced.
            BindingService.Remove(_saveCloseButtons.SaveButton);

            BindingService.Remove(tbQueryName);
            BindingService.Remove(tgDefault);

            // A null record leaves the name box, toggle and Save button unbound.
            if (SourceVm.RecordToEdit != null)
            {
                // OnPropertyChanged asks for the record to be written as each property change
                // occurs, rather than only when focus leaves the box.
                BindingService.Set(tbQueryName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.QueryName, DataSourceUpdateMode.OnPropertyChanged, true);
                BindingService.Set(tgDefault, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged, true);
                // Save is enabled only while the bound record has unsaved changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }



        protected override IResult InitializeStart(object[] args)
        {
            // The caller must pass exactly the save/close button control; anything else fails
            // initialization before the view model is built.
            if (!CheckArgs(args, new Type[] { typeof(ISaveCloseButtonControl) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // The cast matches the type that CheckArgs just required for the first argument.
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            SourceVm = new LoadQueryChildViewModel(VmSvcPkg);
            // On an initialization error the record-changed handler and button hooks are never
            // attached.
            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;
            SetupButtons();

            return result;
        }


        protected override IResult InitializeDataBindings()
        {
            // The whole panel is enabled only while the view model is in edit mode.
            BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }


        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // The test reads the text box rather than the record, so it judges what is on screen
            // even if the binding has not yet written back.
            var rule = new ValidationRule()
            {
                TargetControl = tbQueryName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // An empty name fails validation; a name of only spaces still passes.
                    if (string.IsNullOrEmpty(tbQueryName.Text))
                        return false;
                    else
                        return true;
                }
            };
            rules.Add(rule);
            return new Ok();
        }


        /// <summary>
        /// Returns null if called before InitializeStart has built the view model.
        /// </summary>
        public override Shared.Interfaces.ViewModels.IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        



        private void SetupButtons()
        {
            // The cancel button text follows the edit mode reported by the view model.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }






        #region Windows controls
        private System.ComponentModel.IContainer components = null;
        private prironor.Shared.CustomControls.MtLabel lblDefaultQuery;
        private prironor.Shared.CustomControls.MtToggle tgDefault;
        private prironor.Shared.CustomControls.MtTextBoxControl tbQueryName;
        private prironor.Shared.CustomControls.MtLabel lblQueryName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two rows. Query name label and box sit at y=0, and the default label and YES/NO
        /// toggle at y=26. The shared x=97 aligns both inputs, and MaxLength caps names at 100
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDefaultQuery = new prironor.Shared.CustomControls.MtLabel();
            this.tgDefault = new prironor.Shared.CustomControls.MtToggle();
            this.tbQueryName = new prironor.Shared.CustomControls.MtTextBoxControl();
            this.lblQueryName = new prironor.Shared.CustomControls.MtLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQueryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQueryName)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDefaultQuery
            // 
            this.lblDefaultQuery.AutoSize = false;
            this.lblDefaultQuery.ForeColor = System.Drawing.Color.Black;
            this.lblDefaultQuery.Location = new System.Drawing.Point(6, 26);
            this.lblDefaultQuery.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblDefaultQuery.Name = "lblDefaultQuery";
            this.lblDefaultQuery.Size = new System.Drawing.Size(85, 20);
            this.lblDefaultQuery.TabIndex = 11;
            this.lblDefaultQuery.Text = "Default Query";
            this.lblDefaultQuery.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDefaultQuery.ThemeName = "ControlDefault";
            // 
            // tgDefault
            // 
            this.tgDefault.Location = new System.Drawing.Point(97, 26);
            this.tgDefault.Name = "tgDefault";
            this.tgDefault.OffText = "NO";
            this.tgDefault.OnText = "YES";
            this.tgDefault.Size = new System.Drawing.Size(50, 20);
            this.tgDefault.TabIndex = 9;
            this.tgDefault.ThemeName = "ControlDefault";
            // 
            // tbQueryName
            // 
            this.tbQueryName.IsReadOnlyMt = false;
            this.tbQueryName.Location = new System.Drawing.Point(97, 0);
            this.tbQueryName.MaxLength = 100;
            this.tbQueryName.Name = "tbQueryName";
            this.tbQueryName.ShowNullText = true;
            this.tbQueryName.Size = new System.Drawing.Size(250, 20);
            this.tbQueryName.TabIndex = 8;
            this.tbQueryName.ThemeName = "ControlDefault";
            // 
            // lblQueryName
            // 
            this.lblQueryName.AutoSize = false;
            this.lblQueryName.ForeColor = System.Drawing.Color.Black;
            this.lblQueryName.Location = new System.Drawing.Point(6, 0);
            this.lblQueryName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblQueryName.Name = "lblQueryName";
            this.lblQueryName.Size = new System.Drawing.Size(85, 20);
            this.lblQueryName.TabIndex = 10;
            this.lblQueryName.Text = "Query Name";
            this.lblQueryName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblQueryName.ThemeName = "ControlDefault";
            // 
            // LoadQueryChildUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblDefaultQuery);
            this.Controls.Add(this.tgDefault);
            this.Controls.Add(this.tbQueryName);
            this.Controls.Add(this.lblQueryName);
            this.Name = "LoadQueryChildUserControl";
            this.Size = new System.Drawing.Size(387, 56);
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tgDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQueryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQueryName)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
