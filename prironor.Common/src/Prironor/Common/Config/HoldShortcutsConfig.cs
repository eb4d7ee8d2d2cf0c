/*
 * Stores a versioned list of holding operations, each with an offset character, a mode, a value
 * and a checked flag, and selects them by offset. As an IVersion it is cloned, version-compared
 * and persisted by ConfigOperator. Clone copies each operation with Util.AutoCopy. GetDefault
 * builds a fresh preset list and leaves the stored one unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Prironor.Common.Extend;

namespace Prironor.Common.Config
{
    /// <summary>
    /// 持仓快捷操作配置设置
    /// </summary>
    public class HoldShortcutsConfig : IVersion
    {
        #region Public Methods

        /// <summary>
        /// 构造函数
        /// </summary>
        public HoldShortcutsConfig() 
        {
            // Gives a non-null list after construction, which Clone and GetOperationsByOffset
            // enumerate.
            HoldOperations = new List<HoldOperation>();
        }

        /// <summary>
        /// 按开平类型获取操作
        /// </summary>
        /// <param name="offset">开平类型</param>
        /// <returns></returns>
        public List<HoldOperation> GetOperationsByOffset(char offset)
        {
            // Returns a new list, in stored order. An offset with no operations gives an empty
            // list.
            return HoldOperations.Where(op => op.Offset == offset).ToList();
        }
        #endregion Public Methods
        #region Public Properties

        /// <summary>
        /// 持仓操作配置
        /// </summary>
        public List<HoldOperation> HoldOperations { get; set; }

        /// <summary>
        /// 配置文件版本号
        /// </summary>
        public int Version { get; set; }

        #endregion Public Properties

        /// <summary>
        /// 实现克隆接口
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Version stays 0 here. ConfigOperator.Update copies it after cloning.
            var cloneConfig = new HoldShortcutsConfig();
            foreach (var item in this.HoldOperations)
            {
                var cloneItem = Util.AutoCopy(item);
                cloneConfig.HoldOperations.Add(cloneItem);
            }
            return cloneConfig;
        }


        /// <summary>
        /// Three percent presets per offset, 33, 50 and 100, with only the 100 preset checked. The
        /// result is not assigned to HoldOperations here.
        /// </summary>
        public List<HoldOperation> GetDefault()
        {
            return new List<HoldOperation>() 
            {
                new HoldOperation() { Offset = '1', Mode = HoldOperationMode.Percent, Value = 33, IsChecked = false },
                new HoldOperation() { Offset = '1', Mode = HoldOperationMode.Percent, Value = 50, IsChecked = false },
                new HoldOperation() { Offset = '1', Mode = HoldOperationMode.Percent, Value = 100, IsChecked = true },
                new HoldOperation() { Offset = '2', Mode = HoldOperationMode.Percent, Value = 33, IsChecked = false },
                new HoldOperation() { Offset = '2', Mode = HoldOperationMode.Percent, Value = 50, IsChecked = false },
                new HoldOperation() { Offset = '2', Mode = HoldOperationMode.Percent, Value = 100, IsChecked = true },
            };
        }
    }
}
