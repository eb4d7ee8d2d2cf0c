/*
 * Holds the user-defined trade shortcut keys as one shared instance, reached through the static
 * ShortcutKeySetting property. LoadSetting fills the list from Config\ShortcutKeyTradeConfig.xml
 * and SaveSetting writes it back, and both log failures instead of throwing. GetShortcutKeyList
 * and SetShortcutKeyList hand out and take in lists of newly constructed items, so callers never
 * hold the stored list itself.
 */
using System;
using System.Collections.Generic;
using Prironor.Common.Extend;
using Prironor.Log;
using System.IO;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 自定义快捷键设置类
    /// </summary>
    public class ShortcutKeyTradeSetting
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        ///  自定义快捷键设置存储文件路径
        /// </summary>
        private const string ShortcutKeyCfgFile = @"Config\ShortcutKeyTradeConfig.xml";

        /// <summary>
        /// 单件
        /// </summary>
        public static ShortcutKeyTradeSetting ShortcutKeySetting { get { return _shortcutKeySetting; } }

        /// <summary>
        /// Protected, so outside code cannot create instances; the static field at the end of the
        /// class holds the one shared instance.
        /// </summary>
        protected ShortcutKeyTradeSetting()
        {
            Version = 1;
            this.ShortcutKeyList = new List<ShortcutKeyTradeItem>();            
        }

        /// <summary>
        /// 自定义快捷键列表 
        /// </summary>
        public List<ShortcutKeyTradeItem> ShortcutKeyList { get; set; }

        /// <summary>
        /// 加载设置
        /// </summary>
        public void LoadSetting()
        {
            // Without the file the current list is kept, which is empty with Version 1 right after
            // construction.
            if (!File.Exists(ShortcutKeyCfgFile)) return;
            try
            {
                List<ShortcutKeyTradeItem> allItem = ShortcutKeyCfgFile.XmlSerializerLoad<List<ShortcutKeyTradeItem>>();
                // A null result keeps the existing list rather than clearing it.
                if (allItem != null) this.ShortcutKeyList = allItem;
            }
            catch (Exception e)
            {
                NLogger.LogSysInfo("ShortcutKeyTradeSetting: " + e.Message, "");
            }
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public void SaveSetting()
        {
            try
            {
                ShortcutKeyCfgFile.XmlSerializerSave(this.ShortcutKeyList);
            }
            catch (Exception e)
            {
                NLogger.LogSysInfo("ShortcutKeyTradeSetting: " + e.Message, "");
            }
        }

        /// <summary>
        /// 获取快捷键列表
        /// </summary>
        /// <returns></returns>
        public List<ShortcutKeyTradeItem> GetShortcutKeyList()
        {
            List<ShortcutKeyTradeItem> shortKeyList = new List<ShortcutKeyTradeItem>();
            foreach (ShortcutKeyTradeItem shortKeyItem in this.ShortcutKeyList)
            {
                // Each item is built through the constructor that takes an existing item, into a
                // new list the caller may change freely.
                shortKeyList.Add(new ShortcutKeyTradeItem(shortKeyItem));
            }
            return shortKeyList;
        }

        /// <summary>
        /// 设置快捷键列表
        /// </summary>
        /// <param name="shortKeyList"></param>
        public void SetShortcutKeyList(List<ShortcutKeyTradeItem> shortKeyList)
        {
            // Passing null clears the stored shortcuts to an empty list.
            if (shortKeyList == null)
            {
                this.ShortcutKeyList = new List<ShortcutKeyTradeItem>();
                return;
            }

            List<ShortcutKeyTradeItem> newList = new List<ShortcutKeyTradeItem>();
            foreach (ShortcutKeyTradeItem shortKeyItem in shortKeyList)
            {
                newList.Add(new ShortcutKeyTradeItem(shortKeyItem));
            }
            this.ShortcutKeyList = newList;
        }
        /// <summary>
        /// Static field initializer, so the instance exists as soon as the type is first used.
        /// </summary>
        private static ShortcutKeyTradeSetting _shortcutKeySetting = new ShortcutKeyTradeSetting();
    }

}
