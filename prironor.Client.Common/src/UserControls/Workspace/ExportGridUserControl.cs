/*
 * Shows two drop-downs for choosing which rows to export and the export format, backed by an
 * ExportGridViewModel built from the ExportGridDto passed in. InitializeStart takes the DTO and
 * the save/close button bar from its arguments and creates the view model. InitializeDataBindings
 * then binds both lists and both selections to the view model and ties the Save button's Enabled
 * state to ExportSettings.IsDirty. SaveChanges runs child validation, which requires a selection
 * in each drop-down, before handing off to the view model.
 */
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Workspace
{
    [Export]
    public partial class ExportGridUserControl : MtUserControlBase
    {
        /// <summary>
        /// Save/close bar supplied by the caller as the second argument; only its Save button is
        /// used here, for the Enabled binding.
        /// </summary>
        private Shared.UserControls.SaveCloseUserControl _buttonBar;

        public ExportGridUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private ExportGridViewModel SourceVm { get; set; }

        /// <summary>
        /// CheckArgs tests for a ViewDataTDto&lt;ExportGridDto&gt; followed by the button bar; if
        /// they don't match, an invalid-argument error comes back before SourceVm is set.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(ViewDataTDto<ExportGridDto>), typeof(Shared.UserControls.SaveCloseUserControl) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            var args0 = ((ViewDataTDto<ExportGridDto>)args[0]);
            _buttonBar = (Shared.UserControls.SaveCloseUserControl)args[1];

            SourceVm = new ExportGridViewModel(VmSvcPkg, args0.Value);
            // The view model's Initialize result is returned as is, so an error from it reaches
            // the caller unchanged.
            return SourceVm.Initialize(this);
        }

        /// <summary>
        /// Uses SourceVm and _buttonBar, so InitializeStart must have succeeded first.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(ddExportRows, "DataSource", SourceVm, (() => SourceVm.ExportRows));
            ddExportRows.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddExportRows, "SelectedValue",
                SourceVm, (() => SourceVm.SelectedExportRows));

            BindingService.Set(ddFormat, "DataSource", SourceVm, (() => SourceVm.FormatList));
            ddFormat.DisplayMember = "DisplayValueProperty";
            BindingService.Set(ddFormat, "SelectedValue",
                SourceVm, (() => SourceVm.SelectedExportFormat));

            BindingService.Set(_buttonBar.btnSave, "Enabled", SourceVm.ExportSettings, (() => SourceVm.ExportSettings.IsDirty));

            return new Ok();
        }


        public override bool SaveChanges()
        {
            if (!ValidateChildren())
            {
                return false;
            }
            return SourceVm.SaveChanges();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule()
            {
                TargetControl = ddFormat,
                ErrorMessage = "Please select a value.",
                ValidationTest = (() => ddFormat.SelectedItem != null)
            };

            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = ddExportRows,
                ErrorMessage = "Please select a value.",
                ValidationTest = (() => ddExportRows.SelectedItem != null)
            };

            rules.Add(rule);

            return new Ok();
        }

    }
}
