/*
 * The threading entry points the plug-ins receive instead of calling Task.Factory, ThreadPool and new Thread directly,
 * so that tests can run the work synchronously. ThreadingServices hands out the framework's own implementations.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SeldeVan.Waf.Utility.Threading
{
    public interface IThreadingServices
    {
        ITaskFactory TaskFactory { get; }

        IThreadPool ThreadPool { get; }

        IThreadFactory ThreadFactory { get; }
    }

    public interface ITask
    {
        bool Wait(TimeSpan timeout);
    }

    public interface ITaskFactory
    {
        ITask StartNew(Action action, CancellationToken cancellationToken);
    }

    public interface IThreadPool
    {
        bool QueueUserWorkItem(WaitCallback callback);
    }

    public interface IThreadFactory
    {
        Thread CreateThread(ThreadStart start);
    }

    public class ThreadingServices : IThreadingServices
    {
        public ITaskFactory TaskFactory
        {
            get { return new FrameworkTaskFactory(); }
        }

        public IThreadPool ThreadPool
        {
            get { return new FrameworkThreadPool(); }
        }

        public IThreadFactory ThreadFactory
        {
            get { return new FrameworkThreadFactory(); }
        }

        private sealed class FrameworkTask : ITask
        {
            private readonly Task task;

            public FrameworkTask(Task task)
            {
                this.task = task;
            }

            public bool Wait(TimeSpan timeout)
            {
                return task.Wait(timeout);
            }
        }

        private sealed class FrameworkTaskFactory : ITaskFactory
        {
            public ITask StartNew(Action action, CancellationToken cancellationToken)
            {
                return new FrameworkTask(Task.Factory.StartNew(action, cancellationToken));
            }
        }

        private sealed class FrameworkThreadPool : IThreadPool
        {
            public bool QueueUserWorkItem(WaitCallback callback)
            {
                return System.Threading.ThreadPool.QueueUserWorkItem(callback);
            }
        }

        private sealed class FrameworkThreadFactory : IThreadFactory
        {
            public Thread CreateThread(ThreadStart start)
            {
                return new Thread(start) { IsBackground = true };
            }
        }
    }
}
