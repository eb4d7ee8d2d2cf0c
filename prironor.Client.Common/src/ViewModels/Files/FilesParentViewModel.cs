/*
 * Shows the files linked to the current workspace record and opens the one selected. LoadGrid
 * fetches rows for the data container's workspace type and record id and makes them the base
 * class's record list. IsOpenFileEnabled depends on the selection count, so each path that can
 * change the selection or the rows re-announces it. Files kept in the database as blobs are
 * written to a temporary path before opening.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using ValidationResult = System.ComponentModel.DataAnnotations.ValidationResult;

namespace prironor.Client.Common.ViewModels.Files
{
    /// <inheritdoc />
    /// <summary>
    /// ViewModel for use with embedding the Files parent within another user control. 
    /// </summary>
    public class FilesParentViewModel : MtListMaintParentViewModel<FileRelDto>
    {

        /// <summary>
        /// Services referenced by the ViewModel
        /// </summary>
        private readonly IBlobService _blobSvc;

        private IWorkspaceDataContainer DataContainer { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="svcPkg"></param>
        /// <param name="dataContainer"></param>
        /// <param name="blobSvc"></param>
        public FilesParentViewModel(VmServicePkg svcPkg,
            IWorkspaceDataContainer dataContainer,
            IBlobService blobSvc) : base(svcPkg)
        {
            DataContainer = dataContainer;
            _blobSvc = blobSvc;
        }

        private BindingList<FileRelDto> _fileList;
        public BindingList<FileRelDto> FileList
        {
            get => _fileList;
            set => SetValue(ref _fileList, value);
        }

        /// <summary>
        /// A file can be opened only when exactly one record is selected
        /// </summary>
        public bool IsOpenFileEnabled => SelectedRecordCount == 1;

        /// <inheritdoc />
        /// <summary>
        /// Initialize tasks.
        /// </summary>
        /// <returns></returns>
        protected override IResult OnInitialize(object[] args)
        {
            IResult result = LoadGrid();

            if (result.IsError)
                return result;

            // The handler is attached only after a successful load, so a failed load never
            // re-announces IsOpenFileEnabled on row selection.
            OnRowSelected += FilesParentViewModel_OnRowSelected;

            return new Ok();
        }

        private void FilesParentViewModel_OnRowSelected(object sender, RowSelectedEventArgs e)
        {
            RaisePropertyChanged(nameof(IsOpenFileEnabled));
        }

        ///<inheritdoc />
        public override void SaveCompleted()
        {
            // The overrides in this class re-raise IsOpenFileEnabled after the base work, because
            // the computed property cannot announce its own change.
            RaisePropertyChanged(nameof(IsOpenFileEnabled));
        }

        ///<inheritdoc />
        public override void ChangesCancelled(bool isNewRecord)
        {
            base.ChangesCancelled(isNewRecord);
            RaisePropertyChanged(nameof(IsOpenFileEnabled));
        }

        ///<inheritdoc />
        public override void DeleteRecord()
        {
            base.DeleteRecord();
            RaisePropertyChanged(nameof(IsOpenFileEnabled));
        }

        /// <summary>
        /// Opens the selected file or stores and opens the BLOB if stored in the DB
        /// </summary>
        public void OpenSelectedFile()
        {
            if (SelectedRecord == null)
                return;

            string filePath;

            if (SelectedRecord.IsStoredBlob)
            {
                filePath = Path.GetTempFileName();
                // FileType is stored without the dot (FilesChildViewModel strips it), and
                // ChangeExtension adds it back: with FileType "pdf", a temp path ending ".tmp"
                // becomes one ending ".pdf", and the blob is written to that new path.
                filePath = Path.ChangeExtension(filePath, SelectedRecord.FileType);
                _blobSvc.ByteArrayToFile(SelectedRecord.FileData, filePath);
            }
            else
            {
                filePath = SelectedRecord.FilePath;
            }


            // A linked file that has been moved or deleted since it was attached is silently not
            // opened.
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                using (Process process = ProcessHelper.CreateFileOpenProcess(filePath))
                {
                    process.Start();
                }
            }
        }

        private IResult LoadGrid()
        {

            try
            {
                // The rows are filtered by the same workspace type and record id that
                // FilesChildViewModel stamps on new records when it saves them.
                FileList = DataSvc.GetCollection<FileRelDto>(
                    (int)DataContainer.WorkspaceType,
                    DataContainer.WorkspaceRecordId);

            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            RecordList = FileList;
            // The first row is selected after loading; with an empty list SelectedRecord becomes
            // null.
            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }

    }
}
