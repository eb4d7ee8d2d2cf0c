/*
 * Holds option-indicator parameters (risk-free rate, float bounds, dividend and three model
 * choices) together with a trading-day table. The parameters are stored as a flat list of Config
 * elements with Name and Value attributes in DataInterface.xml. OprOptionIndexConfig follows the
 * same interface as ConfigOperator but writes the XML by hand. Load picks the default or the
 * per-account file, copies the default in when a per-account file is missing, parses each known
 * Name, and then reads Config/TradingDate.xlsx into TradingTable. GetYTE counts the days between
 * two yyyyMMdd dates: from the trading table when the trading-day model is active, and as calendar
 * days otherwise.
 */
using HSUCF.Tools;
using Prironor.Common.Utilities;
using Mt.Log;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 期权组合对应配置
    /// </summary>
    public class OprOptionIndexConfig : IConfigOperator<OptionIndexConfig>
    {
        /// <summary>
        /// /程序文件默认路径
        /// </summary>
        private const string DefaultPath = "Config/DataInterface.xml";

        /// <summary>
        /// 账户文件保存路径
        /// </summary>
        private const string UserPath = "Config/User/{0}/DataInterface.xml";
        /// <summary>
        /// Created in the constructor. Load overwrites only the fields named in the file and never
        /// resets the object, so fields absent from the file keep their earlier values.
        /// </summary>
        private OptionIndexConfig _TObject;
        /// <summary>
        /// An empty or whitespace value makes both Load and Save use the shared default file.
        /// </summary>
        private string AccountID;

        public OptionIndexConfig TObject
        {
            get { return _TObject; }
            set { _TObject = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OprOptionIndexConfig(string account)
        {
            _TObject = new OptionIndexConfig();
            AccountID = account;
        }

        /// <summary>
        /// 强制更新
        /// </summary>
        /// <param name="src"></param>
        public void CheckForForceUpdate(OptionIndexConfig src)
        {
            // Only a strictly higher source Version triggers Update, and Update also saves.
            if (_TObject.Version < src.Version)
            {
                Update(src);
            }
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        public void Load()
        {
            string strPath = "";
            if (string.IsNullOrWhiteSpace(AccountID))
            {
                strPath = DefaultPath;
            }
            else
            {
                strPath = string.Format(UserPath, AccountID);
            }
            // On first load for an account, the default file is copied to the account path. This
            // step runs before the try block, so a copy exception reaches the caller instead of
            // being logged.
            if (!File.Exists(strPath) && !string.IsNullOrWhiteSpace(AccountID))   //不是管理员账号
            {
                File.Copy(DefaultPath, strPath, true);
            }

            try
            {
                HSXmlReader hsXmlReader = new HSXmlReader();
                hsXmlReader.Load(strPath);
                var xmlRootNode = hsXmlReader.GetXmlNode("Configs", 0);
                foreach (XmlNode xmlNode in xmlRootNode.ChildNodes)
                {

                    // Nodes without a Name attribute, and names not handled below, are skipped.
                    XmlAttribute nameAttribute = xmlNode.Attributes["Name"];
                    if (nameAttribute != null)
                    {
                        if (nameAttribute.Value == "Version")
                        {
                            // A known Name needs a Value attribute. Without one this throws, the
                            // rest of the nodes go unread, and the error is logged below.
                            string strVal = xmlNode.Attributes["Value"].Value;
                            int nVersion = 0;
                            // TryParse leaves 0 when parsing fails, so an unparsable Version reads
                            // as 0. Any source with a positive Version will then force an update.
                            int.TryParse(strVal, out nVersion);

                            _TObject.Version = nVersion;
                        }
                        else if (nameAttribute.Value == "dRiskFreeRate")
                        {
                            string strVal = xmlNode.Attributes["Value"].Value;
                            double dVal = 0;
                            // Parsed with the current culture, the same culture Save's plain
                            // ToString uses when writing the value.
                            double.TryParse(strVal, out dVal);

                            _TObject.RiskFreeRate = dVal;
                        }
                        else if (nameAttribute.Value == "dFloatTop")
                        {
                            string strVal = xmlNode.Attributes["Value"].Value;
                            double dVal = 0;
                            double.TryParse(strVal, out dVal);

                            _TObject.FloatTop = dVal;
                        }
                        else if (nameAttribute.Value == "dFloatFloor")
                        {
                            string strVal = xmlNode.Attributes["Value"].Value;
                            double dVal = 0;
                            double.TryParse(strVal, out dVal);

                            _TObject.FloatFloor = dVal;
                        }
                        else if (nameAttribute.Value == "dDividend")
                        {
                            string strVal = xmlNode.Attributes["Value"].Value;
                            double dVal = 0;
                            double.TryParse(strVal, out dVal);

                            _TObject.Dividend = dVal;
                        }
                        else if (nameAttribute.Value == "tModel")
                        {
                            string strVal = xmlNode.Attributes["Value"].Value;
                            int nVal = 0;
                            int.TryParse(strVal, out nVal);

                            // The integer is cast without a range check, so an unknown number
                            // becomes an enum value with no named member.
                            _TObject.TargetModel = (TargetModel)nVal;
                        }
                        else if (nameAttribute.Value == "vModel")
                        {
                            string strVal = xmlNode.Attributes["Value"].Value;
                            int nVal = 0;
                            int.TryParse(strVal, out nVal);

                            _TObject.VolatilityModel = (VolatilityModel)nVal;
                        }
                        else if (nameAttribute.Value == "dModel")
                        {
                            string strVal = xmlNode.Attributes["Value"].Value;
                            int nVal = 0;
                            int.TryParse(strVal, out nVal);

                            _TObject.RemainDayModel = (RemainDayModel)nVal;
                            // UseRemainDayModel is set from the stored model on every load. GetYTE
                            // reads UseRemainDayModel, not RemainDayModel.
                            _TObject.UseRemainDayModel = _TObject.RemainDayModel;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, string.Format("Error:Load OptionIndexConfig {0}", strPath));
            }
            // Runs even after a parse error, so TradingTable is reloaded whenever Load runs.
            LoadTradingDate();
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        public void Save()
        {
            try
            {
                // Same path rule as Load but with no copy step. With no account set, the default
                // file itself is written.
                string strPath = DefaultPath;
                if (!string.IsNullOrWhiteSpace(AccountID))
                {
                    strPath = string.Format(UserPath, AccountID);
                }

                // Builds a new document with a Configs root and one Config element per field, in
                // the same Name/Value form that Load parses.
                HSXmlWriter hsXmlWriter = new HSXmlWriter();
                hsXmlWriter.AddXmlRootNode("Configs");
                hsXmlWriter.MoveToNode("//Configs", 0);
                XmlNode xmlNode = hsXmlWriter.CurrentNode;

                XmlElement xmlEleFortune1 = hsXmlWriter.Document.CreateElement("Config");
                xmlEleFortune1.SetAttribute("Name", "Version");
                xmlEleFortune1.SetAttribute("Value", _TObject.Version.ToString());
                xmlNode.AppendChild(xmlEleFortune1);

                XmlElement xmlEleFortune2 = hsXmlWriter.Document.CreateElement("Config");
                xmlEleFortune2.SetAttribute("Name", "dRiskFreeRate");
                xmlEleFortune2.SetAttribute("Value", _TObject.RiskFreeRate.ToString());
                xmlNode.AppendChild(xmlEleFortune2);

                XmlElement xmlEleFortune3 = hsXmlWriter.Document.CreateElement("Config");
                xmlEleFortune3.SetAttribute("Name", "dFloatTop");
                xmlEleFortune3.SetAttribute("Value", _TObject.FloatTop.ToString());
                xmlNode.AppendChild(xmlEleFortune3);

                XmlElement xmlEleFortune4 = hsXmlWriter.Document.CreateElement("Config");
                xmlEleFortune4.SetAttribute("Name", "dFloatFloor");
                xmlEleFortune4.SetAttribute("Value", _TObject.FloatFloor.ToString());
                xmlNode.AppendChild(xmlEleFortune4);

                XmlElement xmlEleFortune5 = hsXmlWriter.Document.CreateElement("Config");
                xmlEleFortune5.SetAttribute("Name", "dDividend");
                xmlEleFortune5.SetAttribute("Value", _TObject.Dividend.ToString());
                xmlNode.AppendChild(xmlEleFortune5);

                // Enums are written as integers, so Load's integer cast reads them back to the
                // same members.
                XmlElement xmlEleFortune6 = hsXmlWriter.Document.CreateElement("Config");
                xmlEleFortune6.SetAttribute("Name", "tModel");
                xmlEleFortune6.SetAttribute("Value", ((int)_TObject.TargetModel).ToString());
                xmlNode.AppendChild(xmlEleFortune6);

                XmlElement xmlEleFortune7 = hsXmlWriter.Document.CreateElement("Config");
                xmlEleFortune7.SetAttribute("Name", "vModel");
                xmlEleFortune7.SetAttribute("Value", ((int)_TObject.VolatilityModel).ToString());
                xmlNode.AppendChild(xmlEleFortune7);

                XmlElement xmlEleFortune8 = hsXmlWriter.Document.CreateElement("Config");
                xmlEleFortune8.SetAttribute("Name", "dModel");
                // Only RemainDayModel is written. UseRemainDayModel is derived from it on load,
                // and TradingTable comes from the spreadsheet.
                xmlEleFortune8.SetAttribute("Value", ((int)_TObject.RemainDayModel).ToString());
                xmlNode.AppendChild(xmlEleFortune8);

                hsXmlWriter.Save(strPath);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "SaveFundConfig");
            }
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        public void Update(OptionIndexConfig src)
        {
            // OptionIndexConfig.Clone does not copy Version, so the next line sets it before Save
            // writes it out.
            _TObject = (OptionIndexConfig)src.Clone();
            _TObject.Version = src.Version;
            Save();
        }

        /// <summary>
        /// 加载交易日表
        /// </summary>
        public void LoadTradingDate()
        {
            // The second argument is an empty string. GetYTE filters the resulting table on its
            // init_date and trade_flag columns.
            _TObject.TradingTable = ExcelHelper.ReadExcel("Config/TradingDate.xlsx", "");
        }
    }

    /// <summary>
    /// 期权指标样式设置
    /// </summary>
    public class OptionIndexConfig : IVersion
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        /// 无风险利率
        /// </summary>
        public double RiskFreeRate { get; set; }
        /// <summary>
        /// 浮动上限
        /// </summary>
        public double FloatTop { get; set; }
        /// <summary>
        /// 浮动下限
        /// </summary>
        public double FloatFloor { get; set; }
        /// <summary>
        /// 分红点值
        /// </summary>
        public double Dividend { get; set; }
        /// <summary>
        /// 交易日历
        /// </summary>
        public DataTable TradingTable { get; set; }

        /// <summary>
        /// 标的价格计算模型
        /// </summary>
        public TargetModel TargetModel { get; set; }

        /// <summary>
        /// 波动率计算模型
        /// </summary>
        public VolatilityModel VolatilityModel { get; set; }

        /// <summary>
        /// 剩余年限计算模型
        /// </summary>
        public RemainDayModel RemainDayModel { get; set; }

        /// <summary>
        /// 实际使用模型
        /// </summary>
        public RemainDayModel UseRemainDayModel { get; set; }

        /// <summary>
        /// 实现克隆接口
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Version is not copied. DataTable.Copy duplicates both structure and rows, so changes
            // to the clone's calendar leave the source unchanged.
            return new OptionIndexConfig()
            {
                RiskFreeRate = RiskFreeRate,
                FloatTop = FloatTop,
                FloatFloor = FloatFloor,
                Dividend = Dividend,
                TargetModel = TargetModel,
                VolatilityModel = VolatilityModel,
                RemainDayModel = RemainDayModel,
                UseRemainDayModel = UseRemainDayModel,
                TradingTable = TradingTable.Copy(),
            };
        }

        /// <summary>
        /// Returns a day count between two yyyyMMdd integers: trading days under the TRADINGDAY
        /// model, calendar days otherwise or as a fallback.
        /// </summary>
        public int GetYTE(int beginDate, int endDate)
        {
            int tradingCount = 0;
            // Only the TRADINGDAY model consults the table. Every other model goes straight to
            // calendar days.
            if (UseRemainDayModel == RemainDayModel.TRADINGDAY)
            {
                try
                {
                    // Counts rows after beginDate up to and including endDate whose trade_flag is
                    // 1. For example, three flagged rows in that range give 3. Any error from the
                    // filter or the table is swallowed by the empty catch, and the count stays 0.
                    tradingCount = TradingTable.Select(string.Format("init_date > {0} and init_date <= {1} and trade_flag=1", beginDate, endDate)).Count();
                }
                catch
                {
                }
            }
            // A zero count falls back to calendar days. That count is zero under a non-trading
            // model, for an empty range, or after a swallowed error. The fallback is endDate minus
            // beginDate in whole days, so dates ten days apart give 10 and an end before the begin
            // gives a negative result.
            if (tradingCount == 0)
            {
                // ParseExact throws a FormatException if either integer is not a valid yyyyMMdd
                // date, and nothing here catches it.
                DateTime beginTime = DateTime.ParseExact(beginDate.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture); ;
                DateTime endTime = DateTime.ParseExact(endDate.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture); ;
                tradingCount = (int)(endTime - beginTime).Days;
            }
            return tradingCount;
        }
    }
}
