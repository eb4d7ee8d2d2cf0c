/*
 * Holds a versioned list of self-selected quote entries and makes a copy whose entries are new
 * objects carrying each source entry's Code, ExchangeType and DisplayIndex.
 */
using System.Collections.Generic;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 自选行情 config
    /// </summary>
    public class SelfHqConfig : IVersion
    {
        /// <summary>
        /// 自选行情code
        /// </summary>
        private static List<Prironor.DataModel.Common.SelfHqInfo> _selfHqList;

        /// <summary>
        /// Backed by a static field, so all instances read and write the same list.
        /// </summary>
        public List<Prironor.DataModel.Common.SelfHqInfo> SelfHqList
        {
            get { return _selfHqList; }
            set { _selfHqList = value; }
        }

        public int Version { get; set; }

        public object Clone()
        {
            SelfHqConfig config = new SelfHqConfig();
            config.Version = Version;
            // Taken before the next line replaces the shared list; read afterwards, it would
            // already be the new empty list.
            List<Prironor.DataModel.Common.SelfHqInfo> source = SelfHqList;
            config.SelfHqList = new List<Prironor.DataModel.Common.SelfHqInfo>();
            foreach (Prironor.DataModel.Common.SelfHqInfo p in source)
            {
                config.SelfHqList.Add(new Prironor.DataModel.Common.SelfHqInfo() { Code = p.Code, ExchangeType = p.ExchangeType, DisplayIndex = p.DisplayIndex });
            }
            return config;
        }
    }
}
