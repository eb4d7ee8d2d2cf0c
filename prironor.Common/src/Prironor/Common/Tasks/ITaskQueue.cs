/*
 * Contract for queuing tasks and reporting a task's WorkResult with a URL.
 */
using Prironor.Common.Utilities;

namespace Prironor.Common.Tasks
{
    interface ITaskQueue
    {
        void AddTask(ITask t);
        void Notify(ITask t, WorkResult wr, string url);
    }
}
