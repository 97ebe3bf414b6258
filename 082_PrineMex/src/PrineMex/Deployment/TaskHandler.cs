/*
 * Limits how many not-yet-started tasks run at once, using a running count kept in the shared scan
 * configuration and checked against its maximum. Tasks over the limit wait in a queue. When a task
 * finishes, its continuation lowers the count and starts the next queued task under the same lock.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using PrineMex.BL;

namespace PrineMex.Deployment
{
    public class TaskHandler : ITaskHandler
    {
        private readonly IScanConfig scanConfig;
        private readonly ConcurrentQueue<Task> _TaskQueue = new ConcurrentQueue<Task>();
        private readonly object _threadLock = new object();

        public TaskHandler(IScanConfig scanConfig)
        {
            this.scanConfig = scanConfig ?? throw new ArgumentNullException(nameof(scanConfig));
        }

        public void AddTask(Task t)
        {
            lock (_threadLock)
            {
                // With a maximum of 2 and 2 running, the task is queued.
                if (scanConfig.DeploymentThreads < scanConfig.MaxDeploymentThreads)
                {
                    AddAndRunTask(t);
                }
                else
                {
                    _TaskQueue.Enqueue(t);
                }
            }
        }

        private void runNextTask()
        {
            if (_TaskQueue.TryDequeue(out var t))
            {
                AddAndRunTask(t);
            }
        }

        /// <summary>
        /// The task must not be started yet, because Start is called here.
        /// </summary>
        private void AddAndRunTask(Task e)
        {
            scanConfig.DeploymentThreads++;
            e.ContinueWith(i =>
            {
                // The lock keeps the decrement and the dequeue atomic with respect to AddTask's
                // check.
                lock (_threadLock)
                {
                    scanConfig.DeploymentThreads--;
                    runNextTask();
                }
            });
            e.Start();
        }
    }
}
