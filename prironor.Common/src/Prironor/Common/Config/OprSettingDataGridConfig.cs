/*
 * Loads and saves one account's SettingDataGridConfig with XmlSerializer, at the per-account path
 * or, for a null or empty account ID, the shared default. Load treats a missing file and a stored
 * Version of 0 alike as a fresh start: the grid list is emptied and Version becomes 1. In the
 * version-0 case the file is also rewritten at once. Update stores a clone of the source config
 * carrying its Version and saves it.
 */
using Prironor.DataModel.Common;
using Prironor.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Prironor.Common.Config
{
    public class OprSettingDataGridConfig : IConfigOperator<SettingDataGridConfig>
    {
        /// <summary>
        /// Null until Load, Update or TObject assigns it; Save returns early while it is null.
        /// </summary>
        private SettingDataGridConfig settingDataGridConfig;
        private string AccountID;

        private const string DefaultPath = "Config/DataGridSettings.xml";
        private const string UserPath = "Config/User/{0}/DataGridSettings.xml";

        public OprSettingDataGridConfig(string accountID)
        {
            this.AccountID = accountID;
        }

        public SettingDataGridConfig TObject
        {
            get { return settingDataGridConfig; }
            set { settingDataGridConfig = value; }
        }

        public void CheckForForceUpdate(SettingDataGridConfig src)
        {
            // Needs a loaded config; after a missing file Load leaves Version 1 and an empty list,
            // so the Count test alone applies any source.
            if (settingDataGridConfig.Version < src.Version || settingDataGridConfig.DataGridInfos.Count == 0)
            {
                Update(src);
            }
        }

        public void Load()
        {
            if (settingDataGridConfig == null)
            {
                settingDataGridConfig = new SettingDataGridConfig();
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

            // No file means defaults: an empty list and Version 1, held in memory only until the
            // next Save.
            if (!File.Exists(path))
            {
                settingDataGridConfig.DataGridInfos = new List<DataGridInfo>();
                settingDataGridConfig.Version = 1;
                return;
            }

            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(SettingDataGridConfig));
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    settingDataGridConfig = ser.Deserialize(fs) as SettingDataGridConfig;
                }
                // A file whose Version is 0 has its grid settings discarded: the list is cleared,
                // Version set to 1 and the result saved back before returning.
                if (settingDataGridConfig.Version == 0)
                {
                    settingDataGridConfig.DataGridInfos.Clear();
                    settingDataGridConfig.Version = 1;
                    Save();
                }
                return;
            }
            catch (Exception ex)
            {
                // On an error the held config's list is replaced with an empty one and the error
                // is logged; Version is not touched here.
                settingDataGridConfig.DataGridInfos = new List<DataGridInfo>();
                NLogger.LogSysError(ex, "LoadDataGridInfos");
            }
        }


        public void Save()
        {
            try
            {
                if (settingDataGridConfig == null)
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

                XmlSerializer ser = new XmlSerializer(typeof(SettingDataGridConfig));
                // FileMode.Create replaces any existing file; every failure, including a missing
                // account folder, is caught and logged.
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                {
                    ser.Serialize(fs, settingDataGridConfig);

                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "SaveDataGridInfos");
            }
        }


        public void Update(SettingDataGridConfig src)
        {
            this.settingDataGridConfig = (SettingDataGridConfig)src.Clone();
            // Version is set from src after cloning, so the saved version equals src.Version
            // whatever Clone carries over.
            settingDataGridConfig.Version = src.Version;
            Save();
        }

    }
}
