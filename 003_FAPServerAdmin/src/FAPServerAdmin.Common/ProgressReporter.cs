using System;
using System.Threading;
using System.Threading.Tasks;

namespace FAPServerAdmin.Common
{
    /// <summary>runs continuations and progress updates on the thread that made it, the UI thread</summary>
    public class ProgressReporter
    {
        private readonly TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();

        public Task RegisterContinuation(Task task, Action action)
        {
            return task.ContinueWith(t => action(), CancellationToken.None, TaskContinuationOptions.None, scheduler);
        }

        public Task ReportProgress(Action action)
        {
            return Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, scheduler);
        }
    }
}
