/*
 * Counts outstanding units of background work and signals when they are all done. SetStart sets
 * the expected count and raises BeforeStartAction before IsRunning becomes true. Each SetBackWork
 * subtracts finished units under a lock; when the count reaches exactly zero, IsRunning turns
 * false and CallBackAction is raised. For example, after SetStart(3), calls of SetBackWork(1),
 * SetBackWork(1) and SetBackWork(1) leave 2, 1 and then 0, and only the third raises the callback.
 */
using System;

namespace VeldaBex.Concert.Common
{
    public class ThreadWaitSwitch
    {
        private int WaitCount;
        public bool IsRunning { get; private set; }
        private object locker = new object();

        public ThreadWaitSwitch()
        {
            IsRunning = false;
        }

        public void SetStart(int waitCount)
        {
            // Assigned without taking the lock, so SetStart must run before any SetBackWork call.
            this.WaitCount = waitCount;
            if (BeforeStartAction != null)
                BeforeStartAction();
            IsRunning = true;
        }

        public void SetBackWork(int backCount)
        {
            int remaining;
            lock (locker)
            {
                this.WaitCount -= backCount;
                remaining = this.WaitCount;
            }

            // Captured inside the lock, and the check is equality, so a count driven below zero never
            // fires the callback.
            if (remaining == 0)
            {
                // IsRunning is cleared before the callback runs, so handlers already see the
                // switch stopped.
                IsRunning = false;

                if (CallBackAction != null)
                    CallBackAction();
            }
        }

        public event Action CallBackAction;

        public event Action BeforeStartAction;
    }
}
