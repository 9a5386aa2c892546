using System.Threading;

namespace VeldaBex.Concert.BackgroundExecution
{
    /// <summary>
    /// Runs background jobs, at most NumberOfConcurrentTasks at a time; later ones wait for a
    /// free slot.
    /// </summary>
    public class BackgroundExecutionManager
    {
        private static readonly BackgroundExecutionManager instance = new BackgroundExecutionManager();

        private readonly object locker = new object();

        private int running;

        private int numberOfConcurrentTasks = 10;

        public static BackgroundExecutionManager Instance
        {
            get { return instance; }
        }

        public int NumberOfConcurrentTasks
        {
            get { return numberOfConcurrentTasks; }
            set
            {
                lock (locker)
                {
                    numberOfConcurrentTasks = value;
                    Monitor.PulseAll(locker);
                }
            }
        }

        public void Start(BackgroundExecutor executor)
        {
            var thread = new Thread(() =>
            {
                lock (locker)
                {
                    while (running >= numberOfConcurrentTasks)
                    {
                        Monitor.Wait(locker);
                    }
                    running++;
                }
                try
                {
                    executor.Execute();
                }
                finally
                {
                    lock (locker)
                    {
                        running--;
                        Monitor.PulseAll(locker);
                    }
                }
            })
            {
                IsBackground = true,
                Name = "BackgroundExecution " + executor.ID
            };
            thread.Start();
        }

        public void Cancel(BackgroundExecutor executor)
        {
            executor.Cancel();
        }
    }
}
