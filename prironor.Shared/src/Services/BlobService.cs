/*
 * Converts images and files to and from byte arrays, checks upload sizes against limits read from
 * stored preferences, and builds photo results for member records. The two size limits start at
 * -1, meaning "not loaded". SetMaxPhotoSize and SetMaxFileSize fill them from the data service on
 * first use, keeping 9999 KB when the preference text does not parse. RefreshPreferenceSettings
 * resets both limits to -1 so they are read again. An oversize photo is handed to the input
 * service, which decides whether to accept it. The photo loaders fall back to the built-in
 * no-photo image when no data is given, or, for files, when loading fails.
 */
using System;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Interfaces.Services;
using prironor.Resources;


namespace prironor.Shared.Services
{
    [Export(typeof(IBlobService))]
    public class BlobService : MtServiceBase, IBlobService
    {
        public int MaxPhotoKbSize
        {
            get
            {
                // A negative backing value means the limit is not loaded yet; the setter stores
                // any value, so assigning a negative one makes the next read query the preference
                // again.
                if (_maxPhotoKbSize < 0) SetMaxPhotoSize();
                return _maxPhotoKbSize;
            }
            set { _maxPhotoKbSize = value; }
        }

        public int MaxFileKbSize
        {
            get
            {
                if (_maxFileKbSize < 0) SetMaxFileSize();
                return _maxFileKbSize;
            }
            set { _maxFileKbSize = value; }
        }


        public Image NoPhotoImage => Images.NoPhoto;

        private readonly IInputService _inputSvc;
        private readonly IDataService _dataSvc;
        /// <summary>
        /// -1 marks a limit as not loaded; SetMaxPhotoSize and SetMaxFileSize only query the
        /// preference while the field is negative.
        /// </summary>
        private int _maxPhotoKbSize = -1;
        private int _maxFileKbSize = -1;

        [ImportingConstructor]
        public BlobService(IInputService inputService, IDataService dataSvc)
        {
            _inputSvc = inputService;
            _dataSvc = dataSvc;
        }

