/*
 * Carries a keyword modification request: the keyword ids to change and the field-value pairs to
 * set on them, serialized to JSON under the names winfoid and items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VeldaBex.Concert.Phoenix.OnlineProvider
{
    public class ModifyKeywordParameter
    {
        /// <summary>
        /// 修改操作包括价格修改、名称修改等。操作对象是被枚举的winfoids。
        /// </summary>
        [JsonProperty("winfoid")]
        public List<string> KeywordIds { get; internal set; }

        /// <summary>
        /// 请求键值对列表。每个键为字段名，值为字段对应的值。例如修改关键词出价时可以提供该键值对 bid:"1.00"。
        /// 可设状态：启用-"wordstat" : "0"  暂停-"wordstat" : "1"；
        /// </summary>
        [JsonProperty("items")]
        public Dictionary<string,string> Items { get; set; } 
    }
}
