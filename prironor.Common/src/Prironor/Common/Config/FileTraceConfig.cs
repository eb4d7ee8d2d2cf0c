/*
 * Loads and saves one configuration object, of a type the caller chooses, as FileTrace.xml in a
 * fixed folder under Config\User in the current working directory, using XmlUtil for
 * serialization. Load returns null when the file is absent or cannot be read. Both methods log
 * errors instead of throwing.
 */
using Prironor.Common.Utilities;
using Mt.Log;
using System;
using System.IO;

namespace Prironor.Common.Config
{
    public class FileTraceConfig
    {
        public static string ConfigDir()
        {
            // The path is resolved from the process's current directory, so it moves if the
            // working directory changes.
            return Path.Combine(Directory.GetCurrentDirectory(), "Config\\User\\组合账户\\");
        }

        public static string ConfigPath()
        {
            return Path.Combine(ConfigDir(), "FileTrace.xml");
        }

        /// <summary>
        /// 加载指定Config
        /// </summary>
        /// <typeparam name="T">文件类型</typeparam>
        /// <returns>配置文件</returns>
        public static T Load<T>() where T : class
        {
            try
            {
                if (!File.Exists(ConfigPath()))
                {
                    // default(T) is null, because T is constrained to a class.
                    return default(T);
                }
                return XmlUtil.Deserialize<T>(ConfigPath());
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "LoadFileTrace");
            }
            return default(T);
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="config">配置文件</param>
        public static void Save<T>(T config) where T : class
        {
            try
            {
                if (!Directory.Exists(ConfigPath()))
                {
                    // CreateDirectory builds every missing folder on the path and does nothing if
                    // the folder already exists.
                    Directory.CreateDirectory(ConfigDir());
                }
                XmlUtil.Serialize<T>(ConfigPath(), config);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "SaveFileTrace");
            }
        }
    }
}
