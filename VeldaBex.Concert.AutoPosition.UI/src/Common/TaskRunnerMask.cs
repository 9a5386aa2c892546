/*
 * Runs an action on a single shared BackgroundWorker while a modal LoadMaskForm showing
 * DisplayMessage blocks the calling UI. When the worker finishes, the completion handler clears
 * the pending action, records an error in LastError if the mask was still visible, closes the mask
 * on its own thread and raises RunWorkerCompleted. A call made while the worker is busy waits and
 * keeps processing window messages until the worker is free.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
namespace VeldaBex.Concert.AutoPosition.UI.Common
{
    /// <summary>
    /// 带进度遮盖的后台任务执行处理
    /// </summary>
    public class TaskRunnerMask
    {
        /// <summary>
        /// 后台执行的最后一个异常
        /// </summary>
        public Exception LastError
        {
            get;
            set;
        }

        /// <summary>
        /// 遮盖显示的文字
        /// </summary>
        public string DisplayMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Handed to each new mask form; it is never signalled here.
        /// </summary>
        private AutoResetEvent autoEvent = new AutoResetEvent(false);
        private static TaskRunnerMask runner;
        private static readonly object syncObj = new object();

        /// <summary>
        /// 进度遮盖框的显示窗口
        /// </summary>
        private UI.Controls.PopupControls.LoadMaskForm proFrm;
        private BackgroundWorker backWorker;
        private bool isShowDialog;
        private Action backAction;

        private TaskRunnerMask()
        {
            InitialBackWorker();
        }

        /// <summary>
        /// Lazily creates the one shared instance, with a second null check inside the lock so two
        /// threads cannot both create it.
        /// </summary>
        public static TaskRunnerMask TaskRunnerInstance
        {
            get
            {
                if (runner == null)
                {
                    lock (syncObj)
                    {
                        if (runner == null)
                        {
                            runner = new TaskRunnerMask();
                        }
                    }
                }
                return runner;
            }
        }

        /// <summary>
        /// Backing delegate for the RunWorkerCompleted event, which adds and removes handlers here
        /// and is raised through OnWorkerCompleted.
        /// </summary>
        private EventHandler<RunWorkerCompletedEventArgs> runWorkerCompleted;

        public event System.EventHandler<RunWorkerCompletedEventArgs> RunWorkerCompleted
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

        public bool IsBusy { get { return backWorker.IsBusy; } }
        private void InitialBackWorker()
        {
            backWorker = new BackgroundWorker();
            backWorker.DoWork += new DoWorkEventHandler(backWorker_DoWork);
            backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Runs after the action finishes, whether it succeeded or threw.
        /// </summary>
        private void backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            backAction = null;
            isShowDialog = false;
            if (proFrm != null && proFrm.Visible)
            {
                if (e.Error != null)
                {
                    // The error is kept only when the mask form is still visible.
                    LastError = e.Error;
                }
                // Invoke makes the form close on the thread that owns it.
                proFrm.Invoke(new Action(() => proFrm.Close()));
            }
            // Subscribers are notified whether or not the mask was open, and the event args carry
            // any error.
            OnWorkerCompleted(e);
        }
        private void backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread before the action.
            VeldaBex.Shared.LocalizationEngine.UpdateCultureInfo();
            if (backAction != null)
            {
                backAction();
            }
        }

        public void RunAction(Action action)
        {
            // Waits for any previous run to finish, pumping messages and sleeping 10 ms per pass,
            // so the UI stays responsive while it waits.
            lock (this)
            {
                while (backWorker.IsBusy)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            LastError = null;
            proFrm = new UI.Controls.PopupControls.LoadMaskForm(DisplayMessage);
            proFrm.AutoEvent = autoEvent;
            backAction = action;
            // The worker must start before ShowDialog, because ShowDialog blocks this thread until
            // the completion handler closes the form.
            backWorker.RunWorkerAsync();
            proFrm.ShowDialog();
        }

        public void RunAction(Action action, bool async)
        {
            lock (this)
            {
                while (backWorker.IsBusy)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }



            LastError = null;
            backAction = action;
            // When async is false, the action runs on the calling thread with no mask and no
            // completion event, and its exceptions reach the caller instead of LastError.
            if (!async)
            {
                backAction();
                return;
            }


            proFrm = new UI.Controls.PopupControls.LoadMaskForm(DisplayMessage);
            proFrm.AutoEvent = autoEvent;
            backWorker.RunWorkerAsync();
            proFrm.ShowDialog();

        }

        /// <summary>
        /// Called at the end of the completion handler and can be overridden to run on every
        /// completion.
        /// </summary>
        protected virtual void OnWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            if (runWorkerCompleted != null)
            {
                runWorkerCompleted(this, e);

            }
        }
    }
}
