/*
 * Describes saved window layouts. Each LayoutConfig names a layout file, a thumbnail and its
 * plugins. CustomLayoutConfig holds the list of layouts, the name of the current one, and the
 * window position and size, and resolves CurrentLayout from that name without serializing it. The
 * extension methods resolve the current layout's plugins against the current menu tree and point
 * the plugin host at the layout folder for the current account.
 */
using HSUCF.Tools;
using HSUCF.WPF.Core;
using Prironor.Common.Extend;
using Prironor.DataModel.Combine;
using Prironor.DataModel.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Prironor.Common.Config
{
    public class LayoutConfig
    {
        /// <summary>
        /// 布局名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 英文名称
        /// </summary>
        public string EnName { get; set; }

        /// <summary>
        /// 布局文件的相对路径
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 布局显示的缩略图
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// 布局上包含的插件
        /// </summary>
        public List<MenuInfo> Plugins { get; set; }

        /// <summary>
        /// Starts with an empty plugin list so Clone and GetCurrentLayoutPlugins can iterate it.
        /// </summary>
        public LayoutConfig()
        {
            Plugins = new List<MenuInfo>();
        }
    }

    /// <summary>
    /// 自定义布局管理
    /// </summary>
    [Obsolete("升级到ProgramConfig，代码废弃，后续再删除")]
    public class CustomLayoutConfig : IVersion
    {

        public int Version { get; set; }

        /// <summary>
        /// 当前布局的名称
        /// </summary>
        public string CurrentName { get; set; }

        /// <summary>
        /// 程序窗口启动时默认的左上角位置
        /// 如果为-1,则表示按屏幕自动居中
        /// </summary>
        public int LocationTop { get; set; }

        /// <summary>
        /// 程序窗口启动时默认的左上角位置
        /// 如果为-1,则表示按屏幕自动居中
        /// </summary>
        public int LocationLeft { get; set; }

        /// <summary>
        /// 程序窗口启动时，默认的宽度
        /// 如果小于0,则表示按屏幕自动大小设置
        /// </summary>
        public int LayoutWidth { get; set; }
        /// <summary>
        /// 程序窗口启动时，默认的宽度
        /// 如果小于0,则表示按屏幕自动大小设置
        /// </summary>
        public int LayoutHeight { get; set; }

        /// <summary>
        /// Derived from CurrentName, so it is excluded from XML. It returns null when no layout has
        /// that name, and the first match when several do.
        /// </summary>
        [XmlIgnore]
        public LayoutConfig CurrentLayout
        {
            get
            {
                return Layouts.FirstOrDefault(x => x.Name == CurrentName);
            }
        }

        /// <summary>
        /// 所以布局集合
        /// 这些命名以后换个地方存储
        /// </summary>
        public List<LayoutConfig> Layouts { get; set; } = new List<LayoutConfig>();

        public CustomLayoutConfig()
        {
        }

        /// <summary>
        /// Deep-copies Version, CurrentName and every layout, including each plugin's ID and Name.
        /// The position and size fields are not copied and stay 0 in the copy.
        /// </summary>
        public object Clone()
        {
            CustomLayoutConfig newInfo = new CustomLayoutConfig();
            newInfo.Version = this.Version;
            newInfo.CurrentName = CurrentName;

            foreach (LayoutConfig item in Layouts)
            {
                LayoutConfig ta = new LayoutConfig();
                ta.FilePath = item.FilePath;
                ta.ImagePath = item.ImagePath;
                ta.Name = item.Name;
                ta.EnName = item.EnName;
                foreach (MenuInfo scop in item.Plugins)
                {
                    MenuInfo der = new MenuInfo();
                    der.ID = scop.ID;
                    der.Name = scop.Name;
                    ta.Plugins.Add(der);
                }
                newInfo.Layouts.Add(ta);
            }

            return newInfo;
        }
    }

    public static class CustomLayoutConfigEx
    {
        const string path = @"Config/Layouts/";

        /// <summary>
        /// Looks up each plugin by ID in the current menus and adds the result in layout order.
        /// CurrentLayout must not be null, or the loop throws NullReferenceException.
        /// </summary>
        public static List<MenuInfo> GetCurrentLayoutPlugins(this CustomLayoutConfig clc)
        {
            List<MenuInfo> list = new List<MenuInfo>();
            foreach (MenuInfo item in clc.CurrentLayout.Plugins)
            {
                MenuInfo inst = ConfigManager.GetInstance().MenuConfig.FindMenu(item.ID, ConfigManager.GetInstance().MenuConfig.GetCurrMenus());
                list.Add(inst);
            }
            return list;
        }

        const string destfile = @"Config/User/{0}/";

        /// <summary>
        /// Without an account, the folder is Config/Layouts/; with account "1001", it is
        /// Config/User/1001/.
        /// </summary>
        public static void InitLayoutPath(this CustomLayoutConfig clc)
        {
            var currPath = path;
            if (!string.IsNullOrWhiteSpace(ConfigManager.GetInstance().AccountID))
            {
                currPath = string.Format(destfile, ConfigManager.GetInstance().AccountID);
            }
            UcfContext.PluginOper.SetLayoutsDir(currPath);
        }
    }
}
