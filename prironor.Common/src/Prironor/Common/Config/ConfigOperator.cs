/*
 * Keeps one configuration object of type T per account in memory and stores it as XML through
 * XmlSerializer. The path depends on the account: an empty or whitespace account uses Config/<type
 * name>.xml, and any other account uses Config/User/<account>/<type name>.xml. Load replaces the
 * object with the file's contents, or with a fresh default. Update clones a source, copies its
 * Version and saves at once, and CheckForForceUpdate calls Update only when the source's Version
 * is higher. Read and write errors are logged, not thrown.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Mt.Log;

namespace Prironor.Common.Config
{
    public class ConfigOperator<T> : IConfigOperator<T> where T : IVersion, new()
    {
        /// <summary>
        /// Current configuration. It starts as a default new T() so that callers have an object
        /// before the first Load.
        /// </summary>
        private T t;

        private string AccountID;

        private const string DefPath = "Config/{0}.xml";

        private const string UserPath = "Config/User/{0}/{1}.xml";

        public ConfigOperator(string accountID)
        {
            t = new T();
            this.AccountID = accountID;
        }

        public T TObject
        {
            get
            {
                return t;
            }
            set
            {
                t = value;
            }
        }

        /// <summary>
        /// Example: a stored Version of 2 and a src Version of 3 replaces the object and saves it.
        /// Equal or lower versions leave the local object and the file untouched.
        /// </summary>
        public void CheckForForceUpdate(T src)
        {
            if (t.Version < src.Version)
            {
                Update(src);
            }
        }
       
        public void Update(T src)
        {
            t = (T)src.Clone();
            // Clone need not carry Version across, and the EntrustAmountConfig and
            // HoldShortcutsConfig clones leave it at 0. It is therefore copied here before Save
            // writes it.
            t.Version = src.Version;
            Save();
        }

        public void Load()
        {
            var type = typeof(T);
            var path = "";
            if (string.IsNullOrWhiteSpace(AccountID))
            {
                path = string.Format(DefPath, type.Name);
            }
            else
            {
                path = string.Format(UserPath, AccountID, type.Name);
            }

            // The object is reset first, so a missing file leaves defaults in place rather than
            // the values of an earlier load.
            t = new T();
            if (!File.Exists(path))
            {
                return;
            }
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    t = (T)xmlSerializer.Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                t = new T();
                NLogger.LogSysError(ex, "Load " + type.Name);
            }
        }

        public void Save()
        {
            var type = typeof(T);
            var path = "";
            if (string.IsNullOrWhiteSpace(AccountID))
            {
                path = string.Format(DefPath, type.Name);
            }
            else
            {
                path = string.Format(UserPath, AccountID, type.Name);
            }

            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                // FileMode.Create truncates an existing file. If the directory does not exist, the
                // stream throws, the exception is logged below and nothing is written.
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                {
                    xmlSerializer.Serialize(fs, t);
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "Save " + type.Name);
            }
        }
    }
}
