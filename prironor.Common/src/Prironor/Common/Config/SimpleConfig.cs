/*
 * Saves and loads any class as XML through XmlUtil, with the file named after the type. Without an
 * account the file is Config/{TypeName}.xml; with one it is Config/User/{account}/{TypeName}.xml.
 * Failures are logged and not thrown.
 */
using Prironor.Common.Utilities;
using Prironor.Log;
using System;
using System.IO;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 配置文件 xxx.xml
    /// </summary>
    public class SimpleConfig
    {
        private string _accountID = string.Empty;

        public SimpleConfig(string accountID = "")
        {
            _accountID = accountID;
        }

        public string GetConfigPath<T>() where T : class
        {
            if (_accountID == string.Empty)
            {
                return string.Format("Config/{0}.xml", typeof(T).Name);
            }
            else
            {
                // For example, account "A" and type FooSettings give
                // Config/User/A/FooSettings.xml.
                return string.Format("Config/User/{0}/{1}.xml", _accountID, typeof(T).Name);
            }
        }

        public void Save<T>(T config) where T : class
        {
            try
            {
                XmlUtil.Serialize<T>(this.GetConfigPath<T>(), config);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, string.Format("Save {0} Failed", this.GetConfigPath<T>()));
            }

        }

        public T Load<T>() where T : class
        {
            T config = null;

            try
            {
                // Returns null both when the file is missing and when reading fails, so callers
                // must supply their own default.
                if (!File.Exists(this.GetConfigPath<T>()))
                {
                    return default(T);
                }
                config = XmlUtil.Deserialize<T>(this.GetConfigPath<T>());
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, string.Format("Load {0} Failed", this.GetConfigPath<T>()));
            }

            return config;
        }
    }
}
