/*
 * Keeps one account's custom layout settings in memory and moves them to and from an XML file
 * whose elements it builds and parses by hand. Load reads the per-account file, or the shared
 * default when the account ID is blank, and turns each stored plugin ID into a menu entry found
 * through ConfigManager; Save writes the same element names back. Update replaces the settings
 * with a clone of a supplied config, copies each layout's template file from Config/Layouts into
 * the account folder and then saves. CheckForForceUpdate calls Update when the stored version is
 * older or no layouts are held, and Reset restores a single template file.
 */
using HSUCF.Tools;
using HSUCF.WPF.Core;
using Prironor.Common.Extend;
using Prironor.DataModel.Combine;
using Prironor.Log;
using System;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using System.Xml;

namespace Prironor.Common.Config
{
    /// <summary>
    /// Implements IConfigOperator for CustomLayoutConfig; each instance is bound to the account ID
    /// given at construction.
    /// </summary>
    public class OprCustomLayout : IConfigOperator<CustomLayoutConfig>
    {
        /// <summary>
        /// Created empty by the constructor, so Load, Save and CheckForForceUpdate have an object
        /// before any file is read; replaced by Update or the TObject setter.
        /// </summary>
        private CustomLayoutConfig customLayoutConfig;
        /// <summary>
        /// When null or whitespace, Load and Save use DefaultPath and SetLayoutDir does nothing;
        /// Update and Reset format it into destfile as given.
        /// </summary>
        private string AccountID;

        private const string DefaultPath = "Config/CustomLayoutConfig.xml";
        /// <summary>
        /// {0} is the account ID, so "1001" gives Config/User/1001/CustomLayoutConfig.xml.
        /// </summary>
        private const string UserPath = "Config/User/{0}/CustomLayoutConfig.xml";

        /// <summary>
        /// 版本更新，目标路径，用户编号，文件名
        /// </summary>
        private string srcfile = "Config/Layouts/{0}.xml";
        /// <summary>
        /// In both templates the file-name slot takes a layout's FilePath or Reset's file name: for
        /// FilePath "Trade" and account "1001", the copy goes from Config/Layouts/Trade.xml to
        /// Config/User/1001/Trade.xml.
        /// </summary>
        private string destfile = "Config/User/{0}/{1}.xml";

        public OprCustomLayout(string accountID)
        {
            this.AccountID = accountID;
            customLayoutConfig = new CustomLayoutConfig();
        }

        /// <summary>
        /// Applies src when the held Version is lower, e.g. 2 against 3, or when Layouts is empty,
        /// which is what remains if Load found no file; at version 3 against 3 with one layout it
        /// does nothing.
        /// </summary>
        public void CheckForForceUpdate(CustomLayoutConfig src)
        {
            if (customLayoutConfig.Version < src.Version || customLayoutConfig.Layouts.Count == 0)
            {
                Update(src);
            }
        }

        public CustomLayoutConfig TObject
        {
            get { return customLayoutConfig; }
            set { customLayoutConfig = value; }
        }
        /// <summary>
        /// 更新CustomLayoutConfig文件中的Layout节点
        /// </summary>
        /// <param name="src"></param>
        public void Update(CustomLayoutConfig src)
        {
            // Works on src.Clone() instead of src, so the held object is not the caller's
            // instance.
            this.customLayoutConfig = (CustomLayoutConfig)src.Clone();
            foreach (LayoutConfig layout in customLayoutConfig.Layouts)
            {
                try
                {
                    // Each template is copied over any existing account copy; a failure on one
                    // layout, such as a missing template or account folder, is logged and the loop
                    // moves on to the next.
                    string srcpath = string.Format(srcfile, layout.FilePath);
                    string destpath = string.Format(destfile, AccountID, layout.FilePath);
                    File.Copy(srcpath, destpath, true);
                }
                catch (Exception ex)
                {
                    NLogger.LogSysError(ex, "OprCustomLayout.Update");
                }
            }
            // Runs after every copy attempt, so the settings XML is rewritten from the new config
            // even when some copies failed.
            Save();
        }

