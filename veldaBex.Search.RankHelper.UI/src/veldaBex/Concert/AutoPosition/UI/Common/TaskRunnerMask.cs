/*
 * Runs a delegate on a BackgroundWorker while a modal LoadMaskForm is shown, and closes the form
 * when the work finishes. One shared instance is reached through TaskRunnerInstance. The RunAction
 * overloads store the delegate, start the worker and block the caller in ShowDialog until the
 * completion handler closes the form. That handler records the worker's exception in LastError and
 * raises RunWorkerCompleted, except in the generic overload, which wires its own worker and
 * handlers and then restores the default worker.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using VeldaBex.Concert.AutoPosition.UI.Controls.PopupControls;
using System.Threading;

namespace VeldaBex.Concert.AutoPosition.UI.Common
{
    /// <summary>
    /// 封装遮罩层
    /// </summary>
    public class TaskRunnerMask
    {
        private static readonly Object syncObj = new object();

        private static TaskRunnerMask runner;

        private LoadMaskForm proFrm;

        private BackgroundWorker backWorker;

        private bool isShowDialog = false;

        private Action backAction;

        private EventHandler<RunWorkerCompletedEventArgs> runWorkerCompleted;

        public event EventHandler<RunWorkerCompletedEventArgs> RunWorkerCompleted
        {
            add { runWorkerCompleted += value; }
            remove { runWorkerCompleted -= value; }
        }

        AutoResetEvent autoEvent = new AutoResetEvent(false);


        private TaskRunnerMask()
        {
            InitialBackWorker();
        }

        public static TaskRunnerMask TaskRunnerInstance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating an
                // instance.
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

        public bool IsBusy
        {
            get { return backWorker.IsBusy; }
        }

        private void InitialBackWorker()
        {
            backWorker = new BackgroundWorker();
            backWorker.DoWork += backWorker_DoWork;
            backWorker.RunWorkerCompleted += backWorker_RunWorkerCompleted;
        }

        private void backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            backAction = null;
            isShowDialog = false;

            //异步线程执行完毕，关闭进度条
            if (proFrm != null && proFrm.Visible)
            {
                // LastError is set only while the mask form is still visible, so an error that
                // arrives after the form was closed is not recorded here.
                if (e.Error != null)
                    LastError = e.Error;
                // Closing the modal form is what returns control from ShowDialog in RunAction.
                proFrm.Invoke(new Action(() => proFrm.Close()));
            }
            OnWorkerCompleted(e);
        }

        private void backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread on every run, before the action.
            Shared.LocalizationEngine.UpdateCultureInfo();
            if (backAction != null)
            {
                backAction();
            }
        }

        public Exception LastError { get; set; }

        public String DisplayMessage { get; set; }

        /// <summary>
        /// 模式窗体调用方法
        /// </summary>
        /// <param name="action"></param>
        public void RunAction(Action action)
        {
            //等待后台作业完成            
            lock (this)
            {
                // Pumps messages while waiting so the UI stays responsive; the lock makes
                // concurrent callers wait one at a time and is released before the new run starts.
                while (backWorker.IsBusy)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }


            LastError = null;
            proFrm = new LoadMaskForm(DisplayMessage);
            proFrm.AutoEvent = autoEvent;
            backAction = action;
            //在后台启用一个线程调用指定的action
            backWorker.RunWorkerAsync();
            proFrm.ShowDialog();
        }


        /// <summary>
        /// 模式窗体调用方法
        /// </summary>
        /// <param name="action"></param>
        public void RunAction(Action action, bool async)
        {
            //等待后台作业完成            
            lock (this)
            {
                while (backWorker.IsBusy)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }

            LastError = null;
            backAction = action;

            // With async false the action runs directly on the calling thread: no mask is shown,
            // the worker is not used and RunWorkerCompleted is not raised, and any exception
            // reaches the caller.
            if (!async)
            {
                backAction();
                return;
            }

            proFrm = new LoadMaskForm(DisplayMessage);
            proFrm.AutoEvent = autoEvent;
            //在后台启用一个线程调用指定的action
            backWorker.RunWorkerAsync();
            proFrm.ShowDialog();
        }

        /// <summary>
        /// 模式窗体调用方法
        /// </summary>
        /// <param name="runAction"></param>
        /// <param name="completedAction"></param>
        public void RunAction<T>(Func<T> runAction, Action<T> completedAction)
        {
            LastError = null;
            proFrm = new LoadMaskForm(DisplayMessage);
            proFrm.Owner = veldaBex.Search.RankHelper.UI.AccountManagement.BaseForm;
            proFrm.AutoEvent = autoEvent;

            //局部后台线程处理类,每次执行都需要新的实例来做委托处理传入的方法
            backWorker = new BackgroundWorker();
            backWorker.DoWork += (s, e) =>
            {
                if (runAction != null)
                    e.Result = runAction();
            };

            backWorker.RunWorkerCompleted += (s, e) =>
            {
                // Restores a fresh default worker so that later non-generic RunAction calls get
                // the original handlers.
                InitialBackWorker();
                isShowDialog = false;
                if (proFrm != null && proFrm.Visible)
                {
                    if (e.Error != null)
                        LastError = e.Error;
                    proFrm.Invoke(new Action(() =>
                    {
                        proFrm.Hide();
                        proFrm.Close();
                    }));
                }

                // completedAction runs only when the work did not throw, and it receives
                // runAction's return value cast back to T.
                if (completedAction != null && e.Error == null)
                    completedAction((T)e.Result);
            };
            //在后台启用一个线程调用指定的action
            backWorker.RunWorkerAsync();
            proFrm.ShowDialog();
        }

        protected virtual void OnWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            if (runWorkerCompleted != null)
            {
                runWorkerCompleted(this, e);
            }
        }
    }
}
