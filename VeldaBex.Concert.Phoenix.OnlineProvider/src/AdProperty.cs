/*
 * One ad row from the material query: Json.NET fills each property from the lowercase key named in
 * its attribute, and the internal setters leave later rewrites to code in this assembly.
 */
using Newtonsoft.Json;
namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    public class AdProperty
    {
        [JsonProperty("ideaid")]
        public long Id { get; internal set; }

        /// <summary>
        /// Raw ideastat code right after parsing; OnlineAdProvider overwrites it with the converted
        /// AdStatus value.
        /// </summary>
        [JsonProperty("ideastat")]
        public int Status { get; internal set; }

        [JsonProperty("pausestat")]
        public int PauseStatus { get; internal set; }

        [JsonProperty("activestat")]
        public int ActiveStatus { get; internal set; }

        [JsonProperty("showurl")]
        public string ShowUrl { get; internal set; }

        [JsonProperty("url")]
        public string Url { get; internal set; }

        [JsonProperty("shadow_showurl")]
        public string ShadowShowUrl { get; internal set; }

        [JsonProperty("shadow_url")]
        public string ShadowUrl { get; internal set; }

        [JsonProperty("unitid")]
        public long AdgroupId { get; internal set; }
    }
}
