using System;
using System.Collections.Generic;

namespace VeldaBex.Shared.ProgressTask
{
    /// <summary>
    /// One step of a run, taking the given share (0..1) of the level it was added to.
    /// </summary>
    public class ProgressTask
    {
        internal ProgressTask(double start, double span)
        {
            this.Start = start;
            this.Span = span;
        }

        internal double Start { get; private set; }

        internal double Span { get; private set; }
    }
}

namespace VeldaBex.Shared
{
    /// <summary>
    /// Progress told in steps: a run is split into weighted tasks, a task into a new level of
    /// tasks, and the bar shows the share of the whole that the ended tasks cover.
    /// </summary>
    public partial class TaskRunner
    {
        private const int ProgressTaskMax = 100;
        private readonly Stack<ProgressTask.ProgressTask> progressLevels = new Stack<ProgressTask.ProgressTask>();
        private ProgressTask.ProgressTask currentProgressTask;
        private double progressPosition;

        public void BeginAllProgressTasks()
        {
            progressLevels.Clear();
            currentProgressTask = new ProgressTask.ProgressTask(0, 1);
            progressPosition = 0;
            ReportProgress(this, 0, ProgressTaskMax);
        }

        public void BeginNewLevelProgressTask()
        {
            progressLevels.Push(currentProgressTask ?? new ProgressTask.ProgressTask(progressPosition, 1 - progressPosition));
        }

        public ProgressTask.ProgressTask AddProgressTask(double share)
        {
            ProgressTask.ProgressTask level = progressLevels.Count > 0 ? progressLevels.Peek() : new ProgressTask.ProgressTask(0, 1);
            currentProgressTask = new ProgressTask.ProgressTask(progressPosition, level.Span * share);
            return currentProgressTask;
        }

        public void EndProgressTask(ProgressTask.ProgressTask task)
        {
            progressPosition = Math.Min(1, task.Start + task.Span);
            ReportProgress(this, (int)(progressPosition * ProgressTaskMax), ProgressTaskMax);
        }

        public void EndNewLevelProgressTask()
        {
            if (progressLevels.Count > 0)
            {
                currentProgressTask = progressLevels.Pop();
            }
        }

        public void EndAllProgressTasks()
        {
            progressLevels.Clear();
            currentProgressTask = null;
            progressPosition = 1;
            ReportProgress(this, ProgressTaskMax, ProgressTaskMax);
        }

        /// <summary>
        /// The older four-flag form of RunAction: the last flag, which every caller sets, switches
        /// nothing here.
        /// </summary>
        public void RunAction(Action action, bool supportCancel, bool showProgressDialog, bool reportProgress)
        {
            RunAction(null, action, supportCancel, showProgressDialog);
        }

        /// <summary>
        /// Runs the action as RunAction does, the dialog first showing the message.
        /// </summary>
        public void RunAction2(Action action, bool supportCancel, bool showProgressDialog, string message, int virtualValue, bool showMessage)
        {
            RunAction(null, () =>
            {
                if (showMessage)
                {
                    ReportMessage(this, message, virtualValue);
                }
                action();
            }, supportCancel, showProgressDialog);
        }

        /// <summary>
        /// Runs function(selection, propertyName, value) from the packed {propertyName, value,
        /// selection} arguments behind the progress dialog.
        /// </summary>
        public void RunFunction(Action<object, string, object> function, object[] args, bool validateObject = true, bool ignoreEventFlag = true)
        {
            RunAction(() => function(args[2], (string)args[0], args[1]), false, true);
        }
    }
}
