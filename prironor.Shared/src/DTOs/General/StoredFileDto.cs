/*
 * Describes a stored file row, as listed by a parameterless stored procedure. The row gives the
 * table and key it comes from, and the owning table, id, display id and name. It also carries a
 * blob type and the file's type and description. Every property is hidden from the grid by
 * Browsable(false). LinkedFileDto derives from this class and adds a file path.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    [Serializable]
    [StoredProcedureGetMultiple("sp_SYS_GetStoredFilesPhotos", new string[] { })]
    public class StoredFileDto : DtoBase
    {
        private string _sourceTable;

        private int _sourceTableId;

        private string _ownerTable;

        private int _ownerId;

        private string _ownerDisplayId;

        private string _ownerName;

        // Kept as an sbyte, which holds values from -128 to 127.
        private sbyte _blobTypeId;

        private string _fileType;

        private string _fileDescription;

        // SourceTable and SourceTableId together point at the row the file came from: a table name
        // as text plus its key from source_table_pk.
        [DbColumn("source_table", null, nameof(SourceTable))]
        [Browsable(false)]
        public string SourceTable
        {
            get => _sourceTable;
            set => SetValue(ref _sourceTable, value, nameof(SourceTable));
        }

        [DbColumn("source_table_pk", null, nameof(SourceTableId))]
        [Browsable(false)]
        public int SourceTableId
        {
            get => _sourceTableId;
            set => SetValue(ref _sourceTableId, value, nameof(SourceTableId));
        }

        // The owner fields mirror the source pair for the owning record: OwnerTable with OwnerId,
        // plus OwnerDisplayId and OwnerName as text.
        [DbColumn("owner_table", null, nameof(OwnerTable))]
        [Browsable(false)]
        public string OwnerTable
        {
            get => _ownerTable;
            set => SetValue(ref _ownerTable, value, nameof(OwnerTable));
        }

        [DbColumn("owner_id", null, nameof(OwnerId))]
        [Browsable(false)]
        public int OwnerId
        {
            get => _ownerId;
            set => SetValue(ref _ownerId, value, nameof(OwnerId));
        }

        // OwnerDisplayId is a string kept separate from the numeric OwnerId.
        [DbColumn("owner_display_id", null, nameof(OwnerDisplayId))]
        [Browsable(false)]
        public string OwnerDisplayId
        {
            get => _ownerDisplayId;
            set => SetValue(ref _ownerDisplayId, value, nameof(OwnerDisplayId));
        }

        [DbColumn("owner_name", null, nameof(OwnerName))]
        [Browsable(false)]
        public string OwnerName
        {
            get => _ownerName;
            set => SetValue(ref _ownerName, value, nameof(OwnerName));
        }

        [DbColumn("btype_id", null, nameof(BlobTypeId))]
        [Browsable(false)]
        public sbyte BlobTypeId
        {
            get => _blobTypeId;
            set => SetValue(ref _blobTypeId, value, nameof(BlobTypeId));
        }

        [DbColumn("file_type", null, nameof(FileType))]
        [Browsable(false)]
        public string FileType
        {
            get => _fileType;
            set => SetValue(ref _fileType, value, nameof(FileType));
        }

        // FileRelDto uses the same file_desc and file_type column names.
        [DbColumn("file_desc", null, nameof(FileDescription))]
        [Browsable(false)]
        public string FileDescription
        {
            get => _fileDescription;
            set => SetValue(ref _fileDescription, value, nameof(FileDescription));
        }
    }
}
