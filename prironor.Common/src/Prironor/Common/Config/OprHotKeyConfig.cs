/*
 * Holds one account's hotkey settings and writes them to XML with XmlSerializer. Load reads no
 * file: it creates a config when none is held and fills LayOutHotKeyList with four built-in
 * layouts of six plugin keys each, so a saved HotKeySettings.xml is not restored by Load. Save
 * serializes the held config to the per-account file, or to the shared default when the account ID
 * is null or empty, and Update stores a supplied config and saves it at once. CheckForForceUpdate
 * runs Update when the held version is older than the source's or the layout list is empty, and
 * needs Load or the TObject setter to have set a config first.
 */
using Prironor.DataModel.Common;
using Prironor.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using System.Xml.Serialization;

namespace Prironor.Common.Config
{
    /// <summary>
    /// IConfigOperator implementation for HotKeyConfig, bound to the account ID given at
    /// construction.
    /// </summary>
    public class OprHotKeyConfig : IConfigOperator<HotKeyConfig>
    {
        /// <summary>
        /// Stays null until Load, Update or the TObject setter assigns it; Save returns early while
        /// it is null.
        /// </summary>
        private HotKeyConfig hotkeyConfig;
        /// <summary>
        /// Only null or empty selects DefaultPath in Save; a whitespace-only ID still goes through
        /// UserPath.
        /// </summary>
        private string AccountID;

        private const string DefaultPath = "Config/HotKeySettings.xml";
        /// <summary>
        /// {0} is the account ID, so "1001" gives Config/User/1001/HotKeySettings.xml.
        /// </summary>
        private const string UserPath = "Config/User/{0}/HotKeySettings.xml";

        /// <summary>
        /// Creates no config; call Load or set TObject before CheckForForceUpdate, which reads the
        /// held config's fields.
        /// </summary>
        public OprHotKeyConfig(string accountID)
        {
            this.AccountID = accountID;
        }

        /// <summary>
        /// Setting this replaces what Save writes and what CheckForForceUpdate compares, without
        /// touching the file.
        /// </summary>
        public HotKeyConfig TObject
        {
            get { return hotkeyConfig; }
            set { hotkeyConfig = value; }
        }

        /// <summary>
        /// Applies src when the held Version is lower, e.g. 1 against 2, or when LayOutHotKeyList
        /// has no entries; right after Load the list holds four layouts, so only the version test
        /// can trigger it then.
        /// </summary>
        public void CheckForForceUpdate(HotKeyConfig src)
        {
            if (hotkeyConfig.Version < src.Version || hotkeyConfig.LayOutHotKeyList.Count ==0)
            {
                Update(src);
            }
        }

        /// <summary>
        /// Keeps an existing config object and its other properties, but replaces LayOutHotKeyList
        /// with the built-in defaults on every call.
        /// </summary>
        public void Load()
        {
            if (hotkeyConfig == null)
            {
                hotkeyConfig = new HotKeyConfig();
            }
            LoadInitialLayoutKeys();

        }

        public void Save()
        {
            if (hotkeyConfig == null)
            {
                return;
            }
            string path;
            // Same path rule as the other operators: null or empty account ID gives the shared
            // file, anything else the account folder.
            if (string.IsNullOrEmpty(AccountID))
            {
                path = DefaultPath;
            }
            else
            {
                path = string.Format(UserPath, AccountID);
            }

            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(HotKeyConfig));
                // FileMode.Create creates the file or truncates an existing one; if the account
                // folder does not exist, the FileStream constructor throws and the error is only
                // logged.
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                {
                    ser.Serialize(fs, hotkeyConfig);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with an empty source label and not rethrown.
                NLogger.LogSysError(ex, "");
            }
        }

        public void Update(HotKeyConfig src)
        {
            // Stores the reference to src, so later changes the caller makes to that object show
            // up in the next Save.
            hotkeyConfig = src;
            Save();
        }


