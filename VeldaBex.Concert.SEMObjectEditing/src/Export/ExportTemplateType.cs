using VeldaBex.Concert.Reporting;

namespace VeldaBex.Concert.SEMObjectEditing.Export {
  /// <summary>
  /// 导出模版类型
  /// </summary>
  public enum ExportTemplateType {

    /// <summary>
    /// 对象基础信息
    /// </summary>
    Base = 0,

    /// <summary>
    /// 计划信息
    /// </summary>
    Campaign = 1,

    /// <summary>
    /// 组信息
    /// </summary>
    AdGroup = 2,

    /// <summary>
    /// 性能信息
    /// </summary>
    Performance = 3
  }
}