        /// <summary>
        /// Adds to the held config instead of replacing it: scalar fields are overwritten, while
        /// each Layout element is appended to the existing Layouts list.
        /// </summary>
        public void Load()
        {
            try
            {
                string path = DefaultPath;
                if (!string.IsNullOrWhiteSpace(this.AccountID))
                {
                    path = string.Format(UserPath, this.AccountID);
                }
                // With no file, a warning is logged and the held config stays as it was; if
                // Layouts is still empty, a later CheckForForceUpdate applies the source config.
                if (!File.Exists(path))
                {
                    NLogger.LogSysWarn(path + " Not Find.", "Load CustomLayout " + AccountID);
                    return;
                }

                HSXmlReader reader = new HSXmlReader();
                reader.Load(path);
                // Only the first CustomLayout element is read; its CurrentName attribute and child
                // elements fill the config.
                XmlNode node = reader.GetXmlNode("CustomLayout", 0);
                customLayoutConfig.CurrentName = node.Attributes["CurrentName"].XmlNodeToString();
                foreach (XmlNode xmlNode in node.ChildNodes)
                {
                    if (xmlNode.Name == "Version")
                    {
                        // int.TryParse leaves temp at 0 when the text is not a number, so "abc" or
                        // an empty element loads as 0; the four position and size fields below
                        // behave the same.
                        int temp = 0;
                        int.TryParse(xmlNode.InnerText, out temp);
                        customLayoutConfig.Version = temp;
                    }
                    else if (xmlNode.Name == "LocationTop")
                    {
                        int temp = 0;
                        int.TryParse(xmlNode.InnerText, out temp);
                        customLayoutConfig.LocationTop = temp;
                    }
                    else if (xmlNode.Name == "LocationLeft")
                    {
                        int temp = 0;
                        int.TryParse(xmlNode.InnerText, out temp);
                        customLayoutConfig.LocationLeft = temp;
                    }
                    else if (xmlNode.Name == "LayoutWidth")
                    {
                        int temp = 0;
                        int.TryParse(xmlNode.InnerText, out temp);
                        customLayoutConfig.LayoutWidth = temp;
                    }
                    else if (xmlNode.Name == "LayoutHeight")
                    {
                        int temp = 0;
                        int.TryParse(xmlNode.InnerText, out temp);
                        customLayoutConfig.LayoutHeight = temp;
                    }
                    else if (xmlNode.Name == "Layout")
                    {
                        LayoutConfig layoutconfig = new LayoutConfig();

                        layoutconfig.Name = xmlNode.Attributes["Name"].XmlNodeToString();
                        layoutconfig.EnName = xmlNode.Attributes["EnName"].XmlNodeToString();
                        layoutconfig.FilePath = xmlNode.Attributes["FilePath"].XmlNodeToString();
                        layoutconfig.ImagePath = xmlNode.Attributes["ImagePath"].XmlNodeToString(); ;
                        // An empty ImagePath is filled in only for the two layout names matched
                        // below; any other name keeps an empty image path.
                        if (string.IsNullOrEmpty(layoutconfig.ImagePath))
                        {
                            switch (layoutconfig.Name)
                            {
                                case "基础交易": layoutconfig.ImagePath = "BaseTradeImage"; break;
                                case "快期风格": layoutconfig.ImagePath = "Q7StyleImage"; break;
                                default: break;
                            }
                        }

                        // Only the Plugins child is read; the DefaultPlugins element that Save
                        // writes is ignored here.
                        foreach (XmlNode pluginNode in xmlNode.ChildNodes)
                        {
                            if (pluginNode.Name == "Plugins")
                            {
                                foreach (XmlNode plugin in pluginNode.ChildNodes)
                                {
                                    // A plugin is kept only if its ID matches a menu in the
                                    // current menu set from ConfigManager; unknown IDs are
                                    // dropped, and the stored Name attribute is not used.
                                    int pluginID = plugin.Attributes["ID"].XmlValueToInt();
                                    MenuInfo menu = ConfigManager.GetInstance().MenuConfig.FindMenu(pluginID, ConfigManager.GetInstance().MenuConfig.GetCurrMenus());
                                    if (menu != null)
                                    {
                                        layoutconfig.Plugins.Add(menu);
                                    }
                                }
                            }
                        }
                        customLayoutConfig.Layouts.Add(layoutconfig);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops parsing and is logged; fields and layouts read before it stay
                // in the held config.
                NLogger.LogSysError(ex, "Load CustomLayout " + AccountID);
            }
        }

        /// <summary>
        /// Rebuilds the whole document from the held config and writes it to the same path Load
        /// would read; element and attribute names must stay in step with Load.
        /// </summary>
        public void Save()
        {
            string path = DefaultPath;
            if (!string.IsNullOrWhiteSpace(this.AccountID))
            {
                path = string.Format(UserPath, this.AccountID);
            }
            try
            {
                #region
                HSXmlWriter writer = new HSXmlWriter();
                writer.AddXmlRootNode("CustomLayout");
                writer.MoveToNode("//CustomLayout", 0);
                XmlElement rooteElement = writer.CurrentNode as XmlElement;
                rooteElement.SetAttribute("CurrentName", customLayoutConfig.CurrentName);
                XmlElement versionE = writer.Document.CreateElement("Version");
                versionE.InnerText = customLayoutConfig.Version.ToString();
                rooteElement.AppendChild(versionE);
                XmlElement LocationTopE = writer.Document.CreateElement("LocationTop");
                LocationTopE.InnerText = customLayoutConfig.LocationTop.ToString();
                rooteElement.AppendChild(LocationTopE);
                XmlElement LocationLeftE = writer.Document.CreateElement("LocationLeft");
                LocationLeftE.InnerText = customLayoutConfig.LocationLeft.ToString();
                rooteElement.AppendChild(LocationLeftE);
                XmlElement LayoutWidthE = writer.Document.CreateElement("LayoutWidth");
                LayoutWidthE.InnerText = customLayoutConfig.LayoutWidth.ToString();
                rooteElement.AppendChild(LayoutWidthE);
                XmlElement LayoutHeightE = writer.Document.CreateElement("LayoutHeight");
                LayoutHeightE.InnerText = customLayoutConfig.LayoutHeight.ToString();
                rooteElement.AppendChild(LayoutHeightE);

                foreach (LayoutConfig layout in customLayoutConfig.Layouts)
                {
                    XmlElement layoutsE = writer.Document.CreateElement("Layout");
                    layoutsE.SetAttribute("Name", layout.Name);
                    layoutsE.SetAttribute("EnName", layout.EnName);
                    layoutsE.SetAttribute("FilePath", layout.FilePath);
                    layoutsE.SetAttribute("ImagePath", layout.ImagePath);

                    // An empty DefaultPlugins element is written for every layout.
                    XmlElement defaultplugins = writer.Document.CreateElement("DefaultPlugins");
                    layoutsE.AppendChild(defaultplugins);

                    XmlElement plugins = writer.Document.CreateElement("Plugins");
                    layoutsE.AppendChild(plugins);
                    foreach (MenuInfo menuinfo in layout.Plugins)
                    {
                        XmlElement pluginE = writer.Document.CreateElement("Plugin");
                        pluginE.SetAttribute("ID", menuinfo.ID.ToString());
                        pluginE.SetAttribute("Name", menuinfo.Name);
                        plugins.AppendChild(pluginE);
                    }
                    rooteElement.AppendChild(layoutsE);
                }

                writer.Save(path);
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller gets no signal that the file
                // was not written.
                NLogger.LogSysError(ex, "Save CustomLayout " + AccountID);
            }
        }

        /// <summary>
        /// Copies Config/Layouts/{fileName}.xml over the account copy; neither the held config nor
        /// the settings XML changes.
        /// </summary>
        public void Reset(string fileName)
        {
            try
            {
                string srcpath = string.Format(srcfile, fileName);
                string destpath = string.Format(destfile, AccountID, fileName);
                File.Copy(srcpath, destpath, true);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "OprCustomLayout.Reset");
            }
        }

        public void SetLayoutDir()
        {
            // Dispatcher.Invoke runs the action synchronously on the UI thread, so the caller
            // waits until the plugin host has been given the account folder.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                if (!string.IsNullOrWhiteSpace(this.AccountID))
                {
                    string layoutsdir = "Config/User/" + this.AccountID;
                    UcfContext.PluginOper.SetLayoutsDir(layoutsdir);
                }
            }));
        }
    }
}
