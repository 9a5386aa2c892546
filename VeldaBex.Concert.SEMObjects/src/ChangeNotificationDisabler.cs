/*
 * Two disposable scopes bracket a region of changes on a change service: constructing one calls
 * the opening method, and disposing it calls the matching closing method.
 * ChangeNotificationDisabler pairs BeginUpdate with EndUpdate, and BatchChangeNotification pairs
 * StartBatchUpdate with FinishBatchUpdate. With a null service, both scopes do nothing. They are
 * meant for a using block, so the closing call still runs when the wrapped code throws.
 */
using System;
using System.ComponentModel.Design;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// 禁用变化通知
    /// </summary>
    public sealed class ChangeNotificationDisabler : IDisposable
    {
        private ISEMObjectChangeService changeService;

        public ChangeNotificationDisabler(ISEMObjectChangeService changeService)
        {
            this.changeService = changeService;
            if (changeService != null)
            {
                changeService.BeginUpdate();
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// Dispose is an explicit interface member, so it is reached through a using block or a
        /// cast to IDisposable, not through the class type.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (changeService != null)
            {
                changeService.EndUpdate();
            }
        }

        #endregion
    }

    /// <summary>
    /// 批量变化通知
    /// </summary>
    public sealed class BatchChangeNotification : IDisposable
    {
        private ISEMObjectChangeService changeService;

        public BatchChangeNotification(ISEMObjectChangeService changeService)
        {
            this.changeService = changeService;
            if (changeService != null)
            {
                changeService.StartBatchUpdate();
            }
        }

        #region IDisposable 成员

        void IDisposable.Dispose()
        {
            if (changeService != null)
            {
                changeService.FinishBatchUpdate();
            }
        }

        #endregion
    }
}
