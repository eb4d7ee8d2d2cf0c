using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// A picture or file kept in the database (a photo, a signature, a report logo).
    /// </summary>
    [StoredProcedureGetSingle("sp_SYS_GetBlobData", "pvBlob_Data_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyBlobData")]
    [CachableCollection(false)]
    public class BlobDataDto : DtoBase
    {
        #region Properties

        private int _blobDataId;
        [DbColumn("id", IsKey = true)]
        public int BlobDataId
        {
            get => _blobDataId;
            set => SetValue(ref _blobDataId, value);
        }

        private int _blobDataTypeId;
        /// <summary>
        /// A BlobTypeEnum value.
        /// </summary>
        [DbColumn("blob_type_id")]
        public int BlobDataTypeId
        {
            get => _blobDataTypeId;
            set => SetValue(ref _blobDataTypeId, value);
        }

        private string _fileType;
        /// <summary>
        /// The file extension without the dot, for example png.
        /// </summary>
        [DbColumn("file_type")]
        public string FileType
        {
            get => _fileType;
            set => SetValue(ref _fileType, value);
        }

        private byte[] _blobData;
        [DbColumn("blob_data")]
        public byte[] BlobData
        {
            get => _blobData;
            set => SetValue(ref _blobData, value);
        }

        #endregion Properties
    }
}
