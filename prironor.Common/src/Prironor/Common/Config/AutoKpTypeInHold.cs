using System;
using System.Windows;
using Prironor.DataModel.Common;
namespace Prironor.Common.Config
{
    /// <summary>
    /// 平台的AutoKpTypeInHold字段
    /// </summary>
    public enum AutoKpTypeInHold
    {
        /// <summary>
        /// 没有持仓超出持仓时 所有品种连锁关闭
        /// </summary>
        AllClose = 0,
        /// <summary>
        /// 没有品种持仓超出持仓时 没有品种连锁
        /// </summary>
        NoneBeyondHold,
        /// <summary>
        /// 没有品种持仓超出持仓时 所有品种都连锁
        /// </summary>
        OpenBeyondHold,
    }


    /// <summary>
    /// 单双向持仓方式（连锁方式）
    /// </summary>
    public enum HoldOperationMode
    {
        /// <summary>
        /// 百分比
        /// </summary>
        Percent = 0,
        /// <summary>
        /// 手数
        /// </summary>
        Volume,
    }

    /// <summary>
    /// 配置的读写操作
    /// </summary>
    public interface IConfigOperator<T> where T : IVersion, new()
    {
        /// <summary>
        /// The configuration object that this operator loads, saves and updates.
        /// </summary>
        T TObject { get; set; }

        /// <summary>
        /// Takes a source object whose Version can be compared with TObject's Version.
        /// </summary>
        void CheckForForceUpdate(T src);

        void Load();

        void Save();

        void Update(T src);
    }

    /// <summary>
    /// 带版本号的配置
    /// </summary>
    public interface IVersion
    {
        /// <summary>
        /// Version number that lets an older saved configuration be told apart from a newer one.
        /// </summary>
        int Version { get; set; }

        /// <summary>
        /// Returns object, so callers must cast the result back to the concrete config type.
        /// </summary>
        object Clone();
    }


    /// <summary>
    /// 对应于平台的 SwitchMode
    /// </summary>
    public enum OrderPanelType
    {
        /// <summary>
        /// 标准式下单面板
        /// </summary>
        StandardOrderPanel=0,
        /// <summary>
        /// 通用式下单面板
        /// </summary>
        CommonOrderPanel,
    }

    /// <summary>
    /// The first member, PROGRAM_DEFAULT, is value 0 and is therefore the default of an unset
    /// field.
    /// </summary>
    public enum ProgramType
    {
        /// <summary>
        /// 无模式
        /// </summary>
        PROGRAM_DEFAULT, 
        /// <summary>
        /// 期货专业版
        /// </summary>
        PROGRAM_FUTURE_NORMAL,
        /// <summary>
        /// 期权常规版
        /// </summary>
        PROGRAM_OPTION_NORMAL,
        /// <summary>
        /// 期权专业版
        /// </summary>
        PROGRAM_OPTION_PROFESSION
        
    }

    /// <summary>
    /// 剩余天数 自然日 交易日
    /// </summary>
    public enum RemainDayModel
    {
        /// <summary>
        /// Explicit values keep the numbers stable if members are reordered.
        /// </summary>
        NATUREDAY = 0,
        TRADINGDAY = 1
    }

    /// <summary>
    /// 快捷键在平台下单面板中执行的操作类型
    /// </summary>
    public enum ShortcutKeyAction
    {
        /// <summary>
        /// The numeric values are fixed explicitly. Renumbering them would change the meaning of
        /// values that are already stored.
        /// </summary>
        None = 0,
        /// <summary>
        /// 有确认的下单
        /// </summary>
        OrderWithConfirm = 1,
        /// <summary>
        /// 无确认的下单
        /// </summary>
        Order = 2,
        /// <summary>
        /// 撤当前
        /// </summary>
        WithdrawCurrent = 3,
        /// <summary>
        /// 全撤
        /// </summary>
        WithdrawAll = 4,
        /// <summary>
        /// 100 sits apart from the action values 0 to 4, so adding actions below it does not shift
        /// it.
        /// </summary>
        Amount = 100
    }

    /// <summary>
    /// 目标盈亏模式
    /// </summary>
    public enum TargetModel
    {
        /// <summary>
        /// 正常模式
        /// </summary>
        NORMAL=0,
        /// <summary>
        /// 期权平价模式
        /// </summary>
        OPTIONPARITY = 1,

    }
    /// <summary>
    /// 不同模式（期权）
    /// </summary>
    public enum VolatilityModel
    {
        /// <summary>
        /// 正常模式
        /// </summary>
        NORMAL = 0,
        /// <summary>
        /// ETF波动率
        /// </summary>
        ETFVOLATILITY = 1,
        /// <summary>
        /// 全品种波动率
        /// </summary>
        ALLVOLATILITY = 2
    }
}
