using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// Edit panel for one activity type; NonShared gives each host its own instance, so each panel
    /// keeps its own view model, bindings and save-button reference.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActivityTypeChildUserControl : MtListMaintChildUserControl
    {
        #region Member Variables

        // interfaces to parents
        private ISaveCloseButtonControl _saveCloseButtons;

        // designer controls
        private IContainer components;
        /// <summary>
        /// Designer fields; InitializeComponent must create them before any binding or validation
        /// rule refers to tbName or tgIsDefault.
        /// </summary>
        private ToolTip toolTip1;
        private MtLabel lblName;
        private MtTextBoxControl tbName;
        private MtToggle tgIsDefault;
        private MtLabel lblDefault;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ActivityTypeChildUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Local copy of the View Model for easier access
        /// </summary>
        private ActivityTypeChildViewModel SourceVm { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// call method in base control so that it removes bindings when new record
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            // must remove these bindings or the wrong records will have values when viewing another record
            BindingService.Remove(_saveCloseButtons.SaveButton);
            // The name and default bindings are removed along with the save button's, so every
            // control is rebound only to the record now being edited.
            BindingService.Remove(tbName);
            BindingService.Remove(tgIsDefault);

            // Setup the second Binding if there is a Current record
            if (SourceVm.RecordToEdit != null)
            {
                // Name
                BindingService.Set(tbName, nameof(tbName.Text), SourceVm.RecordToEdit,
                    () => SourceVm.RecordToEdit.ActivityTypeName);

                // IsDefault
                BindingService.Set(tgIsDefault, nameof(tgIsDefault.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault);

                // save button
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
            }
        }

      

        #endregion

        #region Interface Implementations

        #region Initialize Methods
          
        /// <summary>
        /// Initialize core functionality in the user control
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // check args
            if (!CheckArgs(args, new Type[] { typeof(ISaveCloseButtonControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // Safe to cast only because CheckArgs above has matched the first argument to
            // ISaveCloseButtonControl; it must be stored before SetupButtons and the record-change
            // handler use it.
            _saveCloseButtons = (ISaveCloseButtonControl)args[0];

            // create the view model
            SourceVm = new ActivityTypeChildViewModel(VmSvcPkg);

            // call the viewmodels initialize to see it can initialize
            var result = SourceVm.Initialize(this);
            // On failure nothing is subscribed and no buttons are wired, so a failed view model
            // leaves the panel inert.
            if (result.IsError) { return result; }

            // setup this top level child view event - OnRecordToEditChanged
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            // call set up for buttons to get or set the appropriate permissions
            SetupButtons();

            // The successful result from the view model is passed up unchanged.
            return result;
        }

        /// <summary>
        /// Initialize the bindings between the UI controls and the application data
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            //The base class was already set to SourceVM, so here binding to be in edit mode
            BindingService.SetOneWay(this, nameof(Enabled), SourceVm, () => SourceVm.IsEditMode);

            // The whole panel is enabled only while the view model is in edit mode, so the fields
            // cannot be typed into while a record is merely being viewed.
            return new Ok();
        }


        /// <summary>
        /// Initialize the validation rules and then add to the passed validation rules parameter
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // activity name
            var activityName = new ValidationRule
            {
                TargetControl = tbName,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () => !string.IsNullOrEmpty(tbName.Text)
            };
            // The name is required: an empty or null box fails. Whitespace-only text such as "  "
            // passes, because IsNullOrEmpty does not trim.
            rules.Add(activityName);

            return new Ok();
        }

     

        #endregion

     
        #region Selections

        /// <summary>
        /// Users to retrieve the View's ViewModel
        /// Called by the ParentView to get the associated ViewModel
        /// </summary>
        /// <returns>IViewModelBase</returns>
        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            // The parent panel reads this view model, so it is null until InitializeStart has run.
            return SourceVm;
        }

      
        #endregion

        #region UI Setups

        /// <summary>
        /// Set up and generate child method to set the save and cancel button bar texts when entering editing mode
        /// </summary>
        private void SetupButtons()
        {
            // generate event when on Edit Mode to change the cancel button text to undo
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                // The lambda captures _saveCloseButtons, so the button bar stays referenced for as
                // long as the view model raises this event.
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };
        }

        #endregion
    

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components such as the tooltip are disposed here; the base class
            // handles the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the name box accepts at most 100 characters and takes tab index 0,
        /// followed by the toggle at 1.
        /// </summary>
        private void InitializeComponent()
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
            // lblName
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
            // tbName
            this.tbName.IsReadOnlyMt = false;
            this.tbName.Location = new System.Drawing.Point(77, 3);
            this.tbName.MaxLength = 100;
            this.tbName.Name = "tbName";
            this.tbName.ShowNullText = true;
            this.tbName.Size = new System.Drawing.Size(212, 20);
            this.tbName.TabIndex = 0;
            this.tbName.ThemeName = "ControlDefault";
            this.tbName.ToolTipText = null;
            // tgIsDefault
            this.tgIsDefault.Location = new System.Drawing.Point(77, 29);
            this.tgIsDefault.Name = "tgIsDefault";
            this.tgIsDefault.OffText = "NO";
            this.tgIsDefault.OnText = "YES";
            this.tgIsDefault.Size = new System.Drawing.Size(50, 20);
            this.tgIsDefault.TabIndex = 1;
            this.tgIsDefault.ThemeName = "ControlDefault";
            this.tgIsDefault.ToolTipText = null;
            // lblDefault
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
            // ActivityTypeChildUserControl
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
