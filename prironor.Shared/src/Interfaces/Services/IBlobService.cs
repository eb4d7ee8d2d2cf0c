/*
 * Converts between images, files and byte arrays, and checks their sizes for blob storage. Size
 * limits are given in kilobytes through MaxPhotoKbSize and MaxFileKbSize.
 * RefreshPreferenceSettings re-reads the preference values. The photo helpers turn stored blob
 * data or a file into a MemberPhotoResultDto. NoPhotoImage exposes an image for the no-photo case.
 */
using System.Drawing;
using System.Drawing.Imaging;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Members;

namespace prironor.Shared.Interfaces.Services
{
    public interface IBlobService
    {
        int MaxPhotoKbSize { get; }
        int MaxFileKbSize { get; }
        Image NoPhotoImage { get; }
        void RefreshPreferenceSettings();

        Image ByteArrayToImage(byte[] byteArray);
        byte[] FileToByteArray(string fileName);
        void ByteArrayToFile(byte[] byteArray, string fileName);
        byte[] ImageToByteArray(Image image, ImageFormat targetImageFormat);
        bool ValidateImageFileSize(byte[] byteArray, string imageFile);
        /// <summary>
        /// sizeKb is a long, while GetFileKbSize returns an int.
        /// </summary>
        bool ValidateFileSizedForBlobType(int blobTypeId, long sizeKb);
        MemberPhotoResultDto GetPhotoImageFromBlobData(MemberPhotoDto photoBlob);
        MemberPhotoResultDto GetPhotoImageFromFileData(string file);
        BlobDataDto CreateDefaultLogo();
        /// <summary>
        /// Maps a file extension to a System.Drawing ImageFormat.
        /// </summary>
        ImageFormat GetImageFormatForExtension(string ext);
        int GetFileKbSize(byte[] fileBytes);
    }
}
