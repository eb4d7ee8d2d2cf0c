/*
 * Loads exchange definitions from Config/ExchangeConfig.xml into a dictionary held by a
 * process-wide singleton and keyed by exchange type. LoadConfig walks the Exchange elements under
 * Exchanges and reads their attributes into ExchangeInfo. It then reads their HqTypeInfo children,
 * each of which may carry TradingTimeInfo children, and their exchange-level TradingTimeInfo
 * children. ExchangeInfoDict stays empty until LoadConfig runs. LoadConfig never clears the
 * dictionary, so a repeated load overwrites entries that share a type and keeps the rest.
 */
using HSUCF.Tools;
using Prironor.Common.Extend;
using Mt.DataModel.Combine;
using Mt.Log;
using System.Collections.Generic;
using System.Xml;

namespace Prironor.Common.Config
{
    /// <summary>
    /// Singleton: the constructor is private, so the static _ExchangeConfig is the only instance
    /// this class creates.
    /// </summary>
    public class ExchangeConfig
    {
        /// <summary>
        /// XML文件名
        /// </summary>
        private static string _ConfileFile = "Config/ExchangeConfig.xml";
        
        /// <summary>
        /// 静态全局对象
        /// </summary>
        public static ExchangeConfig _ExchangeConfig = new ExchangeConfig();

        /// <summary>
        /// 获取交易所实例
        /// </summary>
        /// <returns></returns>
        public static ExchangeConfig GetInstance()
        {
            return _ExchangeConfig;
        }
               
        /// <summary>
        /// 字典：交易所类型——交易所对象
        /// </summary>
        public Dictionary<string, ExchangeInfo> ExchangeInfoDict = new Dictionary<string, ExchangeInfo>();

        /// <summary>
        /// 构造函数
        /// </summary>
        private ExchangeConfig()
        {

        }

        /// <summary>
        /// 设置装载交易所
        /// </summary>
        public void LoadConfig()
        {
            // Any exception from here on is caught below and logged. Entries added before the
            // failure remain in the dictionary.
            try
            {
                HSXmlReader hsXmlReader = new HSXmlReader();
                hsXmlReader.Load(_ConfileFile);

                var xmlNodeRoot = hsXmlReader.GetXmlNode("Exchanges", 0);

                // Reused for each exchange. A blank short name falls back to NameZhCn.
                string ShortNameZhCn = string.Empty;
                foreach (XmlNode xmlNode1 in xmlNodeRoot.ChildNodes)
                {
                    if (xmlNode1.Name.Equals("Exchange"))
                    {
                        ExchangeInfo exchange = new ExchangeInfo();
                        exchange.ExchangeType = XmlExtend.XmlValueToString(xmlNode1.Attributes["ExchangeType"]);
                        exchange.SortIndex = XmlExtend.XmlNodeToInt(xmlNode1.Attributes["SortIndex"]);
                        exchange.NameZhCn = XmlExtend.XmlValueToString(xmlNode1.Attributes["NameZhCn"]);
                        ShortNameZhCn = XmlExtend.XmlValueToString(xmlNode1.Attributes["ShortNameZhCn"]);
                        exchange.ShortNameZhCn = string.IsNullOrWhiteSpace(ShortNameZhCn) ? exchange.NameZhCn : ShortNameZhCn;
                        exchange.NameEng = XmlExtend.XmlValueToString(xmlNode1.Attributes["NameEng"]);
                        // The exchange is stored before its children are parsed. The child lists
                        // built below are attached to this same object, so the dictionary entry
                        // receives them.
                        ExchangeInfoDict[exchange.ExchangeType] = exchange;

                        if (xmlNode1.ChildNodes != null && xmlNode1.ChildNodes.Count > 0)
                        {
                            foreach (XmlNode xmlNode2 in xmlNode1.ChildNodes)
                            {
                                if (xmlNode2.Name.Equals("HqTypeInfo"))
                                {
                                    // A list is created here only if ExchangeInfo did not already
                                    // hold one.
                                    if (exchange.HqTypeList == null)
                                        exchange.HqTypeList = new List<HqTypeInfo>();
                                    HqTypeInfo hqType = new HqTypeInfo();
                                    hqType.HqType = XmlExtend.XmlValueToString(xmlNode2.Attributes["HqType"]);
                                    hqType.NameZhCn = XmlExtend.XmlValueToString(xmlNode2.Attributes["NameZhCn"]);
                                    hqType.NameEng = XmlExtend.XmlValueToString(xmlNode2.Attributes["NameEng"]);
                                    hqType.UnderlyingType = XmlExtend.XmlValueToString(xmlNode2.Attributes["UnderlyingType"]);
                                    if (xmlNode2.ChildNodes != null && xmlNode2.ChildNodes.Count > 0)
                                    {
                                        // Any HqTypeInfo with child nodes gets a new list, even
                                        // when none of those children is TradingTimeInfo. Such a
                                        // list can be empty rather than null.
                                        hqType.TradingTimes = new List<TradingTimeInfo>();
                                        foreach (XmlNode xmlNode22 in xmlNode2.ChildNodes)
                                        {
                                            if (xmlNode22.Name.Equals("TradingTimeInfo"))
                                            {
                                                TradingTimeInfo tradingTime = new TradingTimeInfo();
                                                tradingTime.OpenTime = XmlExtend.XmlNodeToInt(xmlNode22.Attributes["OpenTime"]);
                                                tradingTime.CloseTime = XmlExtend.XmlNodeToInt(xmlNode22.Attributes["CloseTime"]);
                                                hqType.TradingTimes.Add(tradingTime);
                                            }
                                        }
                                    }
                                    exchange.HqTypeList.Add(hqType);
                                }
                                else if (xmlNode2.Name.Equals("TradingTimeInfo"))
                                {
                                    // Exchange-level trading times, kept apart from the per-HqType
                                    // times read above.
                                    if (exchange.TradingTimes == null)
                                        exchange.TradingTimes = new List<TradingTimeInfo>();
                                    TradingTimeInfo tradingTime = new TradingTimeInfo();
                                    tradingTime.OpenTime = XmlExtend.XmlNodeToInt(xmlNode2.Attributes["OpenTime"]);
                                    tradingTime.CloseTime = XmlExtend.XmlNodeToInt(xmlNode2.Attributes["CloseTime"]);
                                    exchange.TradingTimes.Add(tradingTime);
                                }
                            }
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                NLogger.LogSysError(ex, "LoadExchangeConfig");
            }
        }
    }
}
