/*
 * Runs a delegate through a ThreadWorker while loading indicators cover the given controls. Start
 * shows every LoadingCircleDriver and then starts the worker; on completion, CompleteHandle hides
 * them and passes a WorkCompletedArgument carrying the cancel flag and error to the caller's
 * callback. Cancel stops the worker and hides the indicators at once. The static Work helpers
 * build and start a worker in one call, keeping a typed result in a closure shared by the work and
 * completion delegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Threading;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Concert.StringManagement.Common;

namespace VeldaBex.Concert.Common
{
    public class UIThreadWorker
    {
        private Action<WorkCompletedArgument> completeAction;
        public UIThreadWorker(Action workAction, Action<WorkCompletedArgument> completeAction, params LoadingCircleDriver[] waitingContainers)
        {
            if (workAction == null)
                throw new ArgumentNullException("workAction");

            // A null indicator array becomes an empty sequence, so Start, Cancel and
            // CompleteHandle can loop without null checks.
            Waitings = waitingContainers == null ? Enumerable.Empty<LoadingCircleDriver>() : waitingContainers;
            this.completeAction = completeAction;
            ThreadWorker = new ThreadWorker();
            ThreadWorker.DoWork = workAction;
            // Completed is wired to the virtual CompleteHandle, so subclasses can change
            // completion handling; completeAction itself may be null.
            ThreadWorker.Completed = CompleteHandle;
        }

        public UIThreadWorker(Action workAction, Action<WorkCompletedArgument> complateAction, params Control[] waitingContainers)
            : this(workAction, complateAction, ConvertToWaiting(waitingContainers))
        {
        }

        public IEnumerable<LoadingCircleDriver> Waitings { get; private set; }

        public ThreadWorker ThreadWorker { get; private set; }

        /// <summary>
        /// Indicators are hidden before completeAction runs, including when the work failed or was
        /// cancelled.
        /// </summary>
        protected virtual void CompleteHandle(ThreadWorkerCompletedEventArg completeEventArgs)
        {
            foreach (var item in Waitings)
            {
                (item).HideLoading();
            }

            if (completeAction != null)
                completeAction(ConvertToWorkCompletedArgument(completeEventArgs));
        }

        public void Cancel()
        {
            ThreadWorker.Cancel();
            foreach (var item in Waitings)
            {
                item.HideLoading();
            }
        }

        public void Start()
        {
            foreach (var item in Waitings)
            {
                item.ShowLoading();
            }

            ThreadWorker.Start();
        }

        public static UIThreadWorker Work(Action workAction, Action completedAction, params Control[] waitingContainers)
        {
            return Work(workAction, completedAction, ConvertToWaiting(waitingContainers));
        }

        public static UIThreadWorker Work(Action workAction, Action completedAction, params LoadingCircleDriver[] waitingContainers)
        {
            var worker = new UIThreadWorker(workAction, e =>
            {
                // An error from the work is rethrown inside the completion callback, and
                // completedAction runs only when there was no error and no cancel.
                if (e.Error != null)
                    throw e.Error;

                if (!e.IsCancel)
                    completedAction();

            }, waitingContainers);

            worker.Start();
            return worker;
        }

        public static UIThreadWorker Work<TData>(Func<TData> workFun, Action<TData> completedAction, params Control[] waitingContainers)
        {
            return Work(workFun, completedAction, ConvertToWaiting(waitingContainers));
        }

        public static UIThreadWorker Work<TData>(Func<TData> workFun, Action<TData> completedAction, params LoadingCircleDriver[] waitingContainers)
        {
            // data is shared by both lambdas: the work sets it and the completion reads it, and
            // only after a run with no error or cancel.
            TData data = default(TData);
            var worker = new UIThreadWorker(() =>
            {
                data = workFun();
            }, e =>
            {
                if (e.Error != null)
                    throw e.Error;

                if (!e.IsCancel)
                    completedAction(data);

            }, waitingContainers);

            worker.Start();
            return worker;
        }

        /// <summary>
        /// Unlike the other helpers, this one calls completedAction on every outcome and leaves
        /// checking Error and IsCancel to the caller; data stays default(TData) when workFun did
        /// not finish.
        /// </summary>
        public static UIThreadWorker Work<TData>(Func<TData> workFun, Action<TData, WorkCompletedArgument> completedAction, params LoadingCircleDriver[] waitingContainers)
        {
            TData data = default(TData);
            var worker = new UIThreadWorker(() =>
            {
                data = workFun();
            }, e =>
            {
                completedAction(data, e);

            }, waitingContainers);

            worker.Start();
            return worker;
        }

        private static WorkCompletedArgument ConvertToWorkCompletedArgument(ThreadWorkerCompletedEventArg completeEventArgs)
        {
            return new WorkCompletedArgument(completeEventArgs.IsCancelled, completeEventArgs.Error);
        }

        private static LoadingCircleDriver[] ConvertToWaiting(Control[] waitingContainers)
        {
            // Null or empty input yields an empty array, so no indicator is created.
            if (waitingContainers == null || waitingContainers.Length == 0)
            {
                return new LoadingCircleDriver[0];
            }

            // Each control gets its driver from LoadingCircleDriver.GetLoadingCircle with the
            // localized "Loading" text; ToArray runs the lazy Select once, so this happens here
            // rather than on every pass over Waitings.
            var result = waitingContainers.Select(container =>
            {
                var circle = LoadingCircleDriver.GetLoadingCircle(container);
                circle.SetLoadingText(StringManagement.Common.SR.GetString("Loading"));
                return circle;
            });

            return result.ToArray();
        }
    }
}
