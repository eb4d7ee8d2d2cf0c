/*
 * Central singleton through which the program reaches its settings. Global settings come from each
 * type's own singleton and are loaded by LoadSysConfig. Per-account settings are wrapped in
 * IConfigOperator objects stored in ConfigMap under the type name plus the account ID, and the
 * bare type name holds the entry loaded for an empty account ID. LoadUserConfig records the
 * account and fills ConfigMap; after that, the typed properties read and replace objects through
 * GetObject and SetObject. Save persists one type and raises ConfigChangeNofity, and
 * SaveBeforeQuit writes the settings kept across sessions.
 */
using HSUCF.Tools;
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using Prironor.Common.Extend;
using Prironor.Common.Utilities;
using Prironor.DataModel.Combine;
using Prironor.DataModel.Common;
using Prironor.Log;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace Prironor.Common.Config
{
    public class ConfigManager
    {
        /// <summary>
        /// 全局数据已经加载
        /// </summary>
        public static bool ConfigHasLoaded = false;

        /// <summary>
        /// Set by LoadUserConfig. It forms the second half of every ConfigMap key and the folder
        /// name under Config/User, and an empty string selects the default entries.
        /// </summary>
        public string AccountID = "";


        /// <summary>
        /// Keys are a type name followed by the account ID. Example: BizConfig for account "1001"
        /// is stored under "BizConfig1001", and under "BizConfig" when loaded with an empty ID.
        /// Within this class, only a load with an empty ID creates the bare-name entry that
        /// per-account loads pass to CheckForForceUpdate.
        /// </summary>
        public Dictionary<string, object> ConfigMap = new Dictionary<string, object>();

        #region 全局配置


        /// <summary>
        /// These global settings bypass ConfigMap and return each type's own singleton, so they do
        /// not change with AccountID.
        /// </summary>
        public AccountConfig AccountConfig
        {
            get { return AccountConfig.GetInstance(); }
        }

        public MenuConfig MenuConfig
        {
            get { return MenuConfig.GetInstance(); }
        }

        public ExchangeConfig ExchangeConfig
        {
            get { return ExchangeConfig.GetInstance(); }
        }

        public MailConfig MailConfig
        {
            get { return MailConfig.GetInstance(); }
        }

        public UniformSetting UniformSetting
        {
            get { return UniformSetting.GetInstance(); }
        }

        public ServerXmlConfig ServerXmlConfig
        {
            get { return ServerXmlConfig.GetInstance(); }
        }

        public SystemConfig SystemConfig
        {
            get { return SystemConfig.SystemSettings; }
        }

        public CombCodeAccountConfig CombCodefig
        {
            get { return CombCodeAccountConfig.GetInstance(); }
        }

        public ShortcutKeyTradeSetting ShortcutKeyTradeSetting
        {
            get { return ShortcutKeyTradeSetting.ShortcutKeySetting; }
        }


        /// <summary>
        /// The getter of this and the following per-account properties goes through GetObject,
        /// which may return an unstored new instance when nothing is loaded. The setter goes
        /// through SetObject, which needs the current account's entry to be loaded and does not
        /// save.
        /// </summary>
        public TradeSoundConfig TradeSoundConfig
        {
            get { return GetObject<TradeSoundConfig>(); }
            set { SetObject(value); }
        }

        public BizConfig BizConfig
        {
            get { return GetObject<BizConfig>(); }
            set { SetObject(value); }
        }

        public FeedBackTipConfig FeedBackConfig
        {
            get { return GetObject<FeedBackTipConfig>(); }
            set { SetObject(value); }
        }

        public RiskWarnningConfig RiskWarnningCfg
        {
            get { return GetObject<RiskWarnningConfig>(); }
            set { SetObject(value); }
        }

        public TrackConfig TrackConfig
        {
            get { return GetObject<TrackConfig>(); }
            set { SetObject(value); }
        }

        public CustomLayoutConfig CustomLayout
        {
            get { return GetObject<CustomLayoutConfig>(); }
        }

        public ProgramConfig ProgramConfig
        {
            get { return GetObject<ProgramConfig>(); }
        }

        public FundConfig FundConfig
        {
            get { return GetObject<FundConfig>(); }
        }

        /// <summary>
        /// 客户端配置
        /// </summary>
        public ClientConfig ClientConfig
        {
            get { return GetObject<ClientConfig>(); }
            set { SetObject(value); }
        }

        /// <summary>
        /// 策略设置配置
        /// </summary>
        public StrategyConfig StrategyConfig
        {
            get { return GetObject<StrategyConfig>(); }
            set { SetObject(value); }
        }
        /// <summary>
        /// DataGrid设置配置
        /// </summary>
        public SettingDataGridConfig SettingDataGridConfig
        {
            get { return GetObject<SettingDataGridConfig>(); }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        public HotKeyConfig HotKeyConfig
        {
            get { return GetObject<HotKeyConfig>(); }
        }

        public SelfHqConfig SelfHqConfig
        {
            get { return GetObject<SelfHqConfig>(); }
        }

        public EntrustAmountConfig EntrustAmountConfig
        {
            get { return GetObject<EntrustAmountConfig>(); }
            set { SetObject(value); }
        }

        public HoldShortcutsConfig HoldShortcutsConfig
        {
            get { return GetObject<HoldShortcutsConfig>(); }
            set { SetObject(value); }
        }

        public ActionOrderWarningConfig ActionOrderWarningConfig
        {
            get { return GetObject<ActionOrderWarningConfig>(); }
            set { SetObject(value); }
        }

        public WithdrawLimitConfig WithdrawLimitConfig
        {
            get { return GetObject<WithdrawLimitConfig>(); }
            set { SetObject(value); }
        }

        public WithdrawTimerConfig WithdrawTimerConfig
        {
            get { return GetObject<WithdrawTimerConfig>(); }
            set { SetObject(value); }
        }

        public TradingTimeConfig TradingTimeConfig
        {
            get { return GetObject<TradingTimeConfig>(); }
            set { SetObject(value); }
        }

        /// <summary>
        /// Delegates to the TQuoteConfig singleton, which LoadUserConfig loads with the account ID.
        /// </summary>
        public TQuoteConfigInfo TQuoteConfigInfo
        {
            get
            {
                return TQuoteConfig.GetInstance().GetConfigInfo();
            }
        }

        public OptionIndexConfig OptionIndexConfig
        {
            get
            {
                return GetObject<OptionIndexConfig>();
            }
        }

        #endregion

        #region 单例相关
        /// <summary>
        /// 单例模式
        /// </summary>
        private static ConfigManager _instance = new ConfigManager();

        /// <summary>
        /// 单例静态方法
        /// </summary>
        public static ConfigManager GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private ConfigManager()
        {
            // Relative path, resolved against the process's current directory. It makes sure the
            // parent of every per-account folder exists before any load or save.
            if (!Directory.Exists("Config/User"))
                Directory.CreateDirectory("Config/User");
        }
        #endregion

        /// <summary>
        /// 加载系统配置
        /// </summary>
        public void LoadSysConfig()
        {
            ExchangeConfig.GetInstance().LoadConfig();
            AccountConfig.GetInstance().LoadConfig();
            MailConfig.GetInstance().LoadMail();
            UniformSetting.GetInstance().LoadSetting();
            ServerXmlConfig.GetInstance().LoadServerConfig();
            MenuConfig.GetInstance().LoadMenus("MenuConfig");
            // SystemSettings supplies the Language read by GetCurrentAllField, which
            // LoadUserConfig uses when moving the entrust amount.
            Prironor.Common.Config.SystemConfig.SystemSettings.LoadSystemSetting();
            ShortcutKeyTradeSetting.LoadSetting();
        }

        #region 处理品种菜单的“全部”exchangeType
        ConcurrentDictionary<MtLanguage, string> _allFieldDic = null;
        public ConcurrentDictionary<MtLanguage, string> AllFieldDic
        {
            get
            {
                // Built on first access with the word for "all" in the two languages this
                // dictionary covers.
                if (_allFieldDic == null)
                {
                    _allFieldDic = new ConcurrentDictionary<MtLanguage, string>();
                    _allFieldDic.TryAdd(MtLanguage.zh_CN, "全部");
                    _allFieldDic.TryAdd(MtLanguage.en_US, "All");
                }
                return _allFieldDic;
            }
        }
        /// <summary>
        /// 中文“全部”或英文“All"存在
        /// </summary>
        public bool IsAllExsits(string str)
        {
            // Matches the word of either language, so "All" is recognised even when the current
            // language is Chinese.
            return AllFieldDic.Values.Contains(str);
        }

        /// <summary>
        /// 得到当前语言下的全部字段
        /// </summary>
        /// <returns></returns>
        public string GetCurrentAllField()
        {
            // The indexer throws KeyNotFoundException when Language is neither zh_CN nor en_US.
            return AllFieldDic[SystemConfig.Language];
        }
        #endregion

        /// <summary>
        /// 加载用户配置
        /// </summary>
        public void LoadUserConfig(string accountID = "")
        {
            // The field is set first because Load<T> builds its operator from the field, not from
            // its argument, and GetObject reads the field as well.
            AccountID = accountID;
            if (!string.IsNullOrWhiteSpace(AccountID))
            {
                // Example: account "1001" gets the folder Config/User/1001.
                var path = "Config/User/" + AccountID;
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            LoadOptionIndexConfig(AccountID);
            Load<BizConfig>(AccountID);
            Load<FeedBackTipConfig>(AccountID);
            Load<ClientConfig>(AccountID);
            Load<StrategyConfig>(AccountID);
            Load<TradeSoundConfig>(AccountID);
            LoadFundConfig(AccountID);
            LoadProgramConfig(AccountID);
            LoadDatagridConfig(AccountID);
            LoadHotKeyConfig(AccountID);
            LoadSelfHqConfig(AccountID);
            Load<EntrustAmountConfig>(AccountID);
            Load<HoldShortcutsConfig>(AccountID);
            Load<RiskWarnningConfig>(AccountID);
            Load<TrackConfig>(AccountID);
            // Moves a single BizConfig.EntrustAmount into the per-exchange list as one entry
            // covering all exchanges, then zeroes it so the move happens only once. Both configs
            // must already be loaded. Example: EntrustAmount 5 with an empty list gives one entry
            // with the current language's "all" word and amount 5, and BizConfig.EntrustAmount
            // becomes 0. Nothing is saved here; the zero persists when BizConfig is saved, as
            // SaveBeforeQuit does.
            if (BizConfig.EntrustAmount > 0 && EntrustAmountConfig.EntrustAmountConfigInfos.Count < 1)
            {
                EntrustAmountConfig.EntrustAmountConfigInfos.Add(new EntrustAmountInfo { ExchangeType = GetCurrentAllField(), ExchangeName = ResourceUtility.LoadString("strAll"), EntrustAmount = ConfigManager.GetInstance().BizConfig.EntrustAmount });
                BizConfig.EntrustAmount = 0;
            }
            var obj = Load<ActionOrderWarningConfig>(AccountID);
            // Fills in default data when the loaded object reports that it needs it;
            // WithdrawLimitConfig below gets the same treatment.
            if (obj != null && obj.NeedDefaultData()) obj.RestoreDefault();
            var obJ=	Load<WithdrawLimitConfig>(AccountID);
            if (obJ != null && obJ.NeedDefaultData()) obJ.RestoreDefault();
            Load<WithdrawTimerConfig>(AccountID);
            // Combination settings keep their own storage and file format outside ConfigMap.
            CombCodeAccountConfig.GetInstance().LoadCombCodeAccountConfig(AccountID);
            Load<TradingTimeConfig>(AccountID);
            TQuoteConfig.GetInstance().LoadConfig(AccountID);
            // Runs only for a non-blank account, and only after LoadProgramConfig, since
            // SetLayoutDir looks up the ProgramConfig operator for the current account.
            if (!string.IsNullOrWhiteSpace(accountID))
            {
                //加载用户配置完成时，修改Layout文件存储位置
                SetLayoutDir();
            }
        }

        /// <summary>
        /// 保存账户组合设置
        /// </summary>
        /// <param name="info"></param>
        public void SetcomCodeinfo(CombCodeAccountConfigInfo info)
        {
            CombCodeAccountConfig.GetInstance().setinfo(info);
        }

        /// <summary>
        /// 保存账户组合设置
        /// </summary>
        public void SaveComAccountCod()
        {
            CombCodeAccountConfig.GetInstance().SaveCombCodeAccount();
        }

        /// <summary>
        /// 读取账户组合设置
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public List<CombCodeAccountConfigInfo> GetComAccountCod(string s)
        {
            // Returns null for null, the live stored list for a known code, or an unstored empty
            // list.
            return CombCodeAccountConfig.GetInstance().GetCombCodeAccountParm(s);
        }

        public void SaveByTemple()
        {
            // Each Save looks its operator up through the indexer, so every type listed here must
            // have been loaded for the current account.
            Save<BizConfig>(AccountID);
            Save<FeedBackTipConfig>(AccountID);
            Save<ClientConfig>(AccountID);
            Save<TradeSoundConfig>(AccountID);
            Save<FundConfig>(AccountID);
            Save<CustomLayoutConfig>(AccountID);
            Save<StrategyConfig>(AccountID);
        }

        internal IConfigOperator<T> GetConfigOperator<T>() where T : IVersion, new()
        {
            return GetConfigOperator<T>(AccountID);
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException if the type was never loaded for this account. A
        /// stored operator of another type gives null.
        /// </summary>
        internal IConfigOperator<T> GetConfigOperator<T>(string accountID) where T : IVersion, new()
        {
            var key = typeof(T).Name + accountID;
            return ConfigMap[key] as IConfigOperator<T>;
        }

        /// <summary>
        /// Looks first for the current account's entry, then for the default entry, and otherwise
        /// returns a new T that is not stored, so changes to it are lost. Example: with AccountID
        /// "1001", BizConfig is read from "BizConfig1001", else from "BizConfig". With an empty
        /// AccountID both keys are the same.
        /// </summary>
        internal T GetObject<T>() where T : IVersion, new()
        {
            var key = typeof(T).Name;
            var key1 = typeof(T).Name + AccountID;

            if (ConfigMap.ContainsKey(key1))
            {
                return (ConfigMap[key1] as IConfigOperator<T>).TObject;
            }
            if (ConfigMap.ContainsKey(key))
            {
                return (ConfigMap[key] as IConfigOperator<T>).TObject;
            }
            return new T();
        }

        /// <summary>
        /// Replaces the object held by the current account's operator without saving. It throws
        /// KeyNotFoundException if that entry was never loaded.
        /// </summary>
        internal void SetObject<T>(T val) where T : IVersion, new()
        {
            var key = typeof(T).Name + AccountID;
            var opr = ConfigMap[key] as IConfigOperator<T>;
            if (opr != null)
            {
                opr.TObject = val;
            }
        }

        /// <summary>
        /// 提供对外的配置保存操作
        /// </summary>
        /// <typeparam name="T">配置类型</typeparam>
        public void Save<T>() where T : IVersion, new()
        {
            Save<T>(AccountID);
        }



        /// <summary>
        /// 恢复默认
        /// </summary>
        public T ResetDefault<T>() where T : IVersion, new()
        {
            // Copies the default entry into the current account's operator through Update, saves
            // it and returns the result. Both entries must exist, or the indexer throws. If either
            // is not an IConfigOperator<T>, a new T is returned and nothing changes. With an empty
            // AccountID both keys name the same operator.
            var key = typeof(T).Name;
            var key1 = typeof(T).Name + AccountID;
            var oprdef = ConfigMap[key] as IConfigOperator<T>;
            var cur = ConfigMap[key1] as IConfigOperator<T>;
            if (oprdef == null || cur == null)
                return new T();
            cur.Update(oprdef.TObject);
            Save<T>();
            return cur.TObject;
        }

        public T GetDefault<T>() where T : IVersion, new()
        {
            var key = typeof(T).Name;
            // Reads the bare type name entry, which must have been loaded or the indexer throws.
            var def = ConfigMap[key] as IConfigOperator<T>;
            if (def == null)
                return new T();
            return def.TObject;
        }

        /// <summary>
        /// 提供对外的配置保存操作
        /// </summary>
        /// <typeparam name="T">配置类型</typeparam>
        public void Save<T>(string account) where T : IVersion, new()
        {
            // After the operator saves, ConfigChangeNofity is raised with the saved object. A key
            // that was never loaded throws KeyNotFoundException.
            var key = typeof(T).Name + account;
            var opr = ConfigMap[key] as IConfigOperator<T>;
            if (opr != null)
            {
                opr.Save();
                SetConfigChange(opr.TObject);
            }            
        }

        /// <summary>
        /// 提供对外的配置加载操作
        /// </summary>
        /// <typeparam name="T">配置类型</typeparam>
        public T Load<T>(string accountID = "") where T : IVersion, new()
        {
            // Always creates and loads a fresh operator, replacing any earlier one under the key.
            // The operator is built with the AccountID field while the key uses the argument, so
            // callers set the field first, as LoadUserConfig does. For a non-empty account,
            // CheckForForceUpdate receives the default object when one is stored.
            var key = typeof(T).Name + accountID;
            IConfigOperator<T> opr = null;
            opr = new ConfigOperator<T>(AccountID);
            opr.Load();
            ConfigMap[key] = opr;
            if (!string.IsNullOrWhiteSpace(AccountID))
            {
                var def = typeof(T).Name;
                var oper_def = ConfigMap[def] as IConfigOperator<T>;
                if (oper_def != null)
                {
                    opr.CheckForForceUpdate(oper_def.TObject);
                }
            }
            return opr.TObject;
        }

        /// <summary>
        /// 保存系统缓存
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName"></param>
        /// <param name="t"></param>
        public void SaveUserConfig<T>(string fileName, T t)
        {
            // Example: AccountID "1001" and fileName "a.xml" give Config/User/1001/a.xml;
            // LoadUserConfig<T> below reads from the same place.
            var destFile = string.Format("Config/User/{0}/{1}", AccountID, fileName);
            Util.XmlSerializerSave(destFile, t);
        }

        /// <summary>
        /// 加载系统缓存
        /// </summary>
        public T LoadUserConfig<T>(string fileName)
        {
            var destFile = string.Format("Config/User/{0}/{1}", AccountID, fileName);
            return Util.XmlSerializerLoad<T>(destFile);
        }

        #region 各种单个Config的模式下初始化
        /// <summary>
        /// 模式下加载期权指标配置
        /// </summary>
        /// <param name="accountID"></param>
        public void LoadOptionIndexConfig(string accountID)
        {
            // Same steps as Load<T>, but with a dedicated operator type and the argument used for
            // both the operator and the key. The other Load…Config methods in this region follow
            // the same pattern.
            var type = typeof(OptionIndexConfig);
            var key = type.Name + accountID;
            var opr = new OprOptionIndexConfig(accountID);
            opr.Load();
            ConfigMap[key] = opr;
            if (!string.IsNullOrWhiteSpace(accountID))
            {
                var def = type.Name;
                var oper_def = ConfigMap[def] as IConfigOperator<OptionIndexConfig>;
                if (oper_def != null)
                {
                    opr.CheckForForceUpdate(oper_def.TObject);
                }
            }
        }

        /// <summary>
        /// 在账户模式下加载资金配置
        /// </summary>
        /// <param name="accountID"></param>
        public void LoadFundConfig(string accountID)
        {
            var type = typeof(FundConfig);
            var key = type.Name + accountID;
            var opr = new OprFundConfig(accountID);
            opr.Load();
            ConfigMap[key] = opr;
            if (!string.IsNullOrWhiteSpace(accountID))
            {
                var def = type.Name;
                var oper_def = ConfigMap[def] as IConfigOperator<FundConfig>;
                if (oper_def != null)
                {
                    opr.CheckForForceUpdate(oper_def.TObject);
                }
            }
        }

        /// <summary>
        /// 根据账户模式下加载菜单
        /// </summary>
        /// <param name="accountID"></param>
        public void LoadProgramConfig(string accountID)
        {
            var type = typeof(ProgramConfig);
            var key = type.Name + accountID;
            var opr = new OprProgramConfig(accountID);
            opr.Load();
            ConfigMap[key] = opr;
            if (!string.IsNullOrWhiteSpace(accountID))
            {
                var def = type.Name;
                var oper_def = ConfigMap[def] as IConfigOperator<ProgramConfig>;
                if (oper_def != null)
                {
                    opr.CheckForForceUpdate(oper_def.TObject);
                }
            }

            // Menus are built from the ProgramConfig just loaded. GetObject reads the AccountID
            // field, so that field must already equal accountID for the new entry to be used.
            MenuConfig.GetInstance().InitMenus(GetObject<ProgramConfig>());
        }

        public void LoadCustomConfig(string accountID)
        {
            var type = typeof(CustomLayoutConfig);
            var key = type.Name + accountID;
            var opr = new OprCustomLayout(accountID);
            opr.Load();
            ConfigMap[key] = opr;
            if (!string.IsNullOrWhiteSpace(accountID))
            {
                var def = type.Name;
                var oper_def = ConfigMap[def] as IConfigOperator<CustomLayoutConfig>;
                if (oper_def != null)
                {
                    opr.CheckForForceUpdate(oper_def.TObject);
                }
            }
        }

        public void LoadDatagridConfig(string accountID)
        {
            var type = typeof(SettingDataGridConfig);
            var key = type.Name + accountID;
            var opr = new OprSettingDataGridConfig(accountID);
            opr.Load();
            ConfigMap[key] = opr;
            if (!string.IsNullOrWhiteSpace(accountID))
            {
                var def = type.Name;
                var oper_def = ConfigMap[def] as IConfigOperator<SettingDataGridConfig>;
                if (oper_def != null)
                {
                    opr.CheckForForceUpdate(oper_def.TObject);
                }
            }
        }

        public void LoadHotKeyConfig(string accountID)
        {
            var type = typeof(HotKeyConfig);
            var key = type.Name + accountID;
            var opr = new OprHotKeyConfig(accountID);
            opr.Load();
            ConfigMap[key] = opr;
            if (!string.IsNullOrWhiteSpace(accountID))
            {
                var def = type.Name;
                var oper_def = ConfigMap[def] as IConfigOperator<HotKeyConfig>;
                if (oper_def != null)
                {
                    opr.CheckForForceUpdate(oper_def.TObject);
                }
            }
        }

        public void LoadSelfHqConfig(string accountID)
        {
            var type = typeof(SelfHqConfig);
            var key = type.Name + accountID;
            var opr = new OprSelfHqConfig(accountID);
            opr.Load();
            ConfigMap[key] = opr;
            if (!string.IsNullOrWhiteSpace(accountID))
            {
                var def = type.Name;
                var oper_def = ConfigMap[def] as IConfigOperator<SelfHqConfig>;
                if (oper_def != null)
                {
                    opr.CheckForForceUpdate(oper_def.TObject);
                }
            }
        }
        #endregion

        public void SaveTQuoteConfig()
        {
            TQuoteConfig.GetInstance().SaveConfig(AccountID);
        }


        public void SetLayoutDir()
        {
            // Throws if ProgramConfig was never loaded for the current account, and does nothing
            // when the stored operator is not an OprProgramConfig.
            var opr = GetConfigOperator<ProgramConfig>() as OprProgramConfig;
            if (opr != null)
            {
                opr.SetLayoutDir();
            }
        }

        /// <summary>
        /// 配置设计改动通知
        /// </summary>
        public event Action<object> ConfigChangeNofity;
        /// <summary>
        /// Called by Save&lt;T&gt;, so handlers receive each config object right after it is
        /// written.
        /// </summary>
        internal void SetConfigChange(object cc)
        {
            if (ConfigChangeNofity != null)
                ConfigChangeNofity(cc);
        }

        public event Action<MtTheme> MtThemeChangeNofity;
        internal void SetMtThemeChange(MtTheme cc)
        {
            if (MtThemeChangeNofity != null)
                MtThemeChangeNofity(cc);
        }

        /// <summary>
        /// 结束时，保存需要保存的数据
        /// </summary>
        public void SaveBeforeQuit()
        {
            // Writes the combination settings first, then the listed per-account types and global
            // settings. Each Save<T> here needs its type loaded for the current account.
            ConfigManager.GetInstance().SaveComAccountCod();
            ConfigManager.GetInstance().Save<ProgramConfig>();
            ConfigManager.GetInstance().Save<HotKeyConfig>();
            ConfigManager.GetInstance().SystemConfig.SaveSystemSetting();
            ConfigManager.GetInstance().ShortcutKeyTradeSetting.SaveSetting();
            ConfigManager.GetInstance().Save<SettingDataGridConfig>();
            ConfigManager.GetInstance().SaveTQuoteConfig();
            ConfigManager.GetInstance().Save<BizConfig>();
            ConfigManager.GetInstance().Save<FundConfig>();
        }

        #region 临时测试代码
        public void Test()
        {
            TestNCustomLayout();
        }

        /// <summary>
        /// Appends two sample layouts to the current CustomLayoutConfig and saves it, so each call
        /// adds further entries with the same names.
        /// </summary>
        private void TestNCustomLayout()
        {
            //跟本地配置存储相关
            var config = GetObject<CustomLayoutConfig>();
            //当前布局指向的名称
            config.CurrentName = "基础交易";

            LayoutConfig info1 = new LayoutConfig();
            info1.Name = "基础交易";
            info1.FilePath = "DefaultBasicTrade";
            info1.ImagePath = "BaseTradeImage";
            info1.Plugins.Add(new MenuInfo { ID = 600, Name = "下单" });
            config.Layouts.Add(info1);

            LayoutConfig info2 = new LayoutConfig();
            info2.Name = "快期风格";
            info2.FilePath = "DefaultQuickTrade";
            info2.ImagePath = "Q7StyleImage";
            config.Layouts.Add(info2);

            Save<CustomLayoutConfig>();
        }
        #endregion
    }
}
