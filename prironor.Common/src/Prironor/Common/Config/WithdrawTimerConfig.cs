/*
 * Holds a versioned list of withdraw timer entries, whose default set is empty, and clones the
 * list by copying each entry through AutoCopy.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Prironor.Common.Config
{
    public class WithdrawTimerConfig : IVersion
    {
        private List<WithdrawTimerConfigInfo> _WithdrawTimerConfigInfos = new List<WithdrawTimerConfigInfo>();
        public int Version
        {
            get;
            set;
        }

        public List<WithdrawTimerConfigInfo> WithdrawTimerConfigInfos
        {
            get { return _WithdrawTimerConfigInfos; }
            set { _WithdrawTimerConfigInfos = value; }
        }

        public ObservableCollection<WithdrawTimerConfigInfo> GetDefaultWithdrawTimerConfig()
        {
            // Returns a new empty collection on each call, so there are no default timers.
            return new ObservableCollection<WithdrawTimerConfigInfo>();
        }
        public object Clone()
        {
            // The new config starts with its own empty list, so copied entries never land in the
            // source list.
            WithdrawTimerConfig config = new WithdrawTimerConfig();
            foreach (WithdrawTimerConfigInfo itm in this.WithdrawTimerConfigInfos)
            {
                WithdrawTimerConfigInfo info = Extend.Util.AutoCopy<WithdrawTimerConfigInfo>(itm);
                config.WithdrawTimerConfigInfos.Add(info);
            }
            return config;
        }
    }

}
