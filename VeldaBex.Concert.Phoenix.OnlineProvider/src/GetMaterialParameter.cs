/*
 * Request body for the material query: providers fill Level, Fields and Condition, and Json.NET
 * writes each under its lowercase key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    public class GetMaterialParameter
    {
        [JsonProperty("starttime")]
        public string StartTime { get; internal set; }

        [JsonProperty("endtime")]
        public string EndTime { get; internal set; }

        [JsonProperty("level")]
        public string Level { get; set; }

        [JsonProperty("limit")]
        public int? Limit { get; internal set; }

        [JsonProperty("fields")]
        public List<string> Fields { get; set; }

        /// <summary>
        /// Maps one filter field name, such as unitid or winfoid, to the ids it must match.
        /// </summary>
        [JsonProperty("condition")]
        public Dictionary<string, List<long>> Condition { get; set; }
    }
}
