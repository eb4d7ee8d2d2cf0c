/*
 * Holds the list of programs with their layouts and window location (ProgramConfig), and loads,
 * saves and upgrades that list per account (OprProgramConfig). ProgramConfig tracks the current
 * program by name and, when the program or layout changes, tells the MenuConfig held by
 * ConfigManager which menu file belongs to the current layout or program. OprProgramConfig loads
 * from the account's file or the default file but saves only to the account's file. Its
 * CheckForForceUpdate either replaces everything from a newer source or upgrades single programs,
 * and copies the affected layout files into the account folder before saving.
 */
using Prironor.Common;
using Prironor.Common.Extend;
using Prironor.DataModel.Combine;
using Prironor.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 程序配置
    /// </summary>
    public class ProgramConfig : IVersion
    {
        #region IVersion 成员
        /// <summary>
        /// 版本号
        /// </summary>
        public int Version { get; set; }

        public LocationInfo Location { get; set; }
        #endregion

        /// <summary>
        /// Each program is serialized as its own Program element directly under the root, with no
        /// wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Program")]
        public List<ProgramInfo> ProgramInfos { get; set; }

        public ProgramConfig()
        {
            ProgramInfos = new List<ProgramInfo>();
            Location = new LocationInfo()
            {
                LocationTop = 0,
                LocationLeft = 0,
                LayoutWidth = 0,
                LayoutHeight = 0
            };
        }

        public object Clone()
        {
            // Deep copy: Location and every ProgramInfo are cloned, so changing the copy's
            // programs leaves this instance untouched.
            ProgramConfig pc = new ProgramConfig();
            pc.Version = Version;
            pc.Location = (LocationInfo)Location.Clone();
            pc.CurrProgramName = CurrProgramName;
            foreach (ProgramInfo pm in ProgramInfos)
            {
                pc.ProgramInfos.Add((ProgramInfo)pm.Clone());
            }
            return pc;
        }

        public string CurrProgramName { get; set; }

        /// <summary>
        /// 设置一个当前使用的程序
        /// </summary>
        /// <param name="programName"></param>
        public void SetCurrentUseProgram(string programName, string layoutName = "")
        {
            ProgramInfo pgm = this.ProgramInfos.FirstOrDefault(x => x.Name == programName);
            if (pgm != null)
            {
                // Returns early only when both the program and the layout name are unchanged.
                // Because layoutName defaults to "", calling again with the same program and no
                // layout still continues unless the program's LayoutName is empty.
                if (CurrProgramName == programName && pgm.LayoutName == layoutName)
                {
                    return;
                }
                else
                {
                    CurrProgramName = programName;
                }
            }
            // An unknown programName leaves CurrProgramName as it was. A blank CurrProgramName
            // resolves to the first program, and with no programs at all nothing else changes.
            ProgramInfo curpm = this.GetCurrProgram();
            if (curpm == null)
            {
                return;
            }
            // A blank layoutName keeps the layout the program already has selected.
            if (!string.IsNullOrWhiteSpace(layoutName))
            {
                curpm.LayoutName = layoutName;
            }
            // The current layout's own menu file wins over the program's. A null or blank path
            // ends up as the default MenuConfig list through MenuConfig.GetMenus.
            if (curpm.GetLayout().MenuObj != null)
            {
                ConfigManager.GetInstance().MenuConfig.SetCurrentMenu(curpm.GetLayout().MenuObj.FilePath);
            }
            else
            {
                ConfigManager.GetInstance().MenuConfig.SetCurrentMenu(curpm.MenuObj?.FilePath);
            }
        }

        public ProgramInfo GetProgram(string programName)
        {
            string strName = programName;
            ProgramInfo pmInfo = null;
            // A blank name selects the first program; it returns null only when the list is empty
            // or no program has that name.
            if (string.IsNullOrWhiteSpace(programName))
            {
                pmInfo = ProgramInfos.FirstOrDefault();
            }
            else
            {
                pmInfo = ProgramInfos.FirstOrDefault(x => x.Name == strName);
            }
            return pmInfo;
        }

        /// <summary>
        /// 获得当前使用的程序
        /// </summary>
        /// <returns></returns>
        public ProgramInfo GetCurrProgram()
        {
            return GetProgram(CurrProgramName);
        }

        // 是否是选项模式
        public bool IsOptionModel
        {
            get
            {
                return GetCurrProgram().ProgramType == ProgramType.PROGRAM_OPTION_NORMAL;
            }
        }

        public bool IsSecuOnlineLogin
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 配置文件 ProgramConfig.xml
    /// </summary>
    public class OprProgramConfig : IConfigOperator<ProgramConfig>
    {
        private string srcfile = "Config/Layouts/{0}.xml";
        private string destfile = "Config/User/{0}/{1}.xml";
        private string AccountID;
        private ProgramConfig _ProgramConfig;

        public OprProgramConfig(string accountID)
        {
            AccountID = accountID;
            _ProgramConfig = new ProgramConfig();
        }

        #region IConfigOperator<ProgramConfig> 成员

        public ProgramConfig TObject
        {
            get { return _ProgramConfig; }
            set { _ProgramConfig = value; }
        }

        public void CheckForForceUpdate(ProgramConfig src)
        {
            // The whole config is replaced when the source is newer or nothing is loaded locally.
            // Otherwise only programs that already exist locally are compared, so a program
            // present only in the source is not added here.
            if (_ProgramConfig.Version < src.Version || _ProgramConfig.ProgramInfos.Count == 0)
            {
                Update(src);
            }
            else
            {
                bool changed = false;
                foreach (var pm in _ProgramConfig.ProgramInfos)
                {
                    var srcpm = src.ProgramInfos.FirstOrDefault(x => x.Name == pm.Name);
                    // For example, local program version 1 against source version 2 takes the
                    // source's settings and recopies its layout files, while equal versions are
                    // left as they are.
                    if (srcpm != null && pm.Version < srcpm.Version)
                    {
                        pm.Update(srcpm);
                        CopyLayoutFile(pm);
                        changed = true;
                    }
                }
                // The file is written only when at least one program was upgraded.
                if (changed)
                {
                    Save();
                }
            }
        }

        private const string DefaultPath = "Config/ProgramConfig.xml";
        private const string UserPath = "Config/User/{0}/ProgramConfig.xml";

        public void Load()
        {
            // Without an account ID the shared Config/ProgramConfig.xml is read; with one, only
            // the account's own file is read, and a missing file leaves the current config
            // unchanged.
            string path = DefaultPath;
            if (!string.IsNullOrWhiteSpace(this.AccountID))
                path = string.Format(UserPath, this.AccountID);
            if (!File.Exists(path))
            {
                NLogger.LogSysWarn(string.Format("{0} Not Find.", path), string.Format("Load ProgramConfig {0}", this.AccountID));
                return;
            }
            ProgramConfig pc = path.XmlSerializerLoad<ProgramConfig>();
            // A load that yields null keeps the previous config instead of clearing it.
            if (pc != null)
            {
                _ProgramConfig = pc;
            }
        }

        public void Save()
        {
            // There is no default-path save: without an account ID nothing is written and only an
            // error is logged.
            if (string.IsNullOrWhiteSpace(this.AccountID))
            {
                NLogger.LogSysError("Save ProgramConfig Error! Account empty", "ProgramConfigSave");
                return;
            }
            string path = string.Format(UserPath, this.AccountID);
            path.XmlSerializerSave(_ProgramConfig);
        }

        public void Update(ProgramConfig src)
        {
            // Works on a clone, so later edits here do not reach the source object passed in.
            _ProgramConfig = (ProgramConfig)src.Clone();
            foreach (var pm in _ProgramConfig.ProgramInfos)
            {
                CopyLayoutFile(pm);
            }
            Save();
        }

        private void CopyLayoutFile(ProgramInfo pm)
        {
            foreach (var item in pm.Layouts)
            {
                try
                {
                    // For example, account "A" and layout file "L1" copy Config/Layouts/L1.xml to
                    // Config/User/A/L1.xml, overwriting any existing copy.
                    string srcname = string.Format(srcfile, item.FilePath);
                    string destname = string.Format(destfile, this.AccountID, item.FilePath);
                    File.Copy(srcname, destname, true);
                }
                catch (Exception ex)
                {
                    NLogger.LogSysError(ex, "OprCustomLayout.Update");
                }
            }
        }

        public void SetLayoutDir()
        {
            // Invoke runs the call on the WPF UI thread and waits for it, so the layout folder is
            // set before this method returns.
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                if (!string.IsNullOrWhiteSpace(this.AccountID))
                {
                    // Points the plugin layouts at the same Config/User/{account} folder that
                    // CopyLayoutFile fills; with no account the setting is left unchanged.
                    string layoutdir = string.Format("{0}{1}", "Config/User/", this.AccountID);
                    HSUCF.WPF.Core.UcfContext.PluginOper.SetLayoutsDir(layoutdir);
                }
            }));
        }

        #endregion IConfigOperator<ProgramConfig> 成员
    }

}
