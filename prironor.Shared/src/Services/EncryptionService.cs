using System;
using System.ComponentModel.Composition;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using prironor.Shared.Base;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Encrypts and decrypts files (support scripts) with AES-256. An encrypted file holds a
    /// 16-byte salt, a 16-byte IV and the CBC ciphertext; the key is derived from the key string
    /// with PBKDF2 (10000 iterations) over that salt. Files encrypted without a key given use the
    /// EncryptionKey setting of the program's App.config.
    /// </summary>
    [Export(typeof(IEncryptionService))]
    public class EncryptionService : MtServiceBase, IEncryptionService
    {
        #region Constants

        private const int SaltBytes = 16;
        private const int IvBytes = 16;
        private const int KeyBytes = 32;
        private const int Iterations = 10000;
        private const string OriginalFileSuffix = "._o";

        #endregion

        #region IEncryptionService

        /// <summary>
        /// The key as typed, without the spaces and line breaks a copied key may carry.
        /// </summary>
        public string GetKeyString(string keyValue)
        {
            return (keyValue ?? string.Empty).Replace(" ", string.Empty).Replace("\t", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
        }

        /// <summary>
        /// Encrypts the file in place: the source is kept beside it with the "._o" suffix.
        /// </summary>
        public string EncryptFile(string sourceFile)
        {
            string originalCopy = sourceFile + OriginalFileSuffix;

            File.Copy(sourceFile, originalCopy, true);

            return EncryptFile(originalCopy, sourceFile);
        }

        public string EncryptFile(string sourceFile, string newFile)
        {
            byte[] plain = File.ReadAllBytes(sourceFile);
            byte[] salt = RandomBytes(SaltBytes);
            byte[] iv = RandomBytes(IvBytes);

            using (Aes aes = CreateAes(GetConfiguredKey(), salt, iv))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);

                using (var output = new FileStream(newFile, FileMode.Create, FileAccess.Write))
                {
                    output.Write(salt, 0, salt.Length);
                    output.Write(iv, 0, iv.Length);
                    output.Write(cipher, 0, cipher.Length);
                }
            }

            return newFile;
        }

        /// <summary>
        /// Decrypts with the configured key into tempFilePath and returns that file opened for
        /// reading; the file is deleted when the stream is closed.
        /// </summary>
        public FileStream DecryptFile(string sourceFilePath, string tempFilePath)
        {
            File.WriteAllBytes(tempFilePath, Decrypt(GetConfiguredKey(), File.ReadAllBytes(sourceFilePath)));

            return new FileStream(tempFilePath, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.DeleteOnClose);
        }

        public string GetDecryptedFileContents(string encryptedFilePath)
        {
            return Encoding.UTF8.GetString(Decrypt(GetConfiguredKey(), File.ReadAllBytes(encryptedFilePath)));
        }

        /// <summary>
        /// A wrong key or a file that is not encrypted gives an AppError.
        /// </summary>
        public IResult GetDecryptedFileContents(string key, string encryptedFilePath, out string decryptedContents)
        {
            decryptedContents = null;

            try
            {
                decryptedContents = Encoding.UTF8.GetString(Decrypt(GetKeyString(key), File.ReadAllBytes(encryptedFilePath)));
                return new Ok();
            }
            // A length that is no whole number of blocks throws ArgumentException on Mono. The
            // exception is logged, not carried, so that the message shown is this one.
            catch (Exception ex) when (ex is CryptographicException || ex is ArgumentException)
            {
                Log.Warn(ex, "Decryption failed for " + encryptedFilePath);
                return new AppError("The file could not be decrypted. Please check the key and the file.");
            }
            catch (IOException ex)
            {
                return new AppError("The file could not be read.", ex);
            }
        }

        #endregion

        #region Private Methods

        private byte[] Decrypt(string key, byte[] content)
        {
            if (content.Length < SaltBytes + IvBytes)
            {
                throw new CryptographicException("The file is too short to be an encrypted file.");
            }

            byte[] salt = new byte[SaltBytes];
            byte[] iv = new byte[IvBytes];
            Buffer.BlockCopy(content, 0, salt, 0, SaltBytes);
            Buffer.BlockCopy(content, SaltBytes, iv, 0, IvBytes);

            using (Aes aes = CreateAes(key, salt, iv))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                return decryptor.TransformFinalBlock(content, SaltBytes + IvBytes, content.Length - SaltBytes - IvBytes);
            }
        }

        private static Aes CreateAes(string key, byte[] salt, byte[] iv)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            using (var derive = new Rfc2898DeriveBytes(key, salt, Iterations))
            {
                aes.Key = derive.GetBytes(KeyBytes);
            }

            aes.IV = iv;
            return aes;
        }

        private static byte[] RandomBytes(int count)
        {
            var bytes = new byte[count];

            using (var random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(bytes);
            }

            return bytes;
        }

        private string GetConfiguredKey()
        {
            string key = GetKeyString(ConfigurationManager.AppSettings["EncryptionKey"]);

            if (string.IsNullOrEmpty(key))
            {
                throw new ProgramException("No encryption key is configured for this application.");
            }

            return key;
        }

        #endregion
    }
}
