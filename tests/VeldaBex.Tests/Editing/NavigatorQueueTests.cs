using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VeldaBex.Concert.AccountNavigatorApp;
using VeldaBex.Concert.AccountNavigatorApp.Controls;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using Xunit;

namespace VeldaBex.Tests.Editing
{
    /// <summary>
    /// The account navigator's action queue, which runs tree-node actions one at a time.
    /// The queue types are internal, so they are reached by reflection.
    /// </summary>
    public class NavigatorQueueTests
    {
        private static readonly Assembly App = typeof(CascadeStatusStyleUpdator).Assembly;

        [Fact]
        public void Queue_RunsLaterActionsAfterAnActionThrew()
        {
            object manager = NewManager(false);
            Assert.Throws<TargetInvocationException>(() => Enqueue(manager, () => { throw new InvalidOperationException(); }));

            bool ran = false;
            Enqueue(manager, () => ran = true);

            Assert.True(ran);
        }

        [Fact]
        public void Queue_WorkerTakesAnActionOnlyUnderTheLockThatEnqueueTakes()
        {
            object manager = NewManager(true);
            object queue = manager.GetType().GetField("excuterQueue").GetValue(manager);
            using (var ran = new ManualResetEvent(false))
            {
                lock (queue)
                {
                    Enqueue(manager, () => ran.Set());
                    Assert.False(ran.WaitOne(500));
                }

                Assert.True(ran.WaitOne(5000));
            }
        }

        [Fact]
        public void Tree_RemovesANodeFromAWorkerWhileTheWindowThreadSetsTheSelection()
        {
            Exception failure = null;
            var window = new Thread(() =>
            {
                try
                {
                    var account = new FenvitorAccount(7);
                    using (var control = (AccountNavigatorControl)Activator.CreateInstance(typeof(AccountNavigatorControl), true))
                    {
                        control.CreateControl();
                        control.RootNode.Nodes.Add(NavigatorNode.Create(account));

                        // The worker's removal waits for this thread, which sets the selection
                        // before it takes its messages again.
                        var worker = new Thread(() => control.Remove(account)) { IsBackground = true };
                        worker.Start();
                        while ((worker.ThreadState & ThreadState.WaitSleepJoin) == 0)
                            Thread.Sleep(10);
                        control.SelectedNavigatorNode = null;
                        while (worker.IsAlive)
                            Application.DoEvents();

                        Assert.Equal(0, control.RootNode.Nodes.Count);
                    }
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            }) { IsBackground = true };
            window.SetApartmentState(ApartmentState.STA);
            window.Start();

            Assert.True(window.Join(TimeSpan.FromSeconds(20)));
            Assert.Null(failure);
        }

        private static object NewManager(bool useThread)
        {
            return Activator.CreateInstance(App.GetType("VeldaBex.Concert.AccountNavigatorApp.Queue.QueueManager"), new object[] { useThread });
        }

        private static void Enqueue(object manager, Action action)
        {
            object workItem = Activator.CreateInstance(App.GetType("VeldaBex.Concert.AccountNavigatorApp.Queue.QueueWorkItem"), action);
            object excuter = Activator.CreateInstance(App.GetType("VeldaBex.Concert.AccountNavigatorApp.Queue.QueueExcuter"), workItem);
            manager.GetType().GetMethod("Enqueue").Invoke(manager, new[] { excuter });
        }
    }
}
