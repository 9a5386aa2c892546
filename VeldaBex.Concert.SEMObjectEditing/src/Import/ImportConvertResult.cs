/*
 * Carries the outcome of converting one import row: a success flag and reason strings.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Import
{
    /// <summary>
    /// 用于带出数据进行业务校验，是否已重复
    /// </summary>
    public class ImportConvertResult
    {
        public bool Success { get; set; }
        public string[] Reason { get; set; }
    }
}
