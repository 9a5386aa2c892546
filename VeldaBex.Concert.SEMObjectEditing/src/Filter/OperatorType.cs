using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing.Filter {
  /// <summary>
  /// 过滤的计算类型
  /// </summary>
  public enum OperatorType {

    /// <summary>
    /// 数字列表属性
    /// </summary>
    NumberListProperty,

    /// <summary>
    /// 列表属性
    /// </summary>
    ListProperty,

    /// <summary>
    /// 数字属性
    /// </summary>
    NumericProperty,

    /// <summary>
    /// 文本属性
    /// </summary>
    TextProperty,

    /// <summary>
    /// 性能数据
    /// </summary>
    PerfData,
    Include,
    Equal,
    StrictEqual,
    MoreThan,
    RelativeMatch,
    StringBeginWith,
    StringContains,
    Unknown
  }

}
