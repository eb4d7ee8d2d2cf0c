/*
 * Tracks the InitFlag loading steps of a login. AddTask registers each step, and RmTask marks one
 * done and publishes this object through the shared event aggregator so progress can be shown.
 * When every step is done, RmTask stops the timer and calls the callback. StartTask also starts a
 * 60-second repeating timer that asks the callback each tick; once it returns true, the timer is
 * closed and RmTask ignores further calls. GetDownInfo and CurFinishInfo build localized text from
 * resource strings through GetTag.
 */
using HSUCF.WPF.Core;
using Prironor.Common.Config;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prironor.Common.Utilities
{
    public class LoginProgress
    {
        /// <summary>
        /// Number of AddTask calls. ClearTask copies it into FinishTask to show full progress.
        /// </summary>
        public int TotalTask;
        /// <summary>
        /// Incremented only when RmTask removes a flag that is still pending, so a repeated call
        /// with the same flag does not over-count.
        /// </summary>
        public int FinishTask;
        /// <summary>
        /// Set by a timer tick whose callback returned true, or by the completion branch of RmTask.
        /// Once it is set, RmTask ignores later calls.
        /// </summary>
        private bool IsLoginSucc;
        /// <summary>
        /// sb1 backs GetDownInfo and sb2 backs CurFinishInfo. Each is cleared and refilled under
        /// the tasks lock.
        /// </summary>
        StringBuilder sb1 = new StringBuilder();
        StringBuilder sb2 = new StringBuilder();
        Func<LoginProgress, bool> taskCb;
        List<InitFlag> tasks;
        System.Timers.Timer tmer;
        public string CurFinishInfo;
        /// <summary>
        /// Set from outside. While it is true, IsFinished returns false, so RmTask never reaches
        /// the completion callback.
        /// </summary>
        public bool IsTimeOut { get; set; }
        public LoginProgress(Func<LoginProgress, bool> cb)
        {
            IsTimeOut = false;
            TotalTask = 0;
            FinishTask = 0;
            tasks = new List<InitFlag>();
            taskCb = cb;
            tmer = new System.Timers.Timer(60000);
            // System.Timers.Timer raises Elapsed on a thread-pool thread. Each tick asks the
            // callback whether login is done and closes the timer once it answers true.
            tmer.Elapsed += new System.Timers.ElapsedEventHandler((obj, ags) => {
                if (taskCb(this))
                {
                    IsLoginSucc = true;
                    ((System.Timers.Timer)obj).Close();
                }
            });
            tmer.Interval = 60000;
            // Repeats every 60 s until the callback returns true or RmTask stops the timer.
            tmer.AutoReset = true;
        }

        public void StartTask() 
        {
            // Ticks start only here; RmTask can still complete the login before StartTask is
            // called.
            tmer.Start();
        }
        /// <summary>
        /// 往任务队列添加一个任务
        /// </summary>
        /// <param name="flag"></param>
        public void AddTask(InitFlag flag)
        {
            lock (tasks)
            {
                // Adding the same flag twice counts two tasks and keeps two entries; each RmTask
                // call removes one of them.
                TotalTask++;
                tasks.Add(flag);
            }
        }

        /// <summary>
        /// 从任务队列中移除一个任务
        /// </summary>
        /// <param name="flag"></param>
        public void RmTask(InitFlag flag)
        {
            if (IsLoginSucc)
                return;
            lock (tasks)
            {
                 
                // A flag that is not pending changes no counter, but progress is still published
                // below.
                if (tasks.Contains(flag))
                {
                    FinishTask++;
                    tasks.Remove(flag);
                    sb2.Clear();
                    // The resource string is a format whose {0} receives the step name from
                    // GetTag.
                    CurFinishInfo = sb2.AppendFormat(ResourceUtility.LoadString("strLoginQuerySucceed"), GetTag(flag)).ToString();
                }
            }
            // Published on every call, outside the lock, with this object as the payload.
            UcfContext.EventAggregator.Publish(this, true);
            if (IsFinished() && !IsLoginSucc)
            {
                tmer.Stop();
                IsLoginSucc = true;
                // The callback's result is not used here, because IsLoginSucc is already set.
                taskCb(this);
            }
        }
        /// <summary>
        /// 清除任务队列（登录成功）
        /// </summary>
        public void ClearTask()
        {
            // Marks all tasks done for display without stopping the timer or setting IsLoginSucc.
            // Subscribers receive the update before the list is emptied.
            FinishTask = TotalTask;
            UcfContext.EventAggregator.Publish(this, true);
            tasks.Clear(); 
        }
        /// <summary>
        /// 获取剩余的任务队列
        /// </summary>
        /// <returns></returns>
        public List<InitFlag> GetRestTask()
        {
            List<InitFlag> ret = null;
            lock (tasks)
            {
                // The copy is taken under the lock, so callers can iterate it while tasks change.
                ret = new List<InitFlag>(tasks);
            }
            return ret;
        }

        /// <summary>
        /// 判断登录进度是否完成了登录
        /// </summary>
        /// <returns>是否完成登录过程</returns>
        public bool IsFinished()
        {
            if (IsTimeOut)
            {
                 return false;
            }
            return (this.TotalTask == this.FinishTask);
        }
        /// <summary>
        /// Flags without a case give an empty name.
        /// </summary>
        string GetTag(InitFlag flag)
        {
            string ret = string.Empty;
            switch (flag)
            {
                case InitFlag.PBoxTUnit:
                    ret = ResourceUtility.LoadString("strTradingUnit");
                    break;
                case InitFlag.PBoxProd:
                    ret = ResourceUtility.LoadString("strProductInfo");
                    break;
                case InitFlag.FutuOrder:
                    ret = ResourceUtility.LoadString("strFutureCommission");
                    break;
                case InitFlag.FutuTrade:
                    ret = ResourceUtility.LoadString("strFutureTrades");
                    break;
                case InitFlag.FutuHold:
                    ret = ResourceUtility.LoadString("strFuturePosition");
                    break;
                case InitFlag.FutuFunds:
                    ret = ResourceUtility.LoadString("strFutureFund");
                    break;
                case InitFlag.SecuOrder:
                    ret = ResourceUtility.LoadString("strSecurityCommission");
                    break;
                case InitFlag.SecuTrade:
                    ret = ResourceUtility.LoadString("strSecurityTrades");
                    break;
                case InitFlag.SecuHold:
                    ret = ResourceUtility.LoadString("strSecurityPosition");
                    break;
                case InitFlag.SecuFunds:
                    ret = ResourceUtility.LoadString("strSecurityFund");
                    break;
                
                
                case InitFlag.SoptOrder:
                    ret = ResourceUtility.LoadString("strStockOptionCommission");
                    break;
                case InitFlag.SoptTrade:
                    ret = ResourceUtility.LoadString("strStockOptionTrades");
                    break;
                case InitFlag.SoptHold:
                    ret = ResourceUtility.LoadString("strStockOptionPosition");
                    break;
                case InitFlag.SoptFunds:
                    ret = ResourceUtility.LoadString("strStockOptionFund");
                    break;
                default:
                    ret = string.Empty;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 获取同步信息
        /// </summary>
        /// <returns>返回信息</returns>
        public string GetDownInfo()
        {
            lock (tasks)
            { 
                sb1.Clear();
                foreach (InitFlag flag in tasks)
                {
                    string str = GetTag(flag);
                    sb1.Append(str);
                    sb1.Append("、");
                }
                // Example: pending FutuOrder and FutuHold give the strQuerying text followed by
                // the two names joined by 、, with the trailing separator cut. No pending tasks
                // gives an empty string without the prefix.
                if (sb1.Length > 0)
                {
                    sb1.Insert(0, ResourceUtility.LoadString("strQuerying"));
                    sb1.Remove(sb1.Length - "、".Length, "、".Length);
                }
                return sb1.ToString();
            }
        }
    }
}
