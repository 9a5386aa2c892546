using System;
using VeldaBex.Concert.BackgroundExecution.Contracts;

namespace VeldaBex.Concert.BackgroundExecution
{
    /// <summary>
    /// A job that BackgroundExecutionManager runs on its own thread, reporting its state,
    /// progress and errors through events raised on that thread.
    /// </summary>
    public abstract class BackgroundExecutor
    {
        public long ID { get; set; }

        public BackgroundRunningState State { get; private set; }

        public bool IsCancelling { get; private set; }

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public event EventHandler<ErrorEventArgs> Error;

        /// <summary>
        /// The job itself; it should return soon after IsCancelling turns true.
        /// </summary>
        protected abstract void Run();

        public virtual void Cancel()
        {
            IsCancelling = true;
        }

        internal void Execute()
        {
            SetState(BackgroundRunningState.Starting);
            SetState(BackgroundRunningState.Running);
            try
            {
                Run();
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
            if (!IsCancelling)
            {
                SetState(BackgroundRunningState.Completed);
            }
            SetState(BackgroundRunningState.Stopped);
        }

        protected void ReportProgress(object changeContext)
        {
            var handler = ProgressChanged;
            if (handler != null)
            {
                handler(this, new ProgressChangedEventArgs(changeContext));
            }
        }

        protected void OnError(Exception error)
        {
            var handler = Error;
            if (handler != null)
            {
                handler(this, new ErrorEventArgs(error));
            }
        }

        private void SetState(BackgroundRunningState newState)
        {
            var oldState = State;
            State = newState;
            var handler = StateChanged;
            if (handler != null)
            {
                handler(this, new StateChangedEventArgs(oldState, newState));
            }
        }
    }
}
