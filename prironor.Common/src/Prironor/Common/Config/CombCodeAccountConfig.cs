/*
 * Keeps, per combination code, a list of entries. Each entry holds a code, a fund account and an
 * Oporate value, and all of it lives in one process-wide instance. LoadCombCodeAccountConfig must
 * run first. It records the account ID that chooses between the default file and
 * Config/User/{id}/CombCodeAccountConfig.xml, then rebuilds the dictionary from that file or
 * writes a new file when none exists. setinfo inserts or updates entries in memory only, and
 * SaveCombCodeAccount writes the whole dictionary back as nested XML elements.
 * GetCombCodeAccountParm reads the list for one combination code.
 */
using HSUCF.Tools;
using Prironor.Common.Extend;
using Prironor.DataModel.Common;
using Prironor.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 组合代码设置
    /// </summary>
    public class CombCodeAccountConfig : IVersion
    {
        /// <summary>
        /// 默认文件路径
        /// </summary>
        private const string DefPath = @"Config/CombCodeAccountConfig.xml";

        /// <summary>
        /// 用户定制文件路径
        /// </summary>
        private const string UserPath = @"Config/User/{0}/CombCodeAccountConfig.xml";
        /// <summary>
        /// Eager singleton created when the type is first used. The constructor is private, so
        /// GetInstance is the only way in, and all callers share one dictionary.
        /// </summary>
        private static CombCodeAccountConfig _instance = new CombCodeAccountConfig();
        /// <summary>
        /// 组合组合代码账户的 字典
        /// </summary>
        public SerializableDictionary<string, List<CombCodeAccountConfigInfo>> CombCodeAccountDictionary { get; set; } = new SerializableDictionary<string, List<CombCodeAccountConfigInfo>>();

        /// <summary>
        /// Set by LoadCombCodeAccountConfig, even when blank. SaveCombCodeAccount and
        /// CreatCombCodeAccount use it to pick the file, and a blank value means DefPath. Being a
        /// private field, it is not written by XmlSerializer.
        /// </summary>
        string AccountID;

        /// <summary>
        /// 构造函数
        /// </summary>
        private CombCodeAccountConfig()
        {

        }

        public static CombCodeAccountConfig GetInstance()
        {
            return _instance;
        }


        /// <summary>
        /// Returns null for a null key and the stored list itself for a known key, so adding to
        /// that result changes the dictionary. For any other key it returns a new empty list that
        /// is not stored. Example: for an unknown key "A", adding to the returned list still leaves
        /// the dictionary without "A".
        /// </summary>
        public List<CombCodeAccountConfigInfo> GetCombCodeAccountParm(String bt)
        {
            if (bt == null)
            {
                return null;
            }
            if (CombCodeAccountDictionary.ContainsKey(bt))
            {
                return CombCodeAccountDictionary[bt];
            }
            else
            {
                return new List<CombCodeAccountConfigInfo>();
            }
        }

        /// <summary>
        /// 版本
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// 克隆
        /// </summary>
        public object Clone()
        {
            return null;
        }


        /// <summary>
        /// Writes nothing when the dictionary is empty, so an existing file keeps its old content.
        /// The output is a CombCodeAccount root with one KeyCode child, a Comb element per key
        /// carrying its CombCode attribute, and an infos element per entry with Code, FundAccount
        /// and Oporate. An entry's ComCode is not written, because the enclosing Comb carries it.
        /// Any exception is logged, not thrown.
        /// </summary>
        public void SaveCombCodeAccount()
        {
            try
            {
                if (CombCodeAccountDictionary.Count == 0)
                {
                    return;
                }
                string path = DefPath;
                if (!string.IsNullOrWhiteSpace(AccountID))
                {
                    path = string.Format(UserPath, AccountID);
                }

                HSXmlWriter writer = new HSXmlWriter();
                writer.AddXmlRootNode("CombCodeAccount");
                writer.MoveToNode("//CombCodeAccount", 0);
                var root = writer.CurrentNode;
                XmlElement nod = null;
                // Every Comb element hangs under this single KeyCode element, which is attached to
                // the root only after the loop has filled it.
                nod = writer.Document.CreateElement("KeyCode");

                foreach (var kv in CombCodeAccountDictionary)
                {
                    List<CombCodeAccountConfigInfo> lis = kv.Value.ToList();

                    XmlElement nodbt = writer.Document.CreateElement("Comb");
                    nodbt.SetAttribute("CombCode", kv.Key);
                    nod.AppendChild(nodbt);

                    foreach (CombCodeAccountConfigInfo info in lis)
                    {
                        XmlElement node = writer.Document.CreateElement("infos");
                        node.SetAttribute("Code", info.Code);
                        node.SetAttribute("FundAccount", info.FundAccount);
                        node.SetAttribute("Oporate", info.Oporate);

                        nodbt.AppendChild(node);
                    }
                }
                root.AppendChild(nod);
                writer.Save(path);

            }
            catch (Exception ex)
            {

                NLogger.LogSysError(ex, "Save");
            }
        }


        /// <summary>
        /// Inserts or updates one entry under info.ComCode, matching existing entries by Code. New
        /// entries are copies of info, and updates copy its fields onto the stored object, so the
        /// caller's instance is never kept. Example: if key "C1" holds Code "600000", a call with
        /// ComCode "C1" and Code "600000" overwrites FundAccount and Oporate, while Code "600001"
        /// appends a second entry. A null info is ignored, and nothing is saved to disk here.
        /// </summary>
        public void setinfo(CombCodeAccountConfigInfo info)
        {

            if (info != null)
            {
                if (CombCodeAccountDictionary.ContainsKey(info.ComCode))
                {
                    var lis = CombCodeAccountDictionary[info.ComCode];
                    var ta = lis.FirstOrDefault(p => p.Code == info.Code);
                    if (ta == null)
                    {
                        CombCodeAccountConfigInfo nfo = new CombCodeAccountConfigInfo();
                        nfo.Code = info.Code;
                        nfo.Oporate = info.Oporate;
                        nfo.FundAccount = info.FundAccount;
                        nfo.ComCode = info.ComCode;
                        lis.Add(nfo);
                    }
                    else
                    {
                        ta.Code = info.Code;
                        ta.Oporate = info.Oporate;
                        ta.FundAccount = info.FundAccount;
                        ta.ComCode = info.ComCode;
                    }
                    return;


                }
                // Reached only when ComCode is not yet a key; it starts a new list holding one
                // copy of info.
                List<CombCodeAccountConfigInfo> infos = new List<CombCodeAccountConfigInfo>();
                CombCodeAccountConfigInfo kkk = new CombCodeAccountConfigInfo();
                kkk.Code = info.Code;
                kkk.Oporate = info.Oporate;
                kkk.FundAccount = info.FundAccount;
                kkk.ComCode = info.ComCode;
                infos.Add(kkk);
                CombCodeAccountDictionary.Add(info.ComCode, infos);
            }
        }


        /// <summary>
        /// 程序启动时加载配置文件
        /// </summary>
        public void LoadCombCodeAccountConfig(String accountID)
        {
            try
            {
                // AccountID is stored before the blank check. A blank ID therefore makes later
                // saves target DefPath, while no file is read and the dictionary keeps whatever it
                // held before.
                AccountID = accountID;
                if (string.IsNullOrWhiteSpace(AccountID))
                {
                    return;
                }
                // Cleared before reading, so entries from an earlier account do not carry over.
                CombCodeAccountDictionary.Clear();

                string path = "";
                if (string.IsNullOrWhiteSpace(AccountID))
                {
                    path = DefPath;
                }
                else
                {
                    path = string.Format(UserPath, AccountID);
                }
                // A missing file is logged and replaced by a freshly written one through
                // CreatCombCodeAccount. Because the dictionary was just cleared, the new file
                // holds an empty dictionary and this load ends with no entries.
                if (!File.Exists(path))
                {
                    NLogger.LogSysInfo(path + " Not Find.", "Load LoadCombCodeAccountConfig " + AccountID);
                    CreatCombCodeAccount();
                    return;
                }
                HSXmlReader reader = new HSXmlReader();
                reader.Load(path);
                // Expects the nesting that SaveCombCodeAccount writes: root, then KeyCode, then
                // Comb, then infos.
                var n1 = reader.GetXmlNode("CombCodeAccount", 0);
                foreach (var n2 in n1.ChildNodes)
                {

                    var childNode = (XmlNode)n2;
                    foreach (XmlNode node in n1.ChildNodes)
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            // Each Comb element gives one key. Its infos children become fresh
                            // entries whose ComCode is left unset, since the key is held by the
                            // element instead.
                            var comCodeName = node2.Attributes["CombCode"].XmlValueToString();
                            List<CombCodeAccountConfigInfo> infos = new List<CombCodeAccountConfigInfo>();
                            foreach (XmlNode node1 in node2.ChildNodes)
                            {
                                CombCodeAccountConfigInfo inf = new CombCodeAccountConfigInfo();
                                inf.Code = node1.Attributes["Code"].XmlValueToString();
                                inf.FundAccount = node1.Attributes["FundAccount"].XmlValueToString();
                                inf.Oporate = node1.Attributes["Oporate"].XmlValueToString();

                                infos.Add(inf);
                            }
                            // Assigned through the indexer, so a repeated CombCode replaces the
                            // earlier list instead of throwing.
                            CombCodeAccountDictionary[comCodeName] = infos;
                        }

                    }


                }

            }
            catch (Exception ex)
            {

                // Errors, including a malformed file, are logged and swallowed. The dictionary
                // keeps whatever was read before the failure.
                NLogger.LogSysError(ex, "LoadConfig");
            }

        }

        /// <summary>
        /// Writes the whole singleton with XmlSerializer to the default or per-account path, and
        /// FileMode.Create truncates an existing file. Exceptions here are not caught. When this
        /// runs from LoadCombCodeAccountConfig, that method's catch logs them.
        /// </summary>
        public void CreatCombCodeAccount()
        {

            string path;

            if (string.IsNullOrEmpty(AccountID))
            {
                path = DefPath;
            }
            else
            {
                path = string.Format(UserPath, AccountID);
            }
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(CombCodeAccountConfig));
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
            {
                xs.Serialize(fs, _instance);
            }
        }

    }
}
