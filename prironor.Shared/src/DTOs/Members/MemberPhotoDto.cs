/*
 * Carries one stored binary file as raw bytes together with its file type and free text. It is
 * fetched singly by sp_MEM_GetPhoto with a record id and a blob type id, and saved through
 * sp_MEM_ModifyPhoto. Each mapped property stores through the base SetValue.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureUpdate("sp_MEM_ModifyPhoto")]
    [StoredProcedureGetSingle("sp_MEM_GetPhoto", new string[] { "pvRecord_Id", "pvBtype_Id" })]
    public class MemberPhotoDto : DtoBase
    {
        #region Local Variables

        private int _id;
        private int _recordId;
        // An sbyte, so the blob type id must fit within -128 to 127.
        private sbyte _blobDataTypeId;
        private byte[] _blobData;
        private string _fileType;
        private string _additionalData;

        #endregion

        #region Properties

        [DbColumn("id", IsKey = true, PropertyName = "Id")]
        [Browsable(false)]
        public int Id
        {
            get => _id;
            set => SetValue(ref _id, value, nameof(Id));
        }

        [DbColumn("record_id", PropertyName = "RecordId")]
        [Browsable(false)]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value, nameof(RecordId));
        }

        [DbColumn("btype_id", PropertyName = "BlobDataTypeId")]
        [Browsable(false)]
        public sbyte BlobDataTypeId
        {
            get => _blobDataTypeId;
            set => SetValue(ref _blobDataTypeId, value, nameof(BlobDataTypeId));
        }

        // The array reference is stored as given, so later changes to the array's contents do not
        // pass through this setter.
        [DbColumn("file_data", PropertyName = "BlobData")]
        [Browsable(false)]
        public byte[] BlobData
        {
            get => _blobData;
            set => SetValue(ref _blobData, value, nameof(BlobData));
        }

        [DbColumn("file_type", PropertyName = "FileType")]
        [Browsable(false)]
        [MaxLength(length: 10)]
        public string FileType
        {
            get => _fileType;
            set => SetValue(ref _fileType, value, nameof(FileType));
        }

        // The only property visible to grids. Its 1000-character limit is a DataAnnotations rule
        // that the setter does not enforce.
        [DbColumn("addtl_data", PropertyName = "AdditionalData")]
        [DisplayName("Additional Data")]
        [MaxLength(length: 1000)]
        public string AdditionalData
        {
            get => _additionalData;
            set => SetValue(ref _additionalData, value, nameof(AdditionalData));
        }

        // An auto-property with no DbColumn, so it is not mapped to a column and assigning it does
        // not go through SetValue.
        [Browsable(false)]
        public bool IsDeleted { get; set; }
        #endregion
    }
}