        /// <summary>
        /// 初始化快捷键设置
        /// </summary>
        private void LoadInitialLayoutKeys()
        {
            // Builds the four default layouts. Each entry pairs a PluginKey, made of a Key and an
            // EnumFunctionKey member, with an optional ControlKeys list. All four layouts hold the
            // same six entries, and only the order of the F9 and F12 entries differs.
            hotkeyConfig.LayOutHotKeyList = new List<LayoutHotKey>
            {
                new LayoutHotKey{
                    // First layout, in the order F1, F2, F6, F8, F12, F9.
                    LayoutName="默认风格",
                    PluginKeys= new List<PluginHotKey>
                    {
                        new PluginHotKey
                        {
                            // Across every layout, F1 carries one control key, F2 and F8 carry
                            // four each, and F6, F9 and F12 set no ControlKeys, so that property
                            // keeps whatever PluginHotKey initializes it to.
                            PluginKey= new  HotKey{Key=Key.F1,FunctionKey=EnumFunctionKey.Ctrl},
                            ControlKeys=new List<HotKey>{new HotKey { Key=Key.C,FunctionKey=EnumFunctionKey.L_WIN } }
                        },
                        new PluginHotKey
                        {
                            PluginKey= new  HotKey{Key=Key.F2,FunctionKey= EnumFunctionKey.Alt},
                            ControlKeys=new List<HotKey>
                            {
                                new HotKey { Key=Key.C,FunctionKey=EnumFunctionKey.L_WIN },
                                new HotKey { Key=Key.A,FunctionKey=EnumFunctionKey.Shift },
                                new HotKey { Key=Key.G,FunctionKey=EnumFunctionKey.Alt },
                                new HotKey { Key=Key.T,FunctionKey=EnumFunctionKey.Ctrl }
                            }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F6,FunctionKey=EnumFunctionKey.Shift }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F8,FunctionKey=EnumFunctionKey.F8 },
                            ControlKeys=new List<HotKey>
                            {
                                new HotKey { Key=Key.D,FunctionKey=EnumFunctionKey.来天方去地 },
                                new HotKey { Key=Key.Q,FunctionKey=EnumFunctionKey.一日一日 },
                                new HotKey { Key=Key.E,FunctionKey=EnumFunctionKey.一周一周 },
                                new HotKey { Key=Key.P,FunctionKey=EnumFunctionKey.一月一月 }
                            }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F12,FunctionKey=EnumFunctionKey.K线 }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F9,FunctionKey=EnumFunctionKey.调整屏幕 }
                        }
                    }
                },

                new LayoutHotKey{
                    LayoutName="传统风格",
                    PluginKeys= new List<PluginHotKey>
                    {
                        new PluginHotKey
                        {
                            // Second layout: the same six entries as the first, with F9 placed
                            // before F12.
                            PluginKey= new  HotKey{Key=Key.F1,FunctionKey=EnumFunctionKey.Ctrl},
                            ControlKeys=new List<HotKey>{new HotKey { Key=Key.C,FunctionKey=EnumFunctionKey.L_WIN } }
                        },
                        new PluginHotKey
                        {
                            PluginKey= new  HotKey{Key=Key.F2,FunctionKey= EnumFunctionKey.Alt},
                            ControlKeys=new List<HotKey>
                            {
                                new HotKey { Key=Key.C,FunctionKey=EnumFunctionKey.L_WIN },
                                new HotKey { Key=Key.A,FunctionKey=EnumFunctionKey.Shift },
                                new HotKey { Key=Key.G,FunctionKey=EnumFunctionKey.Alt },
                                new HotKey { Key=Key.T,FunctionKey=EnumFunctionKey.Ctrl }
                            }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F6,FunctionKey=EnumFunctionKey.Shift }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F8,FunctionKey=EnumFunctionKey.F8 },
                            ControlKeys=new List<HotKey>
                            {
                                new HotKey { Key=Key.D,FunctionKey=EnumFunctionKey.来天方去地 },
                                new HotKey { Key=Key.Q,FunctionKey=EnumFunctionKey.一日一日 },
                                new HotKey { Key=Key.E,FunctionKey=EnumFunctionKey.一周一周 },
                                new HotKey { Key=Key.P,FunctionKey=EnumFunctionKey.一月一月 }
                            }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F9,FunctionKey=EnumFunctionKey.调整屏幕 }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F12,FunctionKey=EnumFunctionKey.K线 }
                        }
                    }
                },
                 new LayoutHotKey{
                    LayoutName="传统风格2",
                    PluginKeys= new List<PluginHotKey>
                    {
                        new PluginHotKey
                        {
                            // Third layout: identical to the second, including F9 before F12.
                            PluginKey= new  HotKey{Key=Key.F1,FunctionKey=EnumFunctionKey.Ctrl},
                            ControlKeys=new List<HotKey>{new HotKey { Key=Key.C,FunctionKey=EnumFunctionKey.L_WIN } }
                        },
                        new PluginHotKey
                        {
                            PluginKey= new  HotKey{Key=Key.F2,FunctionKey= EnumFunctionKey.Alt},
                            ControlKeys=new List<HotKey>
                            {
                                new HotKey { Key=Key.C,FunctionKey=EnumFunctionKey.L_WIN },
                                new HotKey { Key=Key.A,FunctionKey=EnumFunctionKey.Shift },
                                new HotKey { Key=Key.G,FunctionKey=EnumFunctionKey.Alt },
                                new HotKey { Key=Key.T,FunctionKey=EnumFunctionKey.Ctrl }
                            }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F6,FunctionKey=EnumFunctionKey.Shift }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F8,FunctionKey=EnumFunctionKey.F8 },
                            ControlKeys=new List<HotKey>
                            {
                                new HotKey { Key=Key.D,FunctionKey=EnumFunctionKey.来天方去地 },
                                new HotKey { Key=Key.Q,FunctionKey=EnumFunctionKey.一日一日 },
                                new HotKey { Key=Key.E,FunctionKey=EnumFunctionKey.一周一周 },
                                new HotKey { Key=Key.P,FunctionKey=EnumFunctionKey.一月一月 }
                            }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F9,FunctionKey=EnumFunctionKey.调整屏幕 }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F12,FunctionKey=EnumFunctionKey.K线 }
                        }
                    }
                },
                 new LayoutHotKey{
                    LayoutName="简洁风格",
                    PluginKeys= new List<PluginHotKey>
                    {
                        new PluginHotKey
                        {
                            // Fourth layout: the same entries and order as the first, F12 before
                            // F9.
                            PluginKey= new  HotKey{Key=Key.F1,FunctionKey=EnumFunctionKey.Ctrl},
                            ControlKeys=new List<HotKey>{new HotKey { Key=Key.C,FunctionKey=EnumFunctionKey.L_WIN } }
                        },
                        new PluginHotKey
                        {
                            PluginKey= new  HotKey{Key=Key.F2,FunctionKey= EnumFunctionKey.Alt},
                            ControlKeys=new List<HotKey>
                            {
                                new HotKey { Key=Key.C,FunctionKey=EnumFunctionKey.L_WIN },
                                new HotKey { Key=Key.A,FunctionKey=EnumFunctionKey.Shift },
                                new HotKey { Key=Key.G,FunctionKey=EnumFunctionKey.Alt },
                                new HotKey { Key=Key.T,FunctionKey=EnumFunctionKey.Ctrl }
                            }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F6,FunctionKey=EnumFunctionKey.Shift }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F8,FunctionKey=EnumFunctionKey.F8 },
                            ControlKeys=new List<HotKey>
                            {
                                new HotKey { Key=Key.D,FunctionKey=EnumFunctionKey.来天方去地 },
                                new HotKey { Key=Key.Q,FunctionKey=EnumFunctionKey.一日一日 },
                                new HotKey { Key=Key.E,FunctionKey=EnumFunctionKey.一周一周 },
                                new HotKey { Key=Key.P,FunctionKey=EnumFunctionKey.一月一月 }
                            }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F12,FunctionKey=EnumFunctionKey.K线 }
                        },
                        new PluginHotKey
                        {
                            PluginKey = new HotKey { Key=Key.F9,FunctionKey=EnumFunctionKey.调整屏幕 }
                        }
                    }
                }


            };
        }
    }
}