        public byte[] ImageToByteArray(Image image, ImageFormat targetImageFormat)
        {
            // A null image gives a null array rather than an exception.
            if (image == null) return null;

            using (var ms = new MemoryStream())
            {
                image.Save(ms, targetImageFormat);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The stream is left open for the life of the image, because GDI+ images normally
        /// expect their source stream to stay open.
        /// </summary>
        public Image ByteArrayToImage(byte[] byteArray)
        {
            // A null array makes the MemoryStream constructor throw ArgumentNullException.
            var ms = new MemoryStream(byteArray);
            var returnImage = Image.FromStream(ms);
            return returnImage;
        }

        public byte[] FileToByteArray(string fileName)
        {
            BinaryReader brImage = null;
            try
            {
                var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                var numBytes = new FileInfo(fileName).Length;
                // An empty file returns null rather than an empty array.
                if (numBytes == 0) return null;

                brImage = new BinaryReader(fileStream);
                var byteArray = brImage.ReadBytes((int)numBytes);
                return byteArray;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
            finally
            {
                // Disposing the reader also closes the file stream it wraps.
                brImage?.Dispose();
            }
        }

        public void ByteArrayToFile(byte[] byteArray, string fileName)
        {
            File.WriteAllBytes(fileName, byteArray);
        }

        public bool ValidateImageFileSize(byte[] byteArray, string imageFile)
        {
            // Loads the limit if needed, because the comparison below reads the field directly
            // instead of going through the property.
            SetMaxPhotoSize();
            if (byteArray == null) return false;

            // Size is in whole KB, truncated: with a 100 KB limit, a 103,000-byte array gives
            // 103000 / 1024 = 100 and is not treated as oversize.
            var sizeKbs = GetFileKbSize(byteArray);
            if (sizeKbs > _maxPhotoKbSize)
            {
                // The input service may accept the oversize file; declining makes validation fail.
                var allow = _inputSvc.AllowOversizeFiles(imageFile, _maxPhotoKbSize);
                if (!allow) return false;
            }

            return true;
        }

        public int GetFileKbSize(byte[] fileBytes)
        {
            // Integer division truncates, so 1,500 bytes counts as 1 KB and anything under 1,024
            // bytes as 0.
            var kbSize = fileBytes.Length / 1024;
            return kbSize;
        }

        public void RefreshPreferenceSettings()
        {
            // Each reset to -1 must come before the matching Set call, because those methods
            // return early once a limit is non-negative.
            _maxPhotoKbSize = -1;
            SetMaxPhotoSize();

            _maxFileKbSize = -1;
            SetMaxFileSize();
        }

        /// <summary>
        /// Reads the limits through the properties, which load them if they are not yet loaded.
        /// </summary>
        public bool ValidateFileSizedForBlobType(int blobTypeId, long sizeKb)
        {
            // Photos and signature images use the photo limit; every other blob type uses the file
            // limit. A size equal to the limit passes.
            if (blobTypeId == (int)BlobTypeEnum.Photo || blobTypeId == (int)BlobTypeEnum.SignatureImage)
            {
                return sizeKb <= MaxPhotoKbSize;
            }

            return sizeKb <= MaxFileKbSize;
        }


        public void SetMaxPhotoSize()
        {
            if (_maxPhotoKbSize >= 0) return;

            // The fallback is set before the lookup, so it stays in place when the preference text
            // is not an integer.
            _maxPhotoKbSize = 9999;
            var pref = _dataSvc.GetPreference(Preference.MaxUploadPhotoSizeInKb);
            // A parsed negative value is stored as is, which leaves the limit counted as not
            // loaded.
            if (Int32.TryParse(pref.PreferenceValue, out int size))
            {
                _maxPhotoKbSize = size;
            }
        }

        public void SetMaxFileSize()
        {
            if (_maxFileKbSize >= 0) return;

            // Same loading rule as the photo limit, using the file-size preference.
            _maxFileKbSize = 9999;
            var pref = _dataSvc.GetPreference(Preference.MaxUploadFileSizeInKb);
            if (Int32.TryParse(pref.PreferenceValue, out int size))
            {
                _maxFileKbSize = size;
            }
        }


        public MemberPhotoResultDto GetPhotoImageFromBlobData(MemberPhotoDto photoBlob)
        {
            Image image;
            var isStoredPhoto = false;

            // A null DTO and null BlobData both lead to the no-photo image, with isStoredPhoto
            // false.
            if (photoBlob?.BlobData != null)
            {
                try
                {
                    image = ByteArrayToImage(photoBlob.BlobData);
                    isStoredPhoto = true;
                }
                catch (Exception e)
                {
                    Log.Error($"Unable to load stored photo from binary data. Error: {e.Message}");
                    // Unlike GetPhotoImageFromFileData, a decoding failure here is logged and
                    // rethrown rather than replaced by the placeholder.
                    throw;
                }
            }
            else
            {
                image = NoPhotoImage;
            }

            var dto = new MemberPhotoResultDto(image, isStoredPhoto);
            return dto;
        }

        public MemberPhotoResultDto GetPhotoImageFromFileData(string file)
        {
            Image image;
            bool isStoredPhoto = false;
            try
            {
                image = Image.FromFile(file);
                isStoredPhoto = true;
            }
            catch (Exception e)
            {
                Log.Error($"Unable to load stored photo from file {file}. Error: {e.Message}");
                // A file that cannot be loaded gives the placeholder and isStoredPhoto false
                // instead of an exception.
                image = NoPhotoImage;
            }

            var dto = new MemberPhotoResultDto(image, isStoredPhoto);
            return dto;
        }

        public BlobDataDto CreateDefaultLogo()
        {
            // Encodes the built-in sample logo as PNG bytes and saves it as a Logo blob through
            // the data service before returning it.
            var img = ImageToByteArray(Images.SampleReportLogo144, ImageFormat.Png);
            var blob = new BlobDataDto {BlobData = img, BlobDataTypeId = (int) BlobTypeEnum.Logo, FileType = "png" };
            _dataSvc.Update(blob);
            return blob;
        }

        public ImageFormat GetImageFormatForExtension(string ext)
        {
            // Matching is exact, in lowercase with no leading dot, so "JPG", ".png" or "jpeg" fall
            // through to PNG with a warning.
            switch (ext)
            {
                case "bmp": return ImageFormat.Bmp;
                case "jpg": return ImageFormat.Jpeg;
                case "gif": return ImageFormat.Gif;
                case "png": return ImageFormat.Png;
            }

            Log.Warn($"ImageFormat requested for unknown image extension {ext}. Default png was used.");
            return ImageFormat.Png;
        }
    }
}
