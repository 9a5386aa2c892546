/*
 * Runs one Action at a time on a BackgroundWorker, optionally behind a modal ProgressForm, and
 * passes start, progress, completion and message events on to subscribers. One shared instance is
 * handed out through TaskRunnerInstance. RunAction waits for any earlier run to finish, stores the
 * action and options in instance fields, starts the worker, and then blocks in ShowDialog when a
 * dialog is requested. In that mode the worker thread waits on the AutoResetEvent given to the
 * form before it runs the action. The completion handler clears the action, closes the form on its
 * own thread and raises RunWorkerCompleted.
 */
using System;
using System.ComponentModel;
using VeldaBex.Concert.StringManagement.ErrorMessage;
using VeldaBex.Shared.MessageManage;
using System.Threading;

namespace VeldaBex.Shared
{
    public partial class TaskRunner
    {
        /// <summary>
        /// Lock used only for the lazy creation of the shared instance.
        /// </summary>
        private static readonly object syncObj = new object();
        private static TaskRunner runner;

        private TaskRunner()
        {
            // The worker handlers are wired once per instance, and every run reuses this same
            // BackgroundWorker.
            InitialBackWorker();
        }

        private ProgressForm proFrm;
        private BackgroundWorker backWorker;
        private bool isShowDialog;
        /// <summary>
        /// Action of the current run; RunAction sets it and the completion handler clears it.
        /// </summary>
        Action backAction = null;
        private event EventHandler<RunWorkerCompletedEventArgs> runWorkerCompleted;
        private event EventHandler<ProgressChangedEventArgs> progressChanged;
        private event EventHandler<DoWorkEventArgs> runWorderStarted;
        private event Action<string> messageReported;
        public event EventHandler<RunWorkerCompletedEventArgs> RunWorkerCompleted
        {
            add
            {
                runWorkerCompleted += value;
            }
            remove
            {
                runWorkerCompleted -= value;
            }
        }

        public event EventHandler<DoWorkEventArgs> RunWorderStarted
        {
            add
            {
                runWorderStarted += value;
            }
            remove
            {
                runWorderStarted -= value;
            }
        }

        public event Action<string> MessageReported
        {
            add
            {
                messageReported += value;
            }
            remove
            {
                messageReported -= value;
            }
        }

        public bool IsBusy
        {
            get
            {
                return backWorker.IsBusy;
            }
        }

        /// <summary>
        /// Starts unsignalled, so a run with a dialog blocks in DoWork until something sets this
        /// event. The progress form receives it through AutoEvent.
        /// </summary>
        private AutoResetEvent autoEvent = new AutoResetEvent(false);

        private void InitialBackWorker()
        {
            backWorker = new BackgroundWorker();
            backWorker.DoWork += new DoWorkEventHandler(backWorker_DoWork);
            backWorker.ProgressChanged += new ProgressChangedEventHandler(backWorker_ProgressChanged);
            backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backWorker_RunWorkerCompleted);
        }

        private void backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the action returns or throws. A cancelled run clears the pending flag,
            // and clearing isShowDialog stops later Report calls from writing to the form.
            backAction = null;
            if (e.Cancelled)
            {
                isCancelPending = false;
            }
            isShowDialog = false;

            // An exception from the action is stored in LastError only in this branch, that is,
            // while a progress form is visible. Completion subscribers still get it through
            // e.Error.
            if (proFrm != null && proFrm.Visible)
            {
                if (e.Error != null)
                {
                    this.LastError = e.Error;
                }
                // Close is passed through Invoke so it runs on the thread that owns the form.
                proFrm.Invoke(new Action(() =>
                {
                    proFrm.Close();
                }));
            }

