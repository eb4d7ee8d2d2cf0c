/*
 * 对 ThreadPool.RegisterWaitForSingleObject 的非阻塞定时器的封装。
 * 主要用于队列服务调用或者事件定时驱动调用。
 * 与 Timer类 不同的是，TaskQueue总是串行的
 */

using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

using Prironor.Log;
namespace Prironor.Common
{
    /// <summary>
    /// 表示一个另外线程上执行的过程结果
    /// </summary>
    public interface ITaskCall
    {
        /// <summary>
        /// 修改过程在另外线程启动时间。
        /// </summary>
        /// <param name="dueTime">启动时间距现在的时间，单位毫秒</param>
        void Notify(int dueTime);
        /// <summary>
        /// 过程是否就绪
        /// </summary>
        void ResetNotify();

        /// <summary>
        /// 取消任务
        /// </summary>
        void Cancel();
    }
    /// <summary>
    /// 任务定时器。它可以反复的设置所需要的启动时间
    /// </summary>
    public interface ITaskTimer : ITaskCall, IDisposable
    {
        /// <summary>
        /// 改变定时器的启动参数。
        /// </summary>
        /// <param name="dueTime">第一次启动时间距现在的毫秒数，无限大表示定时器不启动。</param>
        /// <param name="period">每次启动后，下次启动的时间间隔(单位 毫秒，负值，表示只启动一次),0或6553.59秒以上表示定时器不启动。</param>
        void Change(int dueTime, int period);
        /// <summary>
        /// 取消任务定时器
        /// </summary>
        void Dispose();

        /// <summary>
        /// 暂停计时器
        /// </summary>
        void Pause();

        /// <summary>
        /// 恢复计时器
        /// </summary>
        void Active();
    }

    /// <summary>
    /// Non-generic form whose actions receive an object argument; it adds nothing to
    /// TaskQueue&lt;T&gt;.
    /// </summary>
    public class TaskQueue : TaskQueue<object>
    {

    }
    /// <summary>
    /// Runs queued actions one at a time on thread-pool threads. Items live in one linked list that
    /// also serves as the lock. A single one-shot wait on workingEvent drives ThreadEntry, which
    /// runs every due item and then registers a new wait whose timeout is the time until the
    /// earliest expire, capped at one minute. A new wait is registered only after a pass ends, so
    /// two actions of one queue never run at the same time.
    /// </summary>
    [DebuggerNonUserCode]
    public class TaskQueue<T> : IDisposable
    {

        /// <summary>
        /// 一个项目
        /// </summary>
        private class ItemType : ITaskCall, ITaskTimer
        {
            /// <summary>
            /// Owning queue. Every state change below locks queue.items, the lock ThreadEntry holds
            /// while it scans, so a change never lands in the middle of a scan.
            /// </summary>
            public readonly TaskQueue<T> queue;
            /// <summary>
            /// Due time as DateTime.Now ticks. 0 means due at once, and long.MaxValue means parked:
            /// ThreadEntry neither runs a parked item nor counts it when choosing its wait.
            /// </summary>
            public long expire;
            /// <summary>
            /// long.MinValue marks a one-shot Call item, which is removed when it runs. A positive
            /// value is the repeat interval in ticks. With -1 or 0 the item runs once and then
            /// parks at long.MaxValue while staying in the list.
            /// </summary>
            public long period;
            public Action<T> action;
            public T arg;

            public ItemType(TaskQueue<T> queue)
            {
                this.queue = queue;
            }

            /// <summary>
            /// Converts milliseconds to ticks; a negative dueTime parks the item and a negative
            /// period stores -1. Example: Set(1500, 200) gives expire = now + 15,000,000 ticks and
            /// period = 2,000,000 ticks. Set(x, 0) stores period 0, which ThreadEntry handles like
            /// -1.
            /// </summary>
            public void Set(int dueTime, int period)
            {
                if (dueTime < 0)
                {
                    this.expire = long.MaxValue;
                }
                else
                {
                    expire = DateTime.Now.AddMilliseconds(dueTime).Ticks;
                }
                if (period < 0)
                {
                    this.period = -1;
                }
                else
                {
                    this.period = period * TimeSpan.TicksPerMillisecond;
                }
            }

            public void Change(int dueTime, int period)
            {
                lock (queue.items)
                {
                    Set(dueTime, period);
                    // The worker is woken only when the new values can make the item run. Waking
                    // it makes it recompute its wait, so a shorter dueTime takes effect instead of
                    // waiting out the old timeout.
                    if (dueTime >= 0 || period > 0)
                    {
                        queue.SetEvent();
                    }
                }
            }

