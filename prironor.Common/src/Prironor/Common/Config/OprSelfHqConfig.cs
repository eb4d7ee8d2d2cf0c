/*
 * Loads and saves one account's SelfHqConfig with XmlSerializer, using the per-account file or,
 * for a null or empty account ID, the shared default. A missing or unreadable file leaves a config
 * with an empty SelfHqList, so a following CheckForForceUpdate applies the source config. Update
 * stores the given object and saves it at once.
 */
using Prironor.DataModel.Common;
using Prironor.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Prironor.Common.Config
{
    public class OprSelfHqConfig : IConfigOperator<SelfHqConfig>
    {
        private SelfHqConfig selfHqConfig;
        private string AccountID;

        private const string DefaultPath = "Config/SelfHqConfig.xml";
        private const string UserPath = "Config/User/{0}/SelfHqConfig.xml";

        public OprSelfHqConfig(string accountID)
        {
            this.AccountID = accountID;
            // Created up front so CheckForForceUpdate and Save have an object even before Load.
            selfHqConfig = new SelfHqConfig();
        }

        public SelfHqConfig TObject
        {
            get { return selfHqConfig; }
            set { selfHqConfig = value; }
        }

        public void CheckForForceUpdate(SelfHqConfig src)
        {
            if (selfHqConfig.Version < src.Version || selfHqConfig.SelfHqList.Count == 0)
            {
                Update(src);
            }
        }

        public void Load()
        {
            string path;
            if (string.IsNullOrEmpty(AccountID))
            {
                path = DefaultPath;
            }
            else
            {
                path = string.Format(UserPath, AccountID);
            }

            if(selfHqConfig==null)
            {
                selfHqConfig = new SelfHqConfig();
            }

            // With no file, the held object is kept but its list is replaced by an empty one, so
            // entries held before are dropped.
            if (!File.Exists(path))
            {
                selfHqConfig.SelfHqList = new List<SelfHqInfo>();
                return;
            }

            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(SelfHqConfig));
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // Deserialization replaces the held object as a whole.
                    selfHqConfig = ser.Deserialize(fs) as SelfHqConfig;
                }
            }
            catch (Exception ex)
            {
                // On any read or parse error a fresh config with an empty list takes over, and the
                // error is logged.
                selfHqConfig = new SelfHqConfig();
                selfHqConfig.SelfHqList = new List<SelfHqInfo>();
                NLogger.LogSysError(ex, "LoadDataGridInfos");
            }
        }

        public void Save()
        {
            if(selfHqConfig==null)
            {
                return;
            }
            string path;
            if (string.IsNullOrEmpty(AccountID))
            {
                path = DefaultPath;
            }
            else
            {
                path = string.Format(UserPath, AccountID);
            }
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(SelfHqConfig));
                // FileMode.Create creates or truncates the file; a missing account folder makes
                // this throw, and the failure is only logged.
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                {
                    ser.Serialize(fs, selfHqConfig);
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysError("保存自选行情失败：" + ex, "");
            }
        }

        public void Update(SelfHqConfig src)
        {
            // Keeps the reference to src, not a copy.
            selfHqConfig = src;
            Save();
        }
    }
}
