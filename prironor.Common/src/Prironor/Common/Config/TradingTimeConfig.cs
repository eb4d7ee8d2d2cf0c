/*
 * Holds a versioned list of trading time windows, offers a fixed default set of four windows, and
 * clones the list entry by entry through AutoCopy.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Prironor.Common.Config
{
    public class TradingTimeConfig : IVersion
    {
        /// <summary>
        /// Initialized here so a new config, including the one Clone builds, already has a list to
        /// add to.
        /// </summary>
        private List<TradingTimeConfigInfo> _TradingTimeConfigInfos = new List<TradingTimeConfigInfo>();
        public int Version
        {
            get;
            set;
        }

        public List<TradingTimeConfigInfo> TradingTimeConfigInfos
        {
            get { return _TradingTimeConfigInfos; }
            set { _TradingTimeConfigInfos = value; }
        }

        public ObservableCollection<TradingTimeConfigInfo> GetDefaultTradingTimeConfig()
        {
            // Builds a new collection on each call, so editing the result never changes later
            // defaults; it does not touch TradingTimeConfigInfos.
            return new ObservableCollection<TradingTimeConfigInfo>() { 
                new TradingTimeConfigInfo(){BeginTime = 205930,EndTime=235959},
                new TradingTimeConfigInfo(){BeginTime = 0,EndTime=22930},
                new TradingTimeConfigInfo(){BeginTime = 85930,EndTime=112930},
                new TradingTimeConfigInfo(){BeginTime = 125930,EndTime=145930},
            };
        }
        public object Clone()
        {
            TradingTimeConfig config = new TradingTimeConfig();
            foreach (TradingTimeConfigInfo itm in this.TradingTimeConfigInfos)
            {
                TradingTimeConfigInfo info = Extend.Util.AutoCopy<TradingTimeConfigInfo>(itm);
                config.TradingTimeConfigInfos.Add(info);
            }
            return config;
        }
    }

}
