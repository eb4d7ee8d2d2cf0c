/*
 * Runs a set of registered ITask objects and reports one combined result through OnFinished. Tasks
 * are added with AddTask, then Start calls each task's Work. If every task returns a final result
 * straight away, OnFinished fires on a new thread. Otherwise a background thread waits up to
 * timeout milliseconds on exitEvent. Asynchronous tasks report back through Notify, which under
 * taskLock records the result. Once no result is Initial or AsynWait, Notify clears state, sets
 * exitEvent and calls OnFinished. If the wait times out first, timeOutDeal reports instead and
 * clears bRunning, so later Notify calls are ignored.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Mt.Log;

namespace Prironor.Common.Utilities
{
    //工作结果
    class TaskResult
    {
        /// <summary>
        /// Ret and Msg are public fields rather than properties so that Start can pass Msg by ref
        /// into Work.
        /// </summary>
        public WorkResult Ret;
        public string Msg;

        public TaskResult()
        {
            Ret = WorkResult.Initial;
            Msg = string.Empty;
        }
    }
    public class ExitTaskManager:IExitTaskManager
    {
        protected ExitTaskManager()
        {
            tasks = new ConcurrentDictionary<ITask,TaskResult>();
        }
        /// <summary>
        /// One shared instance. The constructor is protected, so other code reaches it through
        /// GetInstance or a subclass.
        /// </summary>
        private static ExitTaskManager exitTaskManager
            = new ExitTaskManager();
        public static ExitTaskManager GetInstance()
        {
            return exitTaskManager;
        }

        //待完成的任务
        private ConcurrentDictionary<ITask, TaskResult> tasks;

        //退出等待任务就绪事件，解决初始化阶段调用任务结果接口的情况
        private AutoResetEvent exitEvent = new AutoResetEvent(false);
        /// <summary>
        /// This event stays unset until Start takes the asynchronous path. A Notify arriving while
        /// Start is still calling Work therefore waits until every Work call has returned. Being
        /// manual-reset, it stays set for later runs.
        /// </summary>
        private System.Threading.ManualResetEvent initedEvent = new System.Threading.ManualResetEvent(false);

        //多线程调用锁
        private Object taskLock = new Object();
        /// <summary>
        /// True from Start until the first clear(); Notify drops results while it is false.
        /// </summary>
        bool bRunning;
        //超时时间(毫秒)
        private int timeout = 3000;
        /// <summary>
        /// Must be assigned before Start, since it is invoked without a null check. The resulting
        /// exception is logged in Start's thread and in timeOutDeal's caller, but reaches the
        /// caller in Notify.
        /// </summary>
        public Action<bool,List<string>> OnFinished;
        
        #region 外部借口

        /// <summary>
        /// 任务开启入口
        /// </summary>
        /// <returns>返回值true表示需要退出，否则表示所有工作都已经完成，无需退出</returns>
        public bool Start()
        {
            // With no tasks, false is returned and OnFinished is never called.
            if (tasks.Count()==0)
            {
                return false;
            }
            bRunning = true;

            foreach(var task in tasks)
            {
                try
                {
                    // A Work that throws is logged and leaves its result Initial, which keeps the
                    // run on the asynchronous path until Notify or the timeout resolves it.
                    task.Value.Ret = task.Key.Work(ref task.Value.Msg);
                }
                catch (Exception ex)
                {
                    NLogger.LogSysError(ex, "ExitTaskManager.Work");
                }
            }

            //若均已经完成，则无需等待异步返回
            if (tasks.Where( x => x.Value.Ret == WorkResult.Initial 
                    || x.Value.Ret == WorkResult.AsynWait).Count() == 0)
            {

                // Unlike Notify and timeOutDeal, this path does not call clear(), so the results
                // and bRunning stay as Work left them.
                List<String> msgs = new List<string>();
                bool ret = true;
                foreach (var task in tasks)
                {
                    if (task.Value.Ret == WorkResult.Error)
                    {
                        msgs.Add(task.Value.Msg);
                        ret = false;
                    }
                }

                // OnFinished runs on a new thread so Start can return at once. Threads are
                // foreground by default, so this one keeps the process alive until the callback
                // returns.
                var t = new Thread(() =>
                {
                    try
                    {
                        OnFinished(ret, msgs);
                    }
                    catch (Exception ex)
                    {
                        Mt.Log.NLogger.LogSysError(ex, "ExitTaskManager Call OnFinished");
                    }
                });
                t.Start();
                return true;
            }

            //若有工作需要等待异步，则开启超时线程
            initedEvent.Set();
            // The waiter is a background thread, so a pending wait does not keep the process
            // alive. If exitEvent is not set within timeout (3000 ms), it reports through
            // timeOutDeal.
            var orgThread = new Thread(() =>
                {
                    //是否超时，超时则清理未完成任务
                    if (exitEvent.WaitOne(timeout) == false)
                    {
                        try
                        {
                            timeOutDeal();
                        }
                        catch (Exception ex)
                        {
                            Mt.Log.NLogger.LogSysError(ex, "ExitTaskManager Call timeOutDeal");
                        }
                    }
                });
            orgThread.IsBackground = true;
            orgThread.Start();

            return true;
        }

        /// <summary>
        /// 添加需要等待结束的任务
        /// 多线程时此接口不能在Start调用后调用，否则会导致Task无法回调
        /// </summary>
        public void AddTask(ITask task)
        {
            // TryAdd ignores a task that is already registered, so adding the same ITask twice
            // keeps one entry under the task's own equality.
            tasks.TryAdd(task, new TaskResult());
        }

        /// <summary>
        /// 工作结束后由工作者通知
        /// 只能被任务线程调用。若需要异步操作，先由外部start函数调用任务开始工作，
        /// 然后开启异步线程完成工作，完成后异步线程通知
        /// 不能存在线程Join等待异步，会导致死锁
        /// </summary>
        /// <param name="task">任务类</param>
        /// <param name="ret">任务执行结果</param>
        /// <param name="msg">任务执行失败原因</param>
        public void Notify(ITask task, WorkResult ret, string msg)
        {
            initedEvent.WaitOne();//必须等到初始化完毕

            lock (taskLock)//锁上保证done是正确的，且事件触发时队列中已经没有元素
            {
                // A result arriving after the run has completed or timed out is dropped here.
                if (bRunning==false)
                {
                    return;
                }
                TaskResult taskRet;
                //不加锁时，存在对不同线程的写入和读取队列带来的问题
                if (tasks.TryGetValue(task,out taskRet))
                {
                    taskRet.Ret = ret;
                    taskRet.Msg = msg;
                }

                if (tasks.Where(x => x.Value.Ret == WorkResult.Initial 
                    || x.Value.Ret == WorkResult.AsynWait).Count() == 0)
                {
                    bool bsucc = true;
                    List<string> msgs = new List<string>();
                    //有失败的项，则操作失败
                    foreach (var item in tasks)
                    {
                        if(item.Value.Ret == WorkResult.Error)
                        {
                            bsucc = false;
                            msgs.Add(item.Value.Msg);
                        }
                    }
                    // Results are reset and bRunning cleared before OnFinished runs. exitEvent.Set
                    // then releases the waiter thread so it does not call timeOutDeal. OnFinished
                    // runs on the notifying thread while taskLock is held.
                    clear();
                    //发出事件解除工作前等待阻塞
                    exitEvent.Set();
                    OnFinished(bsucc, msgs);
                }
            }
        }

        #endregion
        
        //超时未完成操作者处理
        private void timeOutDeal()
        {
            lock (taskLock)
            {
                // A lazy query that is evaluated by Count and again by foreach, both before
                // clear() resets the results. Error tasks report their message; tasks still
                // Initial or AsynWait are reported as timed out.
                var tasksNoFinish = tasks.Where(x=>x.Value.Ret!=WorkResult.Finish);
                List<string> msgs = new List<string>();
                if (tasksNoFinish.Count() > 0)
                {
                    foreach (var item in tasksNoFinish)
                    {
                        if (item.Value.Ret == WorkResult.Error)
                        {
                            msgs.Add("["+item.Key.GetTaskName()+"]"+item.Value.Msg);
                        }
                        else
                        {
                            msgs.Add("[" + item.Key.GetTaskName() + "]超时");
                        }
                    }
                }
                clear();
                // A timeout always reports false.
                OnFinished(false,msgs);
            }
        }

        //清空所有对象
        private void clear()
        {
            bRunning = false;
            // Results return to Initial while the tasks stay registered, so a later Start runs the
            // same set again.
            foreach(var task in tasks)
            {
                task.Value.Ret=WorkResult.Initial;
                task.Value.Msg=string.Empty;
            }
        }
    }
}
