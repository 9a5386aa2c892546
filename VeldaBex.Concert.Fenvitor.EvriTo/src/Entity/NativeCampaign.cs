/*
 * Campaign entity for the native API; its schedule is kept as raw JSON text, and a static helper
 * parses it on demand into one dictionary per schedule entry.
 */
using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.Fenvitor.EvriTo.Entity
{
   

    public class NativeCampaign : BaseNative
    {
        private static Dictionary<string, object>[] emptySchedule = new Dictionary<string, object>[0];

        public long id { get; set; }

        public string name { get; set; }

        public double? budget { get; set; }

        public string region { get; set; }

        public string schedule { get; set; }

        public DateTime? startDate { get; set; }

        public DateTime? endDate { get; set; }

        private string objectStatus;
        public string status
        {
            get { return objectStatus; }
            set { objectStatus = value; }
        }

        public DateTime? updateTime { get; set; }


       /// <summary>
       /// Null or empty text returns the shared zero-length array rather than null, so callers can
       /// enumerate the result without checking; any other text is deserialized by
       /// HttpWebUtility.DeserializeJSONObject as a list of dictionaries.
       /// </summary>
       public static  IEnumerable<Dictionary<string, object>> GetSchedules(string schedule)
        {
            if (!string.IsNullOrEmpty(schedule))
            {
                return HttpWebUtility.DeserializeJSONObject<List<Dictionary<string, object>>>(schedule);
            }
            else
            {
                return emptySchedule;
            }
        }
    }
}
