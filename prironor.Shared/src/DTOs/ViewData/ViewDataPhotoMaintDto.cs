/*
 * Describes a photo to maintain: the owning record's id, a known path and a known photo id (either
 * id may be null), the blob type, the storage type and a member photo dto. The class derives from
 * DtoBase directly rather than from ViewDataDto, and only PhotoDto can be replaced after
 * construction.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Base;

    using Enum;

    using Members;

    public class ViewDataPhotoMaintDto : DtoBase
    {
        public ViewDataPhotoMaintDto(int? recordId, string knownPhotoPath, int? knownPhotoId, BlobDataType blobType, MemberPhotoDto dto, FilePhotoStorageType storageType)
        {
            OwnerRecordId = recordId;
            KnownPhotoPath = knownPhotoPath;
            KnownPhotoId = knownPhotoId;
            BlobType = blobType;
            PhotoDto = dto;
            StorageType = storageType;
        }

        public int? OwnerRecordId { get; }
        public string KnownPhotoPath { get; }
        public int? KnownPhotoId { get; }
        public BlobDataType BlobType { get; }
        public MemberPhotoDto PhotoDto { get; set; }
        public FilePhotoStorageType StorageType { get; }
    }
}
