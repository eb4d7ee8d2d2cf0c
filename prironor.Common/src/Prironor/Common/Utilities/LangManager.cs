/*
 * Switches the WPF UI language by adding and removing ResourceDictionary objects in the
 * application's merged dictionaries. AppLanguages lazily builds two menu entries, "中文" for zh_CN
 * and "English" for en_US. GetappLangDict maps each language to a dictionary whose source URI is
 * read from resources under zh-CNUri or en-USUri. IniAppLanguage merges one language's dictionary.
 * SetAppLanguage merges the new one, then removes the one for the language currently held in
 * SystemConfig. The map is built once and reused, so Contains and Remove compare against the same
 * instances.
 */
using Prironor.Common.Config;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prironor.Common.Utilities
{
    public class LangMenuData
    {
        public string UILangName { get; set; }
        public MtLanguage Language { get; set; }
        public LangMenuData()
        {}
    }
    public class LangManager
    {
        private static List<LangMenuData> _appLanguages;
        private static Dictionary<MtLanguage, ResourceDictionary> appLangDict;

        /// <summary>
        /// Called lazily by IniAppLanguage and SetAppLanguage. Languages other than zh_CN and en_US
        /// get no entry, so later lookups for them throw KeyNotFoundException, which those methods
        /// catch and log.
        /// </summary>
        private static void GetappLangDict()
        {
            appLangDict = new Dictionary<MtLanguage, ResourceDictionary>();
            foreach(var item in AppLanguages)
            {
                if(!appLangDict.ContainsKey(item.Language))
                {
                    switch(item.Language)
                    {
                        case MtLanguage.zh_CN:
                            Uri uriLocal = new Uri(ResourceUtility.LoadString("zh-CNUri"));
							appLangDict.Add(item.Language, new ResourceDictionary() { Source = uriLocal });
							break;
                        case MtLanguage.en_US:
							Uri uriEn = new Uri(ResourceUtility.LoadString("en-USUri"));
							appLangDict.Add(item.Language, new ResourceDictionary() { Source = uriEn });
							break;
                        default:
							break;                           
                    }
                }
            }
            
        }

        public static List<LangMenuData> AppLanguages
        {
            get
            {
                if (_appLanguages == null)
                {
                    _appLanguages = new List<LangMenuData>();
                    LangMenuData ld = new LangMenuData();
                    ld.UILangName = "中文";
                    ld.Language = MtLanguage.zh_CN;
                    // Adding through AppLanguages re-enters this getter, which now returns the
                    // list just assigned instead of building another.
                    AppLanguages.Add(ld);
                    ld = new LangMenuData();
                    ld.UILangName = "English";
                    ld.Language = MtLanguage.en_US;
                    AppLanguages.Add(ld);
                }
                return _appLanguages;
            }
        }

        public static bool IniAppLanguage(MtLanguage language)
        {
            if(appLangDict==null)
            {
                GetappLangDict();
            }
            try
            {
                // Returns false when this dictionary is already merged, so repeated calls add it
                // only once.
                if(Application.Current.Resources.MergedDictionaries.Contains(appLangDict[language]))
                {
                    return false;
                }
                Application.Current.Resources.MergedDictionaries.Add(appLangDict[language]);
                return true;
            }
            catch (Exception ex)
            {
                Mt.Log.NLogger.LogSysError(ex, "IniAppLanguage");
                return false;
            }
        }
        public static bool SetAppLanguage(MtLanguage newlanguage)
        {
            if(appLangDict == null)
            {
                GetappLangDict();
            }
            // The dictionary to remove is found from SystemConfig, so the config must still hold
            // the previously applied language when this runs.
            MtLanguage current = ConfigManager.GetInstance().SystemConfig.Language;
            if(newlanguage==current)
            {
                return false;
            }
            try
            {
                if(Application.Current.Resources.MergedDictionaries.Contains(appLangDict[newlanguage]))
                {
                    return false;
                }
                // The new dictionary is added before the old one is removed, so resources always
                // have a language dictionary merged. While both are present, the later-added one
                // wins for duplicate keys.
                Application.Current.Resources.MergedDictionaries.Add(appLangDict[newlanguage]);
                if(Application.Current.Resources.MergedDictionaries.Contains(appLangDict[current]))
                {
                    Application.Current.Resources.MergedDictionaries.Remove(appLangDict[current]);
                }
                return true;
            }
            catch (Exception ex)
            {
                Mt.Log.NLogger.LogSysError(ex, "SetAppLanguage");
                return false;
            }
        }
        public static bool IsChineseLang()
        {
            return ConfigManager.GetInstance().SystemConfig.Language == MtLanguage.zh_CN;
        }
        
        /// <summary>
        /// Scans every entry and keeps the last match; an unknown name gives zh_CN. For example,
        /// "English" gives en_US and "Deutsch" gives zh_CN.
        /// </summary>
        public static MtLanguage GetMtLanguage(string name)
        {
            var ret=MtLanguage.zh_CN;
            foreach(var item in AppLanguages)
            {
                if(item.UILangName==name)
                {
                    ret=item.Language;
                }
            }
            return ret;
        }
    }
}
