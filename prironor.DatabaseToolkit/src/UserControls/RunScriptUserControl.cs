/*
 * Lets the user edit a script key and pick a file for a ToolkitScriptDto, backed by a
 * RunScriptViewModel. InitializeStart takes a SaveCloseUserControl and the DTO from args, keeps
 * the button bar, builds the view model with an IDirectoryService from MEF, and wires the browse
 * button. The bindings read SourceVm and _buttonBar, so they only work after InitializeStart has
 * set both. Saving checks the validation rules first, then hands the save to the view model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using prironor.DatabaseToolkit.ViewModels;
using prironor.Resources;

namespace prironor.DatabaseToolkit.UserControls
{
    public partial class RunScriptUserControl : MtUserControlBase
    {

        #region Variables and Properties

        private SaveCloseUserControl _buttonBar;
        private RunScriptViewModel SourceVm { get; set; }

        #endregion

        #region Constructor
        public RunScriptUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion

        #region Initialize Routines

        protected override IResult InitializeStart(object[] args)
        {
            // Args must be the button bar first and the DTO second; on a mismatch the error is
            // returned before any field is set.
            if (!CheckArgs(args, new[] { typeof(SaveCloseUserControl), typeof(ToolkitScriptDto) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            // Get the button bar.
            _buttonBar = (SaveCloseUserControl)args[0];

            // ViewModel.
            var dto = (ToolkitScriptDto)args[1];
            var directoryService = MefService.GetExportedValue<IDirectoryService>();
            SourceVm = new RunScriptViewModel(VmSvcPkg, dto, directoryService);
            
            var result = SourceVm.Initialize(this);

            // Setup toolbar.
            SetupButtons();

            // The view model's result is returned unchanged, and the browse button is wired
            // whatever that result is.
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // Can execute command.
            BindingService.Set(_buttonBar.btnSave, "Enabled",
                SourceVm, () => SourceVm.IsSaveAllowed, DataSourceUpdateMode.OnPropertyChanged, true);
            
            // Controls.
            BindingService.Set(tbScriptKey, "Text",
                SourceVm, () => SourceVm.ScriptKey, DataSourceUpdateMode.OnPropertyChanged, true);

            // tbFile is read-only in the designer, so this binding mostly shows ScriptFile as the
            // view model sets it.
            BindingService.Set(tbFile, "Text",
                SourceVm, () => SourceVm.ScriptFile, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var validationRule = new ValidationRule
            {
                TargetControl = tbScriptKey,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // Only null or empty text fails; a key of a single space passes.
                    if (String.IsNullOrEmpty(tbScriptKey.Text)) return false;
                    return true;
                }
            };

            rules.Add(validationRule);

            return new Ok();
        }

        #endregion

        #region Save Routines

        public override bool SaveChanges()
        {
            // When any validation rule fails, the method returns false and the view model is never
            // asked to save.
            if (!ValidateChildren()) return false;

            return SourceVm.SaveChanges();
        }

        public override void SetInitialCursorPosition()
        {
            tbScriptKey.Focus();
        }

        #endregion

        #region Button Routines

        private void SetupButtons()
        {
            btnBrowse.Click += BtnBrowse_Click;
            // This replaces the image that the designer loaded from resources.
            btnBrowse.Image = Images.ButtonFolderBrowse24;
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            SourceVm.BrowseForFile();
        }
        

        #endregion
    }
}
