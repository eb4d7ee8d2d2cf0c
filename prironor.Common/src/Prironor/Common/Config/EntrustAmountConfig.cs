/*
 * Holds a versioned list of default order quantities, each keyed by exchange, type code and
 * contract code, and resolves the quantity for one contract. As an IVersion it can be cloned,
 * version-checked and persisted by ConfigOperator. Clone copies each entry through Util.AutoCopy
 * into a new list. GetEntrustAmount scans the entries once and returns at once on an exact
 * exchange-and-contract match. Otherwise it falls back through three wildcard levels and gives -1
 * when none of them applies.
 */
using Prironor.Common.Extend;
using System.Collections.Generic;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 组合账户-委托手数默认设置
    /// 说明：
    /// 1.交易所区分只有实际合约时，设置Exchange为所属交易所，合约为填入的合约代码
    /// 2.只有虚拟合约时，交易所区分为全部，合约为虚拟合约，生成规则为“PRODUCTCODE”+”_“+Uderlyingcode+”_”+YYYYMM----中金所沪深300股指期权，上交所上证50ETF期权。默认设置为1请填入正整数
    /// </summary>
    public class EntrustAmountConfig : IVersion
    {
        /// <summary>
        /// Initialized here so that the constructor and Clone can add entries without creating a
        /// list first.
        /// </summary>
        private List<EntrustAmountInfo> _EntrustAmountConfigInfos = new List<EntrustAmountInfo>();
        /// <summary>
        /// 构造函数
        /// </summary>
        public EntrustAmountConfig()
        {
        }

        /// <summary>
        /// 配置文件版本号
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// 数据信息
        /// </summary>
        public List<EntrustAmountInfo> EntrustAmountConfigInfos
        {
            get { return _EntrustAmountConfigInfos; }
            set { _EntrustAmountConfigInfos = value; }
        }

        /// <summary>
        /// 实现克隆接口
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Version is not copied. ConfigOperator.Update assigns it after cloning.
            var cloneEntrustAmountConfig = new EntrustAmountConfig();
            foreach (var item in EntrustAmountConfigInfos)
            {
                var cloneItem = Util.AutoCopy(item);

                cloneEntrustAmountConfig.EntrustAmountConfigInfos.Add(cloneItem);
            }
            return cloneEntrustAmountConfig;
        }

        /// <summary>
        /// 根据交易所类型和合约代码获得指定的委托数量
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public int GetEntrustAmount(string exchange, string type, string code)
        {
            // -1 marks a fallback level as unmatched. A later matching entry overwrites an earlier
            // one, so within a level the last match in list order wins.
            int allDefalutAmount = -1, allTypeDefaultAmount = -1, allTypeContractCodeAmount = -1;
            foreach (EntrustAmountInfo item in EntrustAmountConfigInfos)
            {
                // An exact exchange and contract code match returns at once, even when wildcard
                // entries matched earlier in the loop.
                if (item.ExchangeType.Equals(exchange) && !string.IsNullOrEmpty(item.ContractCode) && item.ContractCode.Equals(code))
                {
                    return item.EntrustAmount;
                }
                // Because of the else-if chain, one entry counts for at most one level. The chain
                // checks the all-exchange test first, then exchange plus all types, then exchange
                // plus type plus all contracts.
                if (ConfigManager.GetInstance().IsAllExsits(item.ExchangeType))//全部交易所默认设置全部合约的委托数量
                {
                    allDefalutAmount = item.EntrustAmount;
                }
                else if (item.ExchangeType.Equals(exchange) && ConfigManager.GetInstance().IsAllExsits(item.HQTypeCode))//单交易所中所有有效合约类型
                {
                    allTypeDefaultAmount = item.EntrustAmount;
                }
                else if (item.ExchangeType.Equals(exchange) && !string.IsNullOrEmpty(item.HQTypeCode) && item.HQTypeCode.Equals(type) && !string.IsNullOrEmpty(item.ContractCode) && ConfigManager.GetInstance().IsAllExsits(item.ContractCode))//指定交易所后指定合约类型和交易品组合
                {
                    allTypeContractCodeAmount = item.EntrustAmount;
                }
            }

            // After an exact match, the order of priority is: exchange plus type with a wildcard
            // contract, then exchange with a wildcard type, then the all-exchange default.
            // Example: an all-exchange entry of 5 and an entry for exchange X with a wildcard type
            // of 3 give 3 for X and 5 for any other exchange. With neither entry the result is -1.
            if (allTypeContractCodeAmount == -1)
            {
                if (allTypeDefaultAmount == -1)
                    return allDefalutAmount;
                else
                    return allTypeDefaultAmount;
            }
            else
                return allTypeContractCodeAmount;
        }

        /// <summary>
        /// 获取默认委托数量设置信息
        /// </summary>
        /// <returns>默认设置</returns>
        public System.Collections.ObjectModel.ObservableCollection<EntrustAmountInfo> GetDefaultEntrustAmountConfig()
        {
            // Builds a single catch-all row, using ConfigManager's current all-field as both
            // exchange type and name, with quantity 1.
            return new System.Collections.ObjectModel.ObservableCollection<EntrustAmountInfo>() { new EntrustAmountInfo() { ExchangeType = ConfigManager.GetInstance().GetCurrentAllField(), ExchangeName = ConfigManager.GetInstance().GetCurrentAllField(), EntrustAmount = 1 } };
        }
    }
}
