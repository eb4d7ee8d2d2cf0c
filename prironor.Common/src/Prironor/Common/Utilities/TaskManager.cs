/*
 * Declares the contracts for repeated task work. An ITask names itself and returns a WorkResult,
 * passing a message back by reference. A manager accepts tasks and is notified of each outcome
 * with that message. Timers can be changed, paused, re-armed and activated. Enums cover
 * initialisation steps, language and theme.
 */
using Prironor.DataModel.Common;
using Prironor.DataModel.Order.Response;
using Prironor.DataModel.PBox.Request;
using Prironor.DataModel.PBox.Response;
using Prironor.Log.Loging;
using Prironor.Log.Loging.Log4Net;
using Prironor.Utility;
using System;
using System.Windows;

namespace Prironor.Common.Utilities
{
    /// <summary>
    /// 具体任务回调
    /// </summary>
    public interface ITask
    {
        /// <summary>
        /// 获取当前任务的描述
        /// </summary>
        /// <returns></returns>
        string GetTaskName();

        /// <summary>
        /// 实际业务处理（大约以N秒钟为单位被调用）
        /// </summary>
        /// <param name="msg"></param>
        /// <returns>处理结果</returns>
        WorkResult Work(ref string msg);
    }

    /// <summary>
    /// 退出任务管理器接口
    /// </summary>
    interface IExitTaskManager
    {
        void AddTask(ITask task);
        /// <summary>
        /// Receives the result and the message the task wrote through its ref parameter.
        /// </summary>
        void Notify(ITask task, WorkResult ret, string msg);
    }


    public interface ITaskCall
    {
        void Cancel();
    }
    /// <summary>
    /// 任务定时器记录
    /// </summary>
    public interface ITaskTimer : IDisposable
    {
        void Change(int dueTime, int period);
        void Pause();
        void Notify(int dueTime);
        void ResetNotify();
        void Active();
    }
    /// <summary>
    /// 任务工作结果
    /// </summary>
    public enum WorkResult
    {
        Initial,
        Finish,
        Error,
        AsynWait
    }

    /// <summary>
    /// 初始化标志
    /// </summary>
    public enum InitFlag
    {
        /// <summary>
        /// One flag per data set: PBox units and products, then order, trade, hold and funds for
        /// each of Futu, Secu and Sopt.
        /// </summary>
        PBoxTUnit,
        PBoxProd,
        FutuOrder,
        FutuTrade,
        FutuHold,
        FutuFunds,
        SecuOrder,
        SecuTrade,
        SecuHold,
        SecuFunds,
        SoptOrder,
        SoptTrade,
        SoptHold,
        SoptFunds,
    }
    #region 语言（从配置文件中读，如果没有按系统语言）

    /// <summary>
    /// Member names use an underscore where culture names use a hyphen.
    /// </summary>
    public enum MtLanguage
    {
        zh_CN, en_US
    }
    public enum MtTheme
    {
        Dark, Light
    }
    #endregion
}
