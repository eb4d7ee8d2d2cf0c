 /*
  * Keeps one process-wide TQuoteConfigInfo and reads or writes it as XML in a per-account folder;
  * callers take the instance from GetInstance, call LoadConfig with an account ID, then read
  * values through GetConfigInfo.
  */
 using Prironor.DataModel.Common;
namespace Prironor.Common.Config
{
    public class TQuoteConfig
    {
        private const string configPathFmt = "Config/User/{0}/tqconfig.xml";

        /// <summary>
        /// Starts with an empty info so GetConfigInfo has defaults before any load.
        /// </summary>
        internal static TQuoteConfig _TQuoteConfig = new TQuoteConfig() { configInfo = new Prironor.DataModel.Common.TQuoteConfigInfo() };

        private Prironor.DataModel.Common.TQuoteConfigInfo configInfo;

        internal Prironor.DataModel.Common.TQuoteConfigInfo GetConfigInfo()
        {
            return configInfo ?? (new Prironor.DataModel.Common.TQuoteConfigInfo());
        }

        internal static TQuoteConfig GetInstance()
        {
            return _TQuoteConfig;
        }

        internal void LoadConfig(string AccountID)
        {
            // An account ID of 1001 gives Config/User/1001/tqconfig.xml.
            string s = string.Format(configPathFmt, AccountID);
            this.configInfo = Extend.Util.XmlSerializerLoad<Prironor.DataModel.Common.TQuoteConfigInfo>(s);//反序列化config文件
            // A null result from the loader is replaced by a default info, so configInfo is not
            // left null.
            if (this.configInfo == null)
            {
                this.configInfo = new Prironor.DataModel.Common.TQuoteConfigInfo();
            }
        }

        internal void SaveConfig(string AccountID)
        {
            string s = string.Format(configPathFmt, AccountID);
            // Guarantees the serializer never receives null.
            if (this.configInfo == null)
            {
                this.configInfo = new Prironor.DataModel.Common.TQuoteConfigInfo();
            }
            Extend.Util.XmlSerializerSave<Prironor.DataModel.Common.TQuoteConfigInfo>(s, this.configInfo);
        }
    }
}
