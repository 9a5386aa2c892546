using System;

namespace VeldaBex.Concert.BackgroundExecution.Contracts
{
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(BackgroundRunningState oldState, BackgroundRunningState newState)
        {
            OldState = oldState;
            NewState = newState;
        }

        public BackgroundRunningState OldState { get; private set; }

        public BackgroundRunningState NewState { get; private set; }
    }

    public class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(object changeContext)
        {
            ChangeContext = changeContext;
        }

        /// <summary>What changed; its type is the job's own.</summary>
        public object ChangeContext { get; private set; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }
}
