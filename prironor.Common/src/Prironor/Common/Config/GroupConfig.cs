/*
 * Reads and writes the per-account list of GroupUser entries kept in
 * Config\User\<account>\GroupConfig.xml under the current directory. Load and Save both store the
 * account in a static field first, and the path properties read that field, so the path always
 * follows the most recent call. Load returns a new empty list when the file is missing or cannot
 * be read. Save logs its errors instead of throwing.
 */
using Prironor.Common.Utilities;
using Mt.DataModel.Common;
using Mt.Log;
using System;
using System.Collections.Generic;
using System.IO;

namespace Prironor.Common.Config
{
    public class GroupConfig
    {
        /// <summary>
        /// Last account passed to Load or Save. GroupSettingDir and GroupSettingFilePath depend on
        /// it.
        /// </summary>
        private static string _accountId;
        /// <summary>
        /// 构造函数
        /// </summary>
        private GroupConfig()
        {
        }

        public static List<GroupUser> Load(string accountId)
        {
            try
            {
                _accountId = accountId;
                if (!File.Exists(GroupSettingFilePath))
                {
                    // A missing file yields a new empty list rather than an exception.
                    return new List<GroupUser>();
                }
                return XmlUtil.Deserialize<List<GroupUser>>(GroupSettingFilePath);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "LoadGroupSetting");
            }
            return new List<GroupUser>();
        }

        public static void Save(string accountId ,List<GroupUser> groupUsers)
        {
            try
            {
                _accountId = accountId;
                if (!Directory.Exists(GroupSettingDir))
                {
                    Directory.CreateDirectory(GroupSettingDir);
                }
                XmlUtil.Serialize<List<GroupUser>>(GroupSettingFilePath, groupUsers);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "SaveGroupSetting");
            }
        }

		private static string GroupSettingDir {
			// An empty account id yields Config\User\ itself as the folder.
			get { return Path.Combine(Directory.GetCurrentDirectory(), @"Config\User\" + _accountId); }
		}

		private static string GroupSettingFilePath {
			get { return Path.Combine(GroupSettingDir, @"GroupConfig.xml");}
		}
    }
}
