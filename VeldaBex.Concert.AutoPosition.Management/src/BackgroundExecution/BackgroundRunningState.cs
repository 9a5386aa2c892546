namespace VeldaBex.Concert.BackgroundExecution
{
    /// <summary>
    /// Life of a background job. A job that ends by itself passes through Completed; a cancelled
    /// job goes from Running straight to Stopped.
    /// </summary>
    public enum BackgroundRunningState
    {
        Ready,
        Starting,
        Running,
        Pausing,
        Completed,
        Stopped
    }
}