            OnWorkerCompleted(e);
        }

        private void backWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OnWorkerProgressChanged(e);
        }

        private void backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // On the worker thread, the culture update runs first, then the started event, then
            // the action.
            LocalizationEngine.UpdateCultureInfo();
            OnWorkerStarted(e);
            if (backAction != null)
            {
                // With a dialog, the action waits here for the AutoResetEvent so that it does not
                // start before the event is set.
                if (isShowDialog)
                {
                    autoEvent.WaitOne();
                }
                backAction();
            }
        }

        public Exception LastError
        {
            get;
            set;
        }

        private bool isCancelPending;
        public bool IsCancelPending
        {
            get
            {
                return isCancelPending;
            }
        }

        private bool allowCancel;
        public bool AllowCancel
        {
            get
            {
                return allowCancel;
            }
            set
            {
                allowCancel = value;

                // The setter can turn cancellation support on but never off; setting false leaves
                // the worker's current setting in place.
                if (allowCancel)
                {
                    backWorker.WorkerSupportsCancellation = true;
                }
            }
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged
        {
            add
            {
                progressChanged += value;
            }
            remove
            {
                progressChanged -= value;
            }
        }

        public void RunAction(Action action, bool supportCancel, bool showProgressDialog)
        {
            RunAction(null, action, supportCancel, showProgressDialog);
        }

        private Action m_cancel = null;
        public void RunAction(Action cancel, Action action, bool supportCancel, bool showProgressDialog)
        {
            // While an earlier run is still busy, this pumps Windows messages every 10 ms, so a
            // caller on the UI thread keeps handling input while it waits.
            lock (this)
            {
                while (backWorker.IsBusy)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            // Per-run state is reset before the worker starts, because DoWork reads backAction and
            // isShowDialog on the worker thread.
            m_cancel = cancel;
            isShowDialog = showProgressDialog;
            LastError = null;
            AllowCancel = supportCancel;
            isCancelPending = false;
            if (isShowDialog)
            {
                proFrm = new ProgressForm();
                proFrm.AutoEvent = autoEvent;
            }
            backAction = action;
            backWorker.RunWorkerAsync();

            // The worker is started before ShowDialog because ShowDialog blocks the caller until
            // the form closes, and the completion handler is what closes it.
            if (isShowDialog)
            {
                proFrm.ShowDialog();
            }
        }

        public void CancelTask()
        {
            // Worker cancellation is requested only when AllowCancel is set, and it only raises
            // flags that the action has to check through IsCancelPending or the worker. The
            // optional cancel callback runs either way, on the caller's thread.
            if (allowCancel)
            {
                this.isCancelPending = true;
                backWorker.CancelAsync();
            }
            if (m_cancel != null)
            {
                m_cancel();
            }
        }

        protected virtual void OnWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            if (runWorkerCompleted != null)
            {
                runWorkerCompleted(this, e);
            }
        }

        protected virtual void OnWorkerStarted(DoWorkEventArgs e)
        {
            if (runWorderStarted != null)
            {
                runWorderStarted(this, e);
            }
        }

        protected virtual void OnMessageReported(string e)
        {
            if (messageReported != null)
            {
                messageReported(e);
            }
        }

        protected virtual void OnWorkerProgressChanged(ProgressChangedEventArgs e)
        {
            if (progressChanged != null)
            {
                progressChanged(this, e);
            }
        }

        public void ReportMessage(object reporter, string message)
        {
            ReportMessage(reporter, message, 0);
        }
        public void ReportMessage(object reporter, string message, int progress)
        {
            // Writes to the progress form only during a dialog run; MessageReported fires in both
            // modes.
            if (isShowDialog)
            {
                proFrm.ReportWrite(reporter, null, MessageType.Information, message, progress, null);
            }

            OnMessageReported(message);
        }

        public void ReportProgress(object reporter, int progress, int max)
        {
            if (isShowDialog)
            {
                proFrm.SetMaxProgress(max);
                proFrm.RefreshProgress(null, progress);
            }
        }

        public void ReportProgress(object reporter, int virtualValue)
        {
            // Uses proFrm directly in every mode, switching it to animated display with
            // virtualValue as the maximum.
            proFrm.SetAnimate(true);
            proFrm.SetMaxProgress(virtualValue);
        }

        public static TaskRunner TaskRunnerInstance
        {
            get
            {
                // Double-checked locking: the outer null test skips the lock once the instance
                // exists, and the inner test stops two early callers from each creating one.
                if (runner == null)
                {
                    lock (syncObj)
                    {
                        if (runner == null)
                        {
                            runner = new TaskRunner();
                        }
                    }
                }
                return runner;
            }
        }
    }
}
