using System;
using System.Reflection;
using System.Threading;
using VeldaBex.Concert.AccountNavigatorApp;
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
