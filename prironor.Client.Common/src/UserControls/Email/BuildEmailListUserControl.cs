/*
 * Shows a small panel with two combo boxes, one for the separator and one for the output, for
 * building an e-mail list. InitializeStart checks the arguments, keeps the host's Save/Close bar
 * and builds the view model from the settings and the directory service. InitializeDataBindings
 * dereferences both of those, so it relies on InitializeStart having succeeded first. On Save, the
 * two validation rules are checked before the view model builds the list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Email;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using prironor.Shared.Attributes;

namespace prironor.Client.Common.UserControls.Email
{
    /// <summary>
    /// Exported so MEF can create the panel for the e-mail list dialog.
    /// </summary>
    [Export]
    public class BuildEmailListUserControl : MtUserControlBase
    {
        #region private / protected properties

        /// <summary>
        /// This is null until InitializeStart has cast the second argument, and the Save binding
        /// reads it.
        /// </summary>
        private SaveCloseUserControl _buttonBar;

        /// <summary>
        /// This is created in InitializeStart, and the bindings and SaveChanges both use it.
        /// </summary>
        private BuildEmailListViewModel SourceVm { get; set; }

        #endregion

        /// <summary>
        /// The tooltip is created inside this container, so disposing the container releases the
        /// tooltip too.
        /// </summary>
        private IContainer components = null;
        private MtLabel lblSeparator;
        private ToolTip toolTip1;
        private MtLabel lblOutput;
        private MtComboBox ddDelimiter;
        private MtComboBox ddOutput;

        public BuildEmailListUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args)
        { 
            // Expects exactly the list settings wrapped in view data, then the host's Save/Close
            // bar; anything else fails before the view model is built.
            if (!CheckArgs(args, typeof(ViewDataTDto<EmailListSettingsDto>), typeof(SaveCloseUserControl))) { return new AppErrorInvalidArg(GetType().Name, "Invalid parameter."); }

            var viewDataDto = (ViewDataTDto<EmailListSettingsDto>) args[0];
          
            // The bar is owned by the host; this panel only drives its Save button's Enabled
            // state.
            _buttonBar = (SaveCloseUserControl)args[1];

            // The service is resolved from the MEF container at start, so its export must be
            // registered before the panel initializes.
            var directorySvc = MefService.GetExportedValue<IDirectoryService>();

            SourceVm = new BuildEmailListViewModel(VmSvcPkg, viewDataDto.Value, directorySvc);

            // The view model's result is returned unchanged, so a failure there becomes this
            // panel's initialization failure.
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            // DataSource is bound ahead of SelectedValue, because a selected value can only match
            // items already in the list.
            BindingService.Set(ddDelimiter, nameof(ddDelimiter.DataSource), SourceVm, () => SourceVm.DelimiterList);
            // Items are enum display entries, so the combo shows their DisplayName.
            ddDelimiter.DisplayMember = nameof(EnumDisplayAttribute.DisplayName);
            BindingService.Set(ddDelimiter, nameof(ddDelimiter.SelectedValue), SourceVm, () => SourceVm.SelectedDelimiterDto);

            BindingService.Set(ddOutput, nameof(ddOutput.DataSource), SourceVm, () => SourceVm.OutputList);
            ddOutput.DisplayMember = nameof(EnumDisplayAttribute.DisplayName);
            BindingService.Set(ddOutput, nameof(ddOutput.SelectedValue), SourceVm, () => SourceVm.SelectedOutputDto);

            // One way only: Save is enabled while the settings are dirty and the panel never
            // writes back.
            BindingService.SetOneWay(_buttonBar.SaveButton, nameof(_buttonBar.SaveButton.Enabled), SourceVm.ListSettings, () => SourceVm.ListSettings.IsDirty);

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Both combos must hold a selection before the list is built; otherwise Save reports
            // failure and the list is not built.
            if (!ValidateChildren()) { return false; }

            // The build reports no result here, so Save returns true once validation passes,
            // whatever the build does.
            SourceVm.BuildList();

            return true;
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // SelectedItem rather than the bound value, so an emptied or unmatched entry still
            // fails.
            var rule = new ValidationRule
            {
                TargetControl = ddDelimiter,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => (ddDelimiter.SelectedItem != null)
            };

            rules.Add(rule);


            rule = new ValidationRule
            {
                TargetControl = ddOutput,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => (ddOutput.SelectedItem != null)
            };

            rules.Add(rule);

            return new Ok();
        }

        /// <summary>
        /// The separator is the first field, tab index 0.
        /// </summary>
        public override void SetInitialCursorPosition() => ddDelimiter.Focus();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Nothing here disposes toolTip1 directly; it goes with the container.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit right-aligned at x 3 and the combos at x 89, with rows 26 pixels apart. The
        /// combos take tab indexes 0 and 1, so focus moves from separator to output, while the
        /// labels take 6 and 7.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.lblSeparator = new MtLabel();
            this.lblOutput = new MtLabel();
            this.ddDelimiter = new MtComboBox();
            this.ddOutput = new MtComboBox();
            ((ISupportInitialize)(this.lblSeparator)).BeginInit();
            ((ISupportInitialize)(this.lblOutput)).BeginInit();
            ((ISupportInitialize)(this.ddDelimiter)).BeginInit();
            ((ISupportInitialize)(this.ddOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = false;
            this.lblSeparator.Location = new Point(3, 3);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new Size(79, 20);
            this.lblSeparator.TabIndex = 6;
            this.lblSeparator.Text = "Separator";
            this.lblSeparator.TextAlignment = ContentAlignment.MiddleRight;
            this.lblSeparator.ThemeName = "ControlDefault";
            this.lblSeparator.ToolTipText = null;
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = false;
            this.lblOutput.Location = new Point(3, 29);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new Size(79, 20);
            this.lblOutput.TabIndex = 7;
            this.lblOutput.Text = "Output";
            this.lblOutput.TextAlignment = ContentAlignment.MiddleRight;
            this.lblOutput.ThemeName = "ControlDefault";
            this.lblOutput.ToolTipText = null;
            // 
            // ddDelimiter
            // 
            this.ddDelimiter.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddDelimiter.AutoSize = false;
            this.ddDelimiter.DefaultItemsCountInDropDown = 20;
            this.ddDelimiter.Location = new Point(89, 2);
            this.ddDelimiter.MaxDropDownItems = 20;
            this.ddDelimiter.Name = "ddDelimiter";
            this.ddDelimiter.Size = new Size(125, 20);
            this.ddDelimiter.TabIndex = 0;
            this.ddDelimiter.ThemeName = "ControlDefault";
            this.ddDelimiter.ToolTipText = null;
            // 
            // ddOutput
            // 
            this.ddOutput.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.ddOutput.AutoSize = false;
            this.ddOutput.DefaultItemsCountInDropDown = 20;
            this.ddOutput.Location = new Point(89, 28);
            this.ddOutput.MaxDropDownItems = 20;
            this.ddOutput.Name = "ddOutput";
            this.ddOutput.Size = new Size(125, 20);
            this.ddOutput.TabIndex = 1;
            this.ddOutput.ThemeName = "ControlDefault";
            this.ddOutput.ToolTipText = null;
            // 
            // BuildEmailListUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ddOutput);
            this.Controls.Add(this.ddDelimiter);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.lblSeparator);
            this.Name = "BuildEmailListUserControl";
            this.Size = new Size(245, 52);
            ((ISupportInitialize)(this.lblSeparator)).EndInit();
            ((ISupportInitialize)(this.lblOutput)).EndInit();
            ((ISupportInitialize)(this.ddDelimiter)).EndInit();
            ((ISupportInitialize)(this.ddOutput)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
