/*
 * Loads, saves and upgrades the fund display settings held in a FundConfig, kept as one list of
 * columns per business type (securities, futures and stock options). Without an account ID the
 * file is Config/FundConfig.xml; with one it is Config/User/{account}/FundConfig.xml.
 * CheckForForceUpdate compares the loaded config with a source config, and when the source is
 * newer or nothing is loaded, Update clones the source and Save writes it to this account's file
 * at once. Load reads a Funds root holding a Version element and Secu, Futu and Sopt sections, and
 * Save writes the same shape back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml;
using HSUCF.Tools;
using Prironor.Common.Extend;
using Prironor.DataModel.Combine;
using Prironor.DataModel.Common;
using Prironor.Log;

namespace Prironor.Common.Config
{
    public class OprFundConfig : IConfigOperator<FundConfig>
    {
        /// <summary>
        /// Starts empty with no entries, and stays that way if Load finds no file, so the first
        /// CheckForForceUpdate replaces it.
        /// </summary>
        private FundConfig fundConfig;
        /// <summary>
        /// Blank or null selects the shared default file instead of a per-user file, for both Load
        /// and Save.
        /// </summary>
        private string AccountID;

        public OprFundConfig(string accountID)
        {
            fundConfig = new FundConfig();
            AccountID = accountID;
        }

        public void CheckForForceUpdate(FundConfig src)
        {
            // Two triggers for replacement: the source has a higher Version, or the local config
            // has no business types at all. For example, local version 3 with entries and source
            // version 3 keeps the local copy.
            if (fundConfig.Version < src.Version)
            {
                Update(src);
            }
            else
            {
                if (fundConfig.FundDictionary.Count == 0)
                    Update(src);
            }
        }

        #region IConfigOperator<FundConfig> 成员
        public FundConfig TObject
        {
            get { return fundConfig; }
            set { fundConfig = value; }
        }

        public void Update(FundConfig src)
        {
            // Version is copied again after Clone, so the saved file always carries the source's
            // version.
            fundConfig = (FundConfig)src.Clone();
            fundConfig.Version = src.Version;
            Save();
        }

        private const string DefPath = "Config/FundConfig.xml";
        private const string UserPath = "Config/User/{0}/FundConfig.xml";

        /// <summary>
        /// A missing file is only logged, and fundConfig keeps whatever it held before. A parse
        /// error part way through is logged too, leaving the sections read so far in place.
        /// </summary>
        public void Load()
        {
            string path = "";
            if (string.IsNullOrWhiteSpace(AccountID))
            {
                path = DefPath;
            }
            else
            {
                path = string.Format(UserPath, AccountID);
            }
            if (!File.Exists(path))
            {
                NLogger.LogSysInfo(path + " Not Find.", "Load FundConfig " + AccountID);
                return;
            }
            try
            {
                HSXmlReader reader = new HSXmlReader();
                reader.Load(path);
                foreach (var item in reader.GetXmlNode("Funds", 0).ChildNodes)
                {
                    if (item is XmlNode)
                    {
                        XmlNode node = item as XmlNode;
                        if (node.Name == "Version")
                        {
                            int version = 0;
                            // A non-numeric Version text parses as 0, which makes any source with
                            // a positive version win in CheckForForceUpdate.
                            int.TryParse(node.InnerText, out version);
                            this.fundConfig.Version = version;
                        }
                        else if (node.Name == "Secu")
                        {
                            List<Funds> vms = new List<Funds>();
                            // Every child element of the section becomes one column, whatever its
                            // element name, so the "Trem" elements written by Save are read back
                            // here.
                            foreach (var item2 in node)
                            {
                                XmlNode node2 = item2 as XmlNode;
                                Funds vm = new Funds();
                                vm.Name = node2.Attributes["Name"].XmlValueToString();
                                vm.EnglishName = node2.Attributes["EnglishName"].XmlValueToString();
                                vm.Field = node2.Attributes["Field"].XmlValueToString();
                                vm.IsCheck = node2.Attributes["IsCheck"].XmlValueToBool();
                                // Visibility is not stored in the file; it is derived from IsCheck
                                // each time the file is loaded.
                                vm.Visib = vm.IsCheck ? Visibility.Visible : Visibility.Collapsed;
                                // Values are not persisted, so every loaded column starts at
                                // "0.00" until live data fills it.
                                vm.Value = "0.00";
                                double width = node2.Attributes["FundWidth"].XmlNodeToDouble();
                                // Widths of 50 or less, including a missing attribute read as 0,
                                // become the default 125. For example, 40 becomes 125 and 80 stays
                                // 80.
                                vm.FundWidth = width <= 50 ? 125 : width;
                                vms.Add(vm);
                            }
                            // Each section replaces the list for its business type through
                            // SetConfig, so a repeated section ends with its last occurrence.
                            this.fundConfig.SetConfig(BusiType.StockCItem, vms);
                        }
                        else if (node.Name == "Futu")
                        {
                            List<Funds> vms = new List<Funds>();
                            foreach (var item2 in node)
                            {
                                XmlNode node2 = item2 as XmlNode;
                                Funds vm = new Funds();
                                vm.Name = node2.Attributes["Name"].XmlValueToString();
                                vm.EnglishName = node2.Attributes["EnglishName"].XmlValueToString();
                                vm.Field = node2.Attributes["Field"].XmlValueToString();
                                vm.IsCheck = node2.Attributes["IsCheck"].XmlValueToBool();
                                vm.Visib = vm.IsCheck ? Visibility.Visible : Visibility.Collapsed;
                                vm.Value = "0.00";
                                double width = node2.Attributes["FundWidth"].XmlNodeToDouble();
                                vm.FundWidth = width <= 50 ? 125 : width;
                                vms.Add(vm);
                            }
                            // Same per-column rules as the Secu section, stored under FuturesItem.
                            this.fundConfig.SetConfig(BusiType.FuturesItem, vms);
                        }
                        else if (node.Name == "Sopt")
                        {
                            List<Funds> vms = new List<Funds>();
                            foreach (var item2 in node)
                            {
                                XmlNode node2 = item2 as XmlNode;
                                Funds vm = new Funds();
                                vm.Name = node2.Attributes["Name"].XmlValueToString();
                                vm.EnglishName = node2.Attributes["EnglishName"].XmlValueToString();
                                vm.Field = node2.Attributes["Field"].XmlValueToString();
                                vm.IsCheck = node2.Attributes["IsCheck"].XmlValueToBool();
                                vm.Visib = vm.IsCheck ? Visibility.Visible : Visibility.Collapsed;
                                vm.Value = "0.00";
                                double width = node2.Attributes["FundWidth"].XmlNodeToDouble();
                                vm.FundWidth = width <= 50 ? 125 : width;
                                vms.Add(vm);
                            }
                            // Same per-column rules again, stored under StockOption.
                            this.fundConfig.SetConfig(BusiType.StockOption, vms);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "LoadFund");
            }
        }

        /// <summary>
        /// Always rebuilds the whole document from memory, writing Version first and then one
        /// section per dictionary entry, so anything in the old file that is not held in fundConfig
        /// is dropped.
        /// </summary>
        public void Save()
        {
            try
            {
                string path = DefPath;
                if (!string.IsNullOrWhiteSpace(this.AccountID))
                    path = string.Format(UserPath, AccountID);
                HSXmlWriter hsXmlWriter = new HSXmlWriter();
                hsXmlWriter.AddXmlRootNode("Funds");
                hsXmlWriter.MoveToNode("//Funds", 0);
                var node = hsXmlWriter.CurrentNode;
                var xeVersion = hsXmlWriter.Document.CreateElement("Version");
                xeVersion.InnerText = this.fundConfig.Version.ToString();
                node.AppendChild(xeVersion);
                foreach (var item in this.fundConfig.FundDictionary)
                {
                    System.Xml.XmlElement l = null;
                    // StockCItem maps to Secu and StockOption to Sopt, and every other business
                    // type is written as Futu, matching the sections Load understands.
                    if (item.Key == BusiType.StockCItem)
                        l = hsXmlWriter.Document.CreateElement("Secu");
                    else if (item.Key == BusiType.StockOption)
                        l = hsXmlWriter.Document.CreateElement("Sopt");
                    else
                        l = hsXmlWriter.Document.CreateElement("Futu");
                    foreach (var item2 in item.Value)
                    {
                        System.Xml.XmlElement le = hsXmlWriter.Document.CreateElement("Trem");
                        le.SetAttribute("Name", item2.Name);
                        le.SetAttribute("EnglishName", item2.EnglishName);
                        le.SetAttribute("Field", item2.Field);
                        // bool.ToString writes "True" or "False", the text that IsCheck is read
                        // back from in Load.
                        le.SetAttribute("IsCheck", item2.IsCheck.ToString());
                        le.SetAttribute("FundWidth", item2.FundWidth.ToString());
                        l.AppendChild(le);
                    }
                    node.AppendChild(l);
                }
                hsXmlWriter.Save(path);
            }
            catch (Exception ex)
            {
                // Write failures are logged and not rethrown, so callers such as Update cannot
                // tell whether the file was saved.
                NLogger.LogSysError(ex, "SaveFundConfig");
            }
        }
        #endregion
    }


}
