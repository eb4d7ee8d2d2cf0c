/*
 * Represents a file attached to a record, using the three procedures named in the class
 * attributes. Files are listed by workspace type and record id, fetched singly by workspace type
 * and file record id, and saved through the modify procedure. A file either lives at FilePath or,
 * when FileData holds bytes, in the database, and IsStoredBlob and FilePathDisplay are derived
 * from that. The display attributes set which properties appear as grid columns, in what order,
 * and with what widths and length limits.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;


namespace prironor.Shared.DTOs.General
{
    [Serializable]
    [StoredProcedureGetMultiple("sp_SYS_GetAssociatedFiles", new[] { "pvWorkspace_Type_Id", "pvRecord_Id" })]
    [StoredProcedureGetSingle("sp_SYS_GetAssociatedFile", new[] { "pvWorkspace_Type_Id", "pvFile_Record_Id" })]
    [StoredProcedureUpdate("sp_SYS_ModifyAssociatedFile")]
    public class FileRelDto : DtoBase
    {
        private string _fileDescription;

        private string _fileType;

        private DateTime? _updatedDate;

        private int _id;

        private int _recordId;

        private int _workspaceTypeId;

        private string _filePath;

        private byte[] _fileData;

        // FileData being non-null is the only test, so an empty array still counts as a stored
        // blob.
        public bool IsStoredBlob => FileData != null;
        // This is true only while Id still holds 0, its value on a newly created instance.
        public bool IsFileUpdateAllowed => Id == 0;

        [DbColumn("file_desc", null, nameof(FileDescription))]
        [DisplayName("Description")]
        [GridColumnSort(1)]
        [GridColumnWidth(250)]
        [MaxLength(50)]
        public string FileDescription
        {
            get => _fileDescription;
            set => SetValue(ref _fileDescription, value, nameof(FileDescription));
        }

        [DbColumn("file_type", null, nameof(FileType))]
        [DisplayName("Type")]
        [GridColumnWidth(50)]
        [MaxLength(10)]
        public string FileType
        {
            get => _fileType;
            set => SetValue(ref _fileType, value, nameof(FileType));
        }

        [DbColumn("updated_date", null, nameof(UpdatedDate))]
        [DisplayName("Updated")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateTimeShortAgo)]
        public DateTime? UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value, nameof(UpdatedDate));
        }

        // IsKey marks this as the key column. Like the other Browsable(false) properties, it stays
        // out of the grid.
        [DbColumn("id", null, nameof(Id), IsKey = true)]
        [Browsable(false)]
        public int Id
        {
            get => _id;
            set => SetValue(ref _id, value, nameof(Id));
        }

        [DbColumn("record_id", null, nameof(RecordId))]
        [Browsable(false)]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value, nameof(RecordId));
        }

        [DbColumn("workspace_type_id", null, nameof(WorkspaceTypeId))]
        [Browsable(false)]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value, nameof(WorkspaceTypeId));
        }

        // MaxLength(255) caps the path length for validation, compared with 50 for the description
        // and 10 for the type.
        [DbColumn("file_path", null, nameof(FilePath))]
        [Browsable(false)]
        [MaxLength(255)]
        public string FilePath
        {
            get => _filePath;
            set => SetValue(ref _filePath, value, nameof(FilePath));
        }

        // With FileData set, the grid shows "(Database)" regardless of FilePath. With FileData
        // null, it shows FilePath, which may itself be null.
        public string FilePathDisplay => !IsStoredBlob ? FilePath : "(Database)";

        [DbColumn("file_data", null, nameof(FileData))]
        [Browsable(false)]
        public byte[] FileData
        {
            get => _fileData;
            set => SetValue(ref _fileData, value, nameof(FileData));
        }
    }
}
