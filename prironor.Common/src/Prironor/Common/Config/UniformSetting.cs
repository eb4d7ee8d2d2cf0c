/*
 * Loads the shared settings file, which may be stored encrypted or as plain XML, and exposes the
 * operate-info collection server address read from it.
 */
using System;
using System.Xml;
using Prironor.Common.Extend;
using Prironor.Log;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 公用设置
    /// </summary>
    public class UniformSetting
    {
        /// <summary>
        /// Created eagerly; OperateInfoCollectServerAddr stays null until LoadSetting runs and
        /// finds the node.
        /// </summary>
        private static UniformSetting _instance = new UniformSetting();
        string filePath = "Config/UniformSetting.xml";

        public static UniformSetting GetInstance()
        {
            return _instance;
        }
        /// <summary>
        /// 操作信息收集服务器地址
        /// </summary>
        public string OperateInfoCollectServerAddr { set; get; }

        internal void LoadSetting()
        {
            byte[] file = Util.ReadFromFile(filePath);
            HSUCF.Tools.HSXmlReader hsSetting = new HSUCF.Tools.HSXmlReader();
            try
            {
                if (file!=null)
                {
                    string xmlinner = Util.Decrypt(file,"utf8");
                    // If decryption yields nothing, the file is treated as plain XML and loaded
                    // from its path.
                    if (string.IsNullOrEmpty(xmlinner))
                    {
                        hsSetting.Load(filePath);
                    }
                    else
                    {
                        hsSetting.LoadXml(xmlinner);
                    }
                }
                else
                {
                    hsSetting.Load(filePath);
                }

                XmlNode node;
                // Only the first Server node is read; if it is missing, the address keeps its
                // previous value.
                node = node = hsSetting.GetXmlNode("UniformSetting/OperateInfo/Server",0);
                if (node != null)
                {
                    OperateInfoCollectServerAddr = XmlExtend.XmlValueToString(node.Attributes["Addr"]);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, leaving the address as it was.
                NLogger.LogSysError(ex, "Load UniformSetting");
            }

        }

    }
}
