using System.IO;
using prironor.Shared.Interfaces.Exceptions;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Provides simple encryption wrapper around both value encryption and file encryption
    /// </summary>
    public interface IEncryptionService
    {
        /// <summary>
        /// Get the appropriately formatted encryption key string to pass along to the encrypt process
        /// </summary>
        string GetKeyString(string keyValue);

        /// <summary>
        /// Wrapper around IEncryptionService.EncryptFile to handle generating the settings and temp file name with both source and encrypted versions in the same folder
        /// when the encrypted filepath in newFile is the same as the source file, the file will be overwritten with the encrypted version.  The newFile may end in ._o to denote the original source version.
        /// </summary>
        string EncryptFile(string sourceFile);

        /// <summary>
        /// Encrypts the file at sourceFile to the output location specified in newFile using the basic key from AppSettings.
        /// </summary>
        /// <param name="sourceFile">The 'original' file to encrypt to newFile</param>
        /// <param name="newFile">The new file name to be created</param>
        /// <returns>Returns the encrypted file name</returns>
        string EncryptFile(string sourceFile, string newFile);

        /// <summary>
        /// Wrapper around IEncryptionService.DecryptFile to handle generating the settings and temp file name with both source and decrypted versions in the same folder.
        /// </summary>
        FileStream DecryptFile(string sourceFilePath, string tempFilePath);

        /// <summary>
        /// Decrypt a file and return the contents as a string
        /// </summary>
        /// <param name="encryptedFilePath">The path to the encrypted file</param>
        string GetDecryptedFileContents(string encryptedFilePath);

        /// <summary>
        /// Decrypt a file and return the contents as a string with the provided key.
        /// </summary>
        /// <param name="key">The key string to be passed to the encryption library</param>
        /// <param name="encryptedFilePath">The path to the encrypted file</param>
        /// <param name="decryptedContents">The string read from the decrypted file</param>
        IResult GetDecryptedFileContents(string key, string encryptedFilePath, out string decryptedContents);

    }
}
