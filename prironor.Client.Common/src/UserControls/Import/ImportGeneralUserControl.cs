/*
 * Runs one step of an import flow, where the user picks a source file, a delimiter, and which
 * kinds of data to import (member, group, activity), with a type for each. InitializeStart builds
 * an ImportGeneralViewModel from the settings DTO passed in. The binding and validation methods
 * then tie every control to that view model. When Next passes validation, the view model's
 * GeneralSettings are handed on through OnStepButtonClick. SourceVm is assigned only in
 * InitializeStart, so bindings, validation, CancelChanges and the button handlers all depend on it
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Import;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Import
{
   [System.ComponentModel.Composition.Export]
    public partial class ImportGeneralUserControl : MtUserControlBase
    {
   
        /// <summary>
        /// Holds all the step's state. It stays null until InitializeStart passes its argument
        /// check.
        /// </summary>
        private ImportGeneralViewModel SourceVm { get; set; }

        /// <summary>
        /// Raised only from NextStep, and only after ValidateChildren returns true.
        /// </summary>
        public event EventHandler<ImportStepEventArgs> OnStepButtonClick;


        public ImportGeneralUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// The first argument must be an ImportGeneralSettingsDto. Otherwise an invalid-argument
        /// error is returned before any view model exists. The directory service is resolved
        /// through MEF and passed into the view model.
        /// </summary>
        protected override IResult InitializeStart(params object[] args)
        {
            if (!CheckArgs(args, typeof(ImportGeneralSettingsDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var settings = (ImportGeneralSettingsDto)args[0];
            var Dir = MefService.GetExportedValue<IDirectoryService>();

            SourceVm = new ImportGeneralViewModel(VmSvcPkg, settings, Dir);
            var result = SourceVm.Initialize(this);

            // Buttons are wired whatever SourceVm.Initialize returned, and that result is passed
            // back unchanged.
            SetupButtons();

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            //Import File
            BindingService.SetOneWay(tbImportFile, "Text", SourceVm, () => SourceVm.SelectedImportFile);

            //Delimiter
            ddDelimiter.DisplayMember = "DisplayName";
            // DataSource is bound before SelectedValue so the combo already holds the delimiter
            // list when the selection is matched against it.
            BindingService.Set(ddDelimiter, "DataSource", SourceVm, () => SourceVm.DelimiterList, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(ddDelimiter, "SelectedValue", SourceVm, () => SourceVm.SelectedDelimiter, DataSourceUpdateMode.OnPropertyChanged);

            //Member Toggle
            BindingService.Set(tgMember, "Value", SourceVm, () => SourceVm.IsMemberImport, DataSourceUpdateMode.OnPropertyChanged);

            //Group Toggle
            BindingService.Set(tgGroup, "Value", SourceVm, () => SourceVm.IsGroupImport, DataSourceUpdateMode.OnPropertyChanged);

            //Activity Toggle
            BindingService.Set(tgActivity, "Value", SourceVm, () => SourceVm.IsActivityImport, DataSourceUpdateMode.OnPropertyChanged);

            //Member List
            BindingService.SetOneWay(lcMemberOptions, "Enabled", SourceVm, () => SourceVm.IsMemberImport); 
            // Each option list is enabled only while its toggle is on. DisplayMember is set before
            // DataSource so the items show that property from the start.
            lcMemberOptions.DisplayMember = "DisplayValueProperty";
            BindingService.Set(lcMemberOptions, "DataSource", SourceVm, () => SourceVm.MemberImportTypes, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(lcMemberOptions, "SelectedValue", SourceVm, () => SourceVm.SelectedMemberImport, DataSourceUpdateMode.OnPropertyChanged);

            //Group List
            BindingService.SetOneWay(lcGroupOptions, "Enabled", SourceVm, () => SourceVm.IsGroupImport);
            lcGroupOptions.DisplayMember = "DisplayValueProperty";
            BindingService.Set(lcGroupOptions, "DataSource", SourceVm, () => SourceVm.GroupImportTypes, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(lcGroupOptions, "SelectedValue", SourceVm, () => SourceVm.SelectedGroupImport, DataSourceUpdateMode.OnPropertyChanged);

            //Activity List
            BindingService.SetOneWay(lcActivityOptions, "Enabled", SourceVm, () => SourceVm.IsActivityImport);
            lcActivityOptions.DisplayMember = "DisplayValueProperty";
            BindingService.Set(lcActivityOptions, "DataSource", SourceVm, () => SourceVm.ActivityImportTypes, DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(lcActivityOptions, "SelectedValue", SourceVm, () => SourceVm.SelectedActivityImport, DataSourceUpdateMode.OnPropertyChanged);

            //Button
            BindingService.SetOneWay(btnNext, "Enabled", SourceVm, () => SourceVm.IsReadyForNextStep);

            return new Ok();
        }

        /// <summary>
        /// Passes straight to the view model, so any reset happens there and the bindings carry it
        /// back to the controls.
        /// </summary>
        public override void CancelChanges()
        {
            SourceVm.CancelChanges();
        }

        /// <summary>
        /// The three list rules pass whenever their toggle is off, so only the kinds chosen need a
        /// type. Example: member on with no member type selected fails on lcMemberOptions, while
        /// group off passes no matter what is selected.
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            // tbImportFile is read-only and fed one way from SelectedImportFile, so this test only
            // sees whether the view model has a file path. Any non-empty text passes.
            var rule = new ValidationRule
            {
                TargetControl = tbImportFile,
                ErrorMessage = "The specified file is not valid or does not exist.",
                ValidationTest = () => !string.IsNullOrEmpty(tbImportFile.Text)
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = ddDelimiter,
                ErrorMessage = "Please select a value.",
                ValidationTest = () => ddDelimiter.SelectedValue != null,
            };
            rules.Add(rule);

            // Attached to tgMember but checks all three toggles, so the error appears there even
            // when no kind is chosen.
            rule = new ValidationRule
            {
                TargetControl = tgMember,
                ErrorMessage = "Please choose Member, Group, or Activity and the type of data to import.",
                ValidationTest = () => SourceVm.IsMemberImport || SourceVm.IsGroupImport || SourceVm.IsActivityImport
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = lcMemberOptions,
                ErrorMessage = "Please choose the type of data to import. This determines the fields that can be imported.",
                ValidationTest = () => !SourceVm.IsMemberImport || SourceVm.SelectedMemberImport != null
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = lcGroupOptions,
                ErrorMessage = "Please choose the type of data to import. This determines the fields that can be imported.",
                ValidationTest = () => !SourceVm.IsGroupImport || SourceVm.SelectedGroupImport != null
            };
            rules.Add(rule);

            rule = new ValidationRule
            {
                TargetControl = lcActivityOptions,
                ErrorMessage = "Please choose the type of data to import. This determines the fields that can be imported.",
                ValidationTest = () => !SourceVm.IsActivityImport || SourceVm.SelectedActivityImport != null
            };
            rules.Add(rule);

            return new Ok();
        }


        /// <summary>
        /// Reads GeneralSettings only after validation succeeds, so a failed check raises nothing
        /// and sends no settings on.
        /// </summary>
        private void NextStep()
        {
            if (ValidateChildren())
            {
                ImportGeneralSettingsDto dto = SourceVm.GeneralSettings;
                OnStepButtonClick?.Invoke(this, new ImportStepEventArgs(dto, false));
            }
        }

        /// <summary>
        /// The image set here replaces the one the designer loaded from resources. Both handlers go
        /// through ClickSecure and call into SourceVm when clicked.
        /// </summary>
        private void SetupButtons()
        {
            btnBrowse.Image = Resources.Images.ButtonFolderBrowse24;
            btnBrowse.ToolTipText = "Choose File";
            btnBrowse.ClickSecure += (b, e) => { SourceVm.ChooseFile(); };

            btnNext.ClickSecure += (s, e) => { NextStep(); };
        }
    }
}
