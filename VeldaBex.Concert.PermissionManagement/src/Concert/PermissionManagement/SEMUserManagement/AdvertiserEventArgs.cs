/*
 * Two event argument types each carry one AdvertiserInfoData to handlers, fixed when the arguments
 * are built. The plain type is what the dialog's selection handler receives. The cancelable type
 * adds the inherited Cancel flag, set from its constructor, which a handler can change to stop the
 * action.
 */
namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    using System;
    using System.ComponentModel;

    public class AdvertiserCancelEventArgs : CancelEventArgs
    {
        private readonly AdvertiserInfoData advertiserData;

        public AdvertiserCancelEventArgs(AdvertiserInfoData advertiser, bool cancel)
            : base(cancel)
        {
            this.advertiserData = advertiser;
        }

        public AdvertiserInfoData AdvertiserData { get { return this.advertiserData; } }
    }

    public class AdvertiserEventArgs : EventArgs
    {
        private readonly AdvertiserInfoData advertiserData;

        public AdvertiserEventArgs(AdvertiserInfoData advertiser)
        {
            // Null is accepted here; the dialog's selection handler treats null data as no
            // advertiser.
            this.advertiserData = advertiser;
        }

        public AdvertiserInfoData AdvertiserData { get { return this.advertiserData; } }
    }
}