            /// <summary>
            /// Turns the item into a one-run item and schedules it only if it is parked; an item
            /// already pending keeps its earlier expire. Example: for an item pending at now+500
            /// ms, Notify(100) leaves it at +500 ms, while on a parked item it sets +100 ms.
            /// </summary>
            public void Notify(int dueTime)
            {
                if (dueTime < 0)
                {
                    throw new ArgumentException("dueTime 不能小于0", "dueTime");
                }
                lock (queue.items)
                {
                    period = -1;
                    if (expire == long.MaxValue)
                    {
                        expire = DateTime.Now.AddMilliseconds(dueTime).Ticks;
                        queue.SetEvent();
                    }

                }
            }

            /// <summary>
            /// Parks the item without removing it, so a later Notify or Change can schedule it
            /// again.
            /// </summary>
            public void ResetNotify()
            {
                lock (queue.items)
                {
                    expire = long.MaxValue;
                    period = -1;
                }
            }

            /// <summary>
            /// Same effect as ResetNotify: the item stays in the list but never becomes due until
            /// Change, Notify or Active.
            /// </summary>
            public void Pause()
            {
                lock (queue.items)
                {
                    expire = long.MaxValue;
                    period = -1;
                }

            }

            /// <summary>
            /// Makes the item due at once for a single run; ThreadEntry then parks it again because
            /// period is -1.
            /// </summary>
            public void Active()
            {
                lock (queue.items)
                {
                    expire = 0;
                    period = -1;
                }
                // Signalled after the lock is released; the worker takes the same lock before it
                // scans.
                queue.SetEvent();
            }

            /// <summary>
            /// Removes the item from its queue. An action that is already running finishes, and
            /// ThreadEntry skips the detached node.
            /// </summary>
            public void Cancel()
            {
                queue.RemoveTimer(this);
            }

            /// <summary>
            /// Same as Cancel.
            /// </summary>
            public void Dispose()
            {
                queue.RemoveTimer(this);
            }

            /// <summary>
            /// Debug text: the argument's own text when there is an argument, otherwise the due
            /// time and the target method.
            /// </summary>
            public override string ToString()
            {
                if (this.arg != null)
                {
                    return this.arg.ToString();
                }
                return new DateTime(expire).ToString() + " => " + action.Method.ToString();
            }
        }

        /// <summary>
        /// Exposes the list that serves as the queue's lock. A caller holding it keeps ThreadEntry
        /// from scanning or from starting the next item.
        /// </summary>
        public Object SyncRoot
        {
            get
            {
                return items;
            }
        }

        readonly LinkedList<ItemType> items = new LinkedList<ItemType>();
        readonly object singleLoker = new object();
        /// <summary>
        /// Auto-reset. A Set made while no wait is registered, or while ThreadEntry is running,
        /// leaves the event signalled, so the next registration fires at once. Several Sets made
        /// before that collapse into one wake-up.
        /// </summary>
        readonly AutoResetEvent workingEvent = new AutoResetEvent(false);


        /// <summary>
        /// Read and written only under the items lock. Once it is true, ThreadEntry returns without
        /// registering a new wait, and AppendItem drops new items.
        /// </summary>
        bool stopped = false;
        /// <summary>
        /// Handle of the pending one-shot wait. It is replaced at the end of each ThreadEntry pass
        /// and unregistered by Stop.
        /// </summary>
        RegisteredWaitHandle currentWait;

        public TaskQueue()
        {
            // The timeout is infinite, so the first pass runs only when an item is added or
            // changed and signals workingEvent.
            currentWait = ThreadPool.RegisterWaitForSingleObject(workingEvent, ThreadEntry, null, Timeout.Infinite, true);
        }

        /// <summary>
        /// 非阻塞的反复调用指定过程直到成功
        /// </summary>
        /// <param name="action">过程</param>
        /// <returns>过程操作接口</returns>
        public ITaskCall Call(Action<T> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            // expire 0 makes the item due on the next pass. period long.MinValue makes ThreadEntry
            // remove the item before running it, so the action runs once.
            ItemType newItem = new ItemType(this)
            {
                expire = 0,
                period = long.MinValue,
                action = action
            };
            AppendItem(newItem);
            return newItem;
        }

        /// <summary>
        /// 非阻塞的反复调用指定过程直到成功
        /// </summary>
        /// <param name="action">过程</param>
        /// <param name="state">过程参数</param>
        /// <returns>过程操作接口</returns>
        public ITaskCall Call(Action<T> action, T state)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            ItemType newItem = new ItemType(this)
            {
                expire = 0,
                period = long.MinValue,
                action = action,
                arg = state,
            };
            AppendItem(newItem);
            return newItem;
        }

