using Newtonsoft.Json;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    /// <summary>
    /// 账户信息实体类
    /// </summary>
    public class AccountInfoProperty
    {
        /// <summary>
        /// 账户状态

        /// </summary>
        [JsonProperty(PropertyName = "userstat")]
        public long Userstat { get; internal set; }

        /// <summary>
        /// 地域

        /// </summary>
        [JsonProperty(PropertyName = "wregion")]
        public string Wregion { get; internal set; }
    }
}
