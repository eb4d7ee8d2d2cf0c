/*
 * Extends the stored-file row with a file path and is loaded by the linked-files procedure, which
 * takes no parameters. The path is hidden from the grid, like the inherited columns.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;

namespace prironor.Shared.DTOs.General
{
    [Serializable]
    [StoredProcedureGetMultiple("sp_SYS_GetLinkedFilesPhotos", new string[] { })]
    public class LinkedFileDto : StoredFileDto
    {
        private string _filePath;

        public LinkedFileDto()
        { }

        [DbColumn("file_path", null, nameof(FilePath))]
        [Browsable(false)]
        public string FilePath
        {
            get => _filePath;
            set => SetValue(ref _filePath, value, nameof(FilePath));
        }
    }
}
