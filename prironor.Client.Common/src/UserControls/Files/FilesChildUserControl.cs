/*
 * Edit panel for a single file record in a list-maintenance screen. InitializeStart takes a
 * workspace data container and a save/close button control, builds a FilesChildViewModel with
 * directory and blob services, and subscribes to its record-change event. Each time the record to
 * edit changes, the handler removes the bindings on the save button, path, description, date and
 * choose-file button and re-creates them against the new record. The control as a whole is enabled
 * only in edit mode, two validation rules require a file and a description, and the choose-file
 * button hands the work to the view model.
 */
using prironor.Client.Common.ViewModels.Files;
using prironor.Enum;
using prironor.Mef;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.UserControls.Files
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class FilesChildUserControl : MtListMaintChildUserControl
    {

        #region Fields

        /// <summary>
        /// Second InitializeStart argument. The record-change handler reads its Save button, so it
        /// is assigned before that handler is subscribed.
        /// </summary>
        private ISaveCloseButtonControl _saveCloseButtons;

        #endregion

        #region Constructors

        public FilesChildUserControl()
        {
            InitializeComponent();
            
            SetTransparentBackground();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only in InitializeStart. The handler, the validation tests and
        /// GetSourceViewModel all assume InitializeStart has already run.
        /// </summary>
        private FilesChildViewModel SourceVm { get; set; }
        private IWorkspaceDataContainer DataContainer { get; set; }

        #endregion

        #region Methods Overridden

        /// <summary>
        /// Removes all five bindings before the null check, so a null RecordToEdit leaves the
        /// controls unbound rather than still tied to the previous record.
        /// </summary>
        protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
        {
            BindingService.Remove(_saveCloseButtons.SaveButton);
            BindingService.Remove(tbFilePath);
            BindingService.Remove(tbDescription);
            BindingService.Remove(dtDateAdded);
            BindingService.Remove(btnChooseFile);
            if (SourceVm.RecordToEdit != null)
            {
                // One-way: Save is enabled only while the current record reports unsaved changes.
                BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);

                // The path, description and date use Set, while the save and choose-file buttons
                // use SetOneWay.
                BindingService.Set(tbFilePath, nameof(tbFilePath.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.FilePathDisplay);

                BindingService.Set(tbDescription, nameof(tbDescription.Text),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.FileDescription);

                BindingService.Set(dtDateAdded, nameof(dtDateAdded.NullableValue),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.UpdatedDate);

                // Whether a new file may be chosen is decided per record by IsFileUpdateAllowed.
                BindingService.SetOneWay(btnChooseFile, nameof(btnChooseFile.Enabled),
                    SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsFileUpdateAllowed);
            }
        }

        protected override IResult InitializeStart(object[] args)
        {
            // Expects args[0] as the data container and args[1] as the save/close control. On a
            // mismatch, an error result is returned and no view model is created.
            if (!CheckArgs(args, typeof(IWorkspaceDataContainer), typeof(ISaveCloseButtonControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            DataContainer = (IWorkspaceDataContainer)args[0];
            _saveCloseButtons = (ISaveCloseButtonControl)args[1];

            var dsService = MefService.GetExportedValue<IDirectoryService>();
            var blobService = MefService.GetExportedValue<IBlobService>();
            SourceVm = new FilesChildViewModel(this.VmSvcPkg, DataContainer, dsService, blobService);
            var result = SourceVm.Initialize(this);

            // On failure, the event subscription and button setup are skipped and the view model's
            // error is returned as is.
            if (result.IsError)
            {
                return result;
            }

            // Subscribed only after Initialize succeeds, so a record change raised during
            // Initialize does not reach the handler.
            SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

            SetupButtons();
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            // In WinForms, a disabled parent also disables its children, so leaving edit mode
            // greys out every field here.
            BindingService.SetOneWay(this, nameof(Enabled), SourceVm, () => SourceVm.IsEditMode);
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var rule = new ValidationRule()
            {
                TargetControl = tbFilePath,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // A file counts as present if either a path or file data exists. For example,
                    // an empty FilePath with FileData set passes. Unlike the description test,
                    // this test assumes RecordToEdit is non-null.
                    if (string.IsNullOrEmpty(SourceVm.RecordToEdit.FilePath)
                        && SourceVm.RecordToEdit.FileData == null) return false;
                    return true;
                },
            };
            rules.Add(rule);

            rule = new ValidationRule()
            {
                TargetControl = tbDescription,
                ErrorMessage = "Please enter a value.",
                ValidationTest = () =>
                {
                    // A null record, a null description and an empty description all fail.
                    if (string.IsNullOrEmpty(SourceVm.RecordToEdit?.FileDescription)) return false;
                    return true;
                },
            };
            rules.Add(rule);
            return new Ok();
        }

        #endregion

        #region Child ViewModel Interface

        public override IListMaintChildViewModelBase GetSourceViewModel()
        {
            return SourceVm;
        }

        #endregion

        #region Methods Private

        private void SetupButtons()
        {
            // The cancel button's text follows the child record's edit mode.
            SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
            {
                _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
            };

            // Select File
            btnChooseFile.Image = Images.ButtonFolderBrowse24;
            btnChooseFile.ToolTipText = "Choose File";
            // SecurityKey.NONE is set the same as in the designer. ClickSecure below still routes
            // the click through the secured button.
            btnChooseFile.SecurityKeyword = SecurityKey.NONE;
            btnChooseFile.ClickSecure += (b, e) =>
            {
                // All choosing logic lives in the view model.
                SourceVm.ChooseFile();
            };
        }

        #endregion
    }
}
