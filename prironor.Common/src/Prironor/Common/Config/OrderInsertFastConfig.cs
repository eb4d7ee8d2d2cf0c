/*
 * Reads and writes one account's card list as CardConfig.xml under Config\User\{account} in the
 * current working directory, through XmlUtil. Both methods set the static account ID first,
 * because the path properties read it on every access. Failures are logged, and Load then returns
 * an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Prironor.Common.Utilities;
using Prironor.DataModel.Common;
using Prironor.Log;

namespace Prironor.Common.Config
{
    public class OrderInsertFastConfig
    {
        private static string SettingDir
        {
            // Rebuilt from the working directory at each access, so account "1001" gives
            // <cwd>\Config\User\1001.
            get { return Path.Combine(Directory.GetCurrentDirectory(), @"Config\User\" + _accountId); }
        }
        private static string SettingFilePath
        {
            get { return Path.Combine(SettingDir, "CardConfig.xml"); }
        }

        private static string _accountId;
        public static List<CardInfo> Load(string accountId)
        {
            try
            {
                _accountId = accountId;
                // A missing file yields a new empty list rather than null.
                if (!File.Exists(SettingFilePath))
                {
                    return new List<CardInfo>();
                }
                return XmlUtil.Deserialize<List<CardInfo>>(SettingFilePath);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "LoadCardSetting");
            }
            return new List<CardInfo>();
        }

        public static void Save(string accountId, List<CardInfo> cards)
        {
            try
            {
                _accountId = accountId;
                // The folder is created first, so the first save for an account does not fail on a
                // missing directory.
                if (!Directory.Exists(SettingDir))
                {
                    Directory.CreateDirectory(SettingDir);
                }
                XmlUtil.Serialize(SettingFilePath, cards);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "SaveCardSetting");
            }
        }
    }
}
