/*
 * Keeps one shared set of menu trees read from XML files under Config, with each file's top-level
 * items stored in MenusDict under the file name. InitMenus walks every program and layout of a
 * ProgramConfig and loads each menu file it names that is not loaded yet. LoadMenus turns each
 * child of the Plugins node into a MenuInfo tree through the recursive GetMenuFromXmlNode, which
 * attaches MenuCommand so a click publishes an OpenPlugined event. SetCurrentMenu records which
 * file is current, and GetCurrMenus returns its trees, falling back to the default MenuConfig
 * list. The two FindMenu overloads search those trees by ID or by Name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Xml;
using HSUCF.Tools;
using HSUCF.WPF.Core;
using Prironor.Common.Extend;
using Prironor.DataModel.Combine;
using Prironor.Log;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 菜单配置配置类 
    /// </summary>
    public class MenuConfig
    {
        /// <summary>
        /// 菜单项
        /// </summary>
        private List<MenuInfo> Menus = new List<MenuInfo>();
        /// <summary>
        /// Key is the name passed to LoadMenus, the file name without folder or extension; value is
        /// that file's top-level items.
        /// </summary>
        public Dictionary<string, List<MenuInfo>> MenusDict = new Dictionary<string, List<MenuInfo>>();

        /// <summary>
        /// Created eagerly with the type, and the private constructor keeps GetInstance the only
        /// way to reach it.
        /// </summary>
        private static MenuConfig _Instance = new MenuConfig();
        private MenuConfig()
        {
        }

        public static MenuConfig GetInstance()
        {
            return _Instance;
        }

        /// <summary>
        /// 加载菜单
        /// </summary>
        public void LoadMenus(string configName = "MenuConfig")
        {
            var reader = new HSXmlReader();
            // For example, configName "TradeMenu" reads Config/TradeMenu.xml, relative to the
            // working directory.
            string path = string.Format(@"Config/{0}.xml", configName);
            if (File.Exists(path))
            {
                reader.Load(path);
            }
            // Any exception while parsing is logged and swallowed. A failure before the Add leaves
            // the name out of MenusDict, so a later InitMenus call tries that file again.
            try
            {
                List<MenuInfo> infos = new List<MenuInfo>();
                foreach (XmlNode node in reader.GetXmlNode("Plugins", 0).ChildNodes)
                {
                    MenuInfo info2 = this.GetMenuFromXmlNode(node, null);

                    infos.Add(info2);
                }
                // Only the default file also feeds the private Menus list; every other file lives
                // only in MenusDict.
                if (configName == "MenuConfig")
                {
                    Menus.AddRange(infos);
                }
                // Dictionary.Add rejects a key that is already present, which is why InitMenus
                // checks ContainsKey before calling LoadMenus.
                MenusDict.Add(configName, infos);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "LoadMenus");
            }
        }

        public void InitMenus(ProgramConfig pc)
        {

            if (pc != null)
            {
                foreach (var pm in pc.ProgramInfos)
                {
                    // A program or layout with no MenuObj or a blank FilePath loads nothing here,
                    // and GetMenus later falls back to the default MenuConfig list for it.
                    string menufile = pm.MenuObj?.FilePath ?? "";
                    if (!string.IsNullOrWhiteSpace(menufile) && !MenusDict.ContainsKey(menufile))
                    {
                        this.LoadMenus(menufile);
                    }
                    foreach (var layout in pm.Layouts)
                    {
                        string layoutMenuFile = layout.MenuObj?.FilePath ?? "";
                        if (!string.IsNullOrWhiteSpace(layoutMenuFile) && !MenusDict.ContainsKey(layoutMenuFile))
                        {
                            this.LoadMenus(layoutMenuFile);
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// 从XML转换菜单
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private MenuInfo GetMenuFromXmlNode(XmlNode node, XmlNode langNode)
        {
            MenuInfo info = new MenuInfo()
            {
                ID = node.Attributes["ID"].XmlValueToInt(),
                Name = node.Attributes["Name"].XmlValueToString(),
                Header = node.Attributes["Header"].XmlValueToString(),
                EnglishHeader = node.Attributes["EnglishHeader"].XmlValueToString(),
                IconResourceKey = node.Attributes["IconResourceKey"].XmlValueToString(),
                DllSource = node.Attributes["DllSource"].XmlValueToString(),
                ClassName = node.Attributes["ClassName"].XmlValueToString(),
                IsFloat = node.Attributes["IsFloat"].XmlValueToInt(),
                IsWindow = node.Attributes["IsWindow"].XmlValueToBool(),
                Icon = node.Attributes["Icon"].XmlValueToString(),
                SysTypes = node.Attributes["SysTypes"].XmlNodeToString(),
                IsHSQC = node.Attributes["IsHSQC"].XmlValueToBool(),
                MenuType = node.Attributes["MenuType"].XmlNodeToInt(),
                SupportMulti = node.Attributes["SupportMulti"].XmlValueToBool()
            };

            if (langNode != null)
            {
                // With a language node, Name is replaced by the Name attribute of the first
                // language entry whose ID equals this item's ID.
                info.Name = langNode.Cast<XmlNode>().FirstOrDefault(m => m.Attributes["ID"].XmlValueToInt() == info.ID).Attributes["Name"].XmlValueToString();
            }

            // Items with child elements become branches whose children are built recursively with
            // the same language node; items without children are leaves.
            if (node.ChildNodes != null && node.ChildNodes.Count > 0)
            {
                List<MenuInfo> list = new List<MenuInfo>();
                foreach (XmlNode chldNode in node.ChildNodes)
                {
                    MenuInfo info2 = this.GetMenuFromXmlNode(chldNode, langNode);
                    // Every child item gets the click command here, even one that has children of
                    // its own. A top-level item gets it only through the else branch below, when
                    // it is a leaf.
                    info2.ItemCommand = this.MenuCommand;
                    list.Add(info2);
                }
                info.Children = list;
            }
            else
            {
                info.ItemCommand = this.MenuCommand;
            }

            return info;
        }

        /// <summary>
        /// 菜单点击命令
        /// </summary>
        public ICommand MenuCommand
        {
            get
            {
                // Each read of this property builds a new RelayCommand instance.
                return new RelayCommand<object>(delegate(object sender)
                {
                    // The command parameter must be a boxed int; any other value makes this cast
                    // throw InvalidCastException when the item is clicked.
                    OpenPlugined parameter = new OpenPlugined((int)sender);

                    UcfContext.EventAggregator.Publish<OpenPlugined>(parameter, false, "menu", new string[0]);
                });
            }
        }

        /// <summary>
        /// 查找菜单项
        /// </summary>
        /// <param name="id"></param>
        /// <param name="infos"></param>
        /// <returns></returns>
        public MenuInfo FindMenu(int id, IEnumerable<MenuInfo> infos)
        {
            // Depth-first search: an item is checked before its children, so the first match in
            // document order wins, and null means no match anywhere.
            foreach (MenuInfo info in infos)
            {
                if (info.ID == id)
                {
                    return info;
                }
                if ((info.Children != null) && (info.Children.Count > 0))
                {
                    MenuInfo info2 = this.FindMenu(id, info.Children);
                    if (info2 != null)
                    {
                        return info2;
                    }
                }
            }
            return null;
        }

        public MenuInfo FindMenu(List<MenuInfo> infos, string menuName)
        {
            // When nothing matches, the result is not null. It is this fresh MenuInfo for an empty
            // list, or whatever the last recursive search returned, so callers must compare Name
            // to tell a hit from a miss.
            MenuInfo result = new MenuInfo();
            foreach (var item in infos)
            {
                if (item.Name == menuName)
                {
                    return item;
                }
                else
                {
                    result = FindMenu(item.Children, menuName);
                    if (result.Name == menuName)
                    {
                        return result;
                    }
                }
            }
            return result;
        }

        public List<MenuInfo> GetMenus(string configName)
        {
            // Falls back to the default MenuConfig for blank or unknown names; if that is not
            // loaded either, an empty list is returned.
            if (string.IsNullOrWhiteSpace(configName))
            {
                return this.GetMenus("MenuConfig");
            }
            List<MenuInfo> list;
            if (this.MenusDict.TryGetValue(configName, out list))
            {
                return list;
            }
            if (configName == "MenuConfig")
            {
                return new List<MenuInfo>();
            }
            return this.GetMenus("MenuConfig");
        }

        /// <summary>
        /// Null until SetCurrentMenu runs; GetMenus treats null like a blank name and returns the
        /// default MenuConfig list.
        /// </summary>
        private string CurrConfigName { get; set; }

        public void SetCurrentMenu(string configName)
        {
            this.CurrConfigName = configName;
        }

        public List<MenuInfo> GetCurrMenus()
        {
            return GetMenus(CurrConfigName);
        }
    }
}