        /// <summary>
        /// 设置过程启动的时间
        /// </summary>
        /// <param name="action">过程</param>
        /// <param name="state">过程参数</param>
        /// <param name="dueTime">启动时间距现在的时间，单位毫秒</param>
        /// <returns>过程操作接口</returns>
        public ITaskCall Call(Action<T> action, T state, int dueTime)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            // A negative dueTime yields an expire in the past, so the item runs on the next pass.
            ItemType newItem = new ItemType(this)
            {
                expire = DateTime.Now.AddMilliseconds(dueTime).Ticks,
                period = long.MinValue,
                action = action,
                arg = state
            };
            AppendItem(newItem);
            return newItem;

        }

        /// <summary>
        /// 设置过程启动的时间
        /// </summary>
        /// <param name="action">过程</param>
        /// <param name="state">过程参数</param>
        /// <param name="expire">启动时间</param>
        /// <returns>过程操作接口</returns>
        public ITaskCall Call(Action<T> action, T state, DateTime expire)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            // The ticks are compared with DateTime.Now ticks, so expire is read as local time
            // whatever its Kind.
            ItemType newItem = new ItemType(this)
            {
                expire = expire.Ticks,
                period = long.MinValue,
                action = action,
                arg = state
            };
            AppendItem(newItem);
            return newItem;

        }
        /// <summary>
        /// 创建一个定时器，默认定时器是暂停的。需要使用 定时器本身提供的 Change,Active,Change方法启动定时器。
        /// 当不需要使用定时器的时候，请使用定时器本身的 Dispose() 或者 调用 RemoveTimer
        /// </summary>
        /// <param name="action">过程</param>
        /// <param name="state">过程参数</param>
        /// <returns>返回一个可控制的定时器实例</returns>
        /// <example>
        ///  ITaskTimer timer = queue.CreateTimer(action, arg); //创建实例，并且暂停
        ///  timer.Change(1000, Timeout.Infinite); //启动定时器，一秒钟后执行过程 action ,过程结束后，定时器置为暂停
        ///  timer.Active(); //
        /// </example> 
        public ITaskTimer CreateTimer(Action<T> action, T state)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            ItemType newItem = new ItemType(this);
            // Parked: the item sits in the list, and AppendItem's wake-up finds nothing due until
            // Change, Notify or Active schedules it.
            newItem.Set(-1, -1);
            newItem.action = action;
            newItem.arg = state;
            AppendItem(newItem);
            return newItem;
        }

        /// <summary>
        /// 创建一个定时器，并设置启动时间
        /// </summary>
        /// <param name="action">过程</param>
        /// <param name="state">过程参数</param>
        /// <param name="dueTime">启动时间距现在的毫秒数，无限大表示定时器不启动。</param>
        /// <param name="period">每次启动后，下次启动的时间间隔(单位 毫秒，负值，表示只启动一次),0或6553.59秒以上表示定时器不启动。</param>
        /// <returns>返回一个可控制的定时器实例</returns>
        public ITaskTimer CreateTimer(Action<T> action, T state, int dueTime, int period)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            ItemType newItem = new ItemType(this);
            newItem.Set(dueTime, period);
            newItem.action = action;
            newItem.arg = state;
            AppendItem(newItem);
            return newItem;
        }

        /// <summary>
        /// 删除定时任务
        /// </summary>
        /// <param name="timer">定时任务</param>
        /// <returns>删除成功</returns>
        public bool RemoveTimer(ITaskTimer timer)
        {
            // Only items made by a TaskQueue are accepted. An item belonging to another queue is
            // not in this list, so Remove also returns false for it.
            if (!(timer is ItemType))
            {
                return false;
            }
            ItemType item = timer as ItemType;
            lock (items)
            {
                return items.Remove(item);
            }
        }

        private void AppendItem(ItemType item)
        {
            lock (items)
            {
                // After Stop the item is not added, though Call and CreateTimer still return it.
                if (stopped)
                {
                    return;
                }
                items.AddLast(item);
            }
            // Wakes the worker so it recomputes its wait with the new item included.
            SetEvent();
        }

        private void SetEvent()
        {
            workingEvent.Set();
        }

        /// <summary>
        /// Runs on a thread-pool thread each time the registered wait is signalled or times out.
        /// timeOut is not consulted, because every pass checks all items against the clock. The
        /// items lock is held throughout, except while an action runs.
        /// </summary>
        private void ThreadEntry(Object state, bool timeOut)
        {
            int lefTime;
            lock (items)
            {
                while (true)
                {
                    DateTime now = DateTime.Now;
                    long curTime = now.Ticks;

                    //任务迭代 
                    {
                        LinkedListNode<ItemType> node = items.First;
                        LinkedListNode<ItemType> nodeNext;
                        for (; node != null; node = nodeNext)
                        {
                            // Checked before each item, because Stop can run while the lock is
                            // released around an action.
                            if (stopped)
                            {
                                return;
                            }
                            nodeNext = node.Next;

                            // A node removed by Cancel, RemoveTimer or Clear during the last
                            // action has List and Next both null, so this pass ends here. The
                            // due-time scan below then loops back if any item is still due.
                            if (node.List == null)
                            {
                                continue;
                            }
                            ItemType item = node.Value;
                            // curTime is refreshed after each action, so items that became due
                            // while one ran are picked up in the same pass.
                            if (curTime < item.expire)
                            {
                                continue;
                            }

                            //调整时间

                            if (item.period == long.MinValue)
                            {
                                //一次性任务
                                items.Remove(node);
                            }
                            else if (item.period > 0)
                            {
                                // Moves expire to the first slot after curTime and skips missed
                                // slots instead of replaying them. Example: expire 1000, period
                                // 300 and curTime 1950 give 1000 + (950 / 300 + 1) * 300 = 2200.
                                item.expire = item.expire + ((curTime - item.expire) / item.period + 1) * item.period;
                            }
                            else
                            {
                                // period -1 or 0: the item runs now and is then parked.
                                item.expire = long.MaxValue;
                            }

                            // The item is removed or rescheduled before the lock is released, so
                            // the action can call Change, Notify or Cancel on itself and its new
                            // values stand. Other threads can add or change items while it runs.
                            Monitor.Exit(items);

                            try
                            {
                                item.action(item.arg);
                            }
                            catch (ThreadAbortException)
                            {
                                // A ThreadAbortException is raised again at the end of its catch
                                // block unless it is reset; resetting it lets this thread go on to
                                // the remaining items.
                                Thread.ResetAbort();
                            }
                            catch (Exception ex)
                            {
                                // Any other failure is logged by its message and does not stop the
                                // queue. The item's schedule was already set before the call, so a
                                // one-shot item is gone.
                                NLogger.LogSysWarn(ex.Message, "");
                            }
                            finally
                            {
                                now = DateTime.Now;
                                curTime = now.Ticks;
                                // The lock is taken again in finally, so the loop resumes holding
                                // it even when the action threw.
                                Monitor.Enter(items);
                            }

                        }
                    }

                    if (stopped)
                    {
                        return;
                    }


                    //计算最近任务的时间
                    long nextTime = long.MaxValue;
                    {
                        // Finds the smallest expire - curTime among scheduled items. It is zero or
                        // negative when an item became due during the pass.
                        for (LinkedListNode<ItemType> node = items.First; node != null; node = node.Next)
                        {
                            if (node.Value.expire != long.MaxValue)
                            {
                                long dt = node.Value.expire - curTime;
                                if (dt < nextTime)
                                {
                                    nextTime = dt;
                                }
                            }
                        }
                    }
                    if (nextTime == long.MaxValue)
                    {
                        // Nothing is scheduled, so the next pass starts only on a signal.
                        lefTime = Timeout.Infinite;
                        break;
                    }
                    else
                    {
                        // Converts ticks to whole milliseconds, so anything under 1 ms becomes 0.
                        // The int.MaxValue cap keeps the cast from overflowing.
                        lefTime = (int)Math.Min(nextTime / TimeSpan.TicksPerMillisecond, int.MaxValue);
                        //有最紧迫的任务，迭代
                        if (lefTime <= 0)
                        {
                            // An item is already due, so the scan repeats without releasing the
                            // lock or waiting.
                            continue;
                        }
                        else
                        {
                            //不允许等待超过1分钟
                            if (lefTime > 60000)
                            {
                                // Example: with the earliest item due in 150 s, the wait is 60,000
                                // ms, and the next pass recomputes the wait from the clock.
                                lefTime = 60000; //等待1分钟
                            }
                            break;
                        }
                    }
                }
            }
            // Registered after the lock is released. This is the only place a later pass is
            // scheduled, which keeps passes from overlapping.
            currentWait = ThreadPool.RegisterWaitForSingleObject(workingEvent, ThreadEntry, null, lefTime, true);
        }

        /// <summary>
        /// 清除所有任务
        /// </summary>
        public void Clear()
        {
            // Drops every item, parked timers included, without stopping the queue; an action that
            // is already running still completes.
            lock (items)
            {
                items.Clear();
            }
        }

        /// <summary>
        /// 任务停止
        /// </summary>
        public void Stop()
        {
            // Second and later calls return at once.
            lock (items)
            {
                if (stopped)
                {
                    return;
                }
                stopped = true;
                // Cancels the pending wait so no new pass starts. A pass that has released the
                // lock around an action stops at its next stopped check.
                currentWait.Unregister(workingEvent);
                items.Clear();
                workingEvent.Set();
            }
        }

        /// <summary>
        /// 销毁 
        /// </summary>
        public void Dispose()
        {
            // Stop runs first, so the wait is unregistered before the event is disposed.
            lock (items)
            {
                Stop();
                workingEvent.Dispose();
            }
        }
    }
}
