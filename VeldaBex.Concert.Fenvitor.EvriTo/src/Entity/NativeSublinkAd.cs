/*
 * Sublink ad entity: link text and target, a system status, and nullable add and update times.
 */
using System;

namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
     public class NativeSublinkAd : BaseNative
     {

        public long id { get; set; }

        public long groupId { get; set; }

        public string text { get; set; }

        public string link { get; set; }

        /// <summary>
        /// Private backing field for sysStatus.
        /// </summary>
        private string objectStatus;
        public string sysStatus
        {
            get { return objectStatus; }
            set { objectStatus = value; }
        }

        public DateTime? addTime { get; set; }

        public DateTime? updateTime { get; set; }

     }
}
