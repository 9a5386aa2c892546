using System.Collections.Generic;
using System.Collections;

namespace VeldaBex.Concert.SEMObjectEditing.Export {
  /// <summary>
  /// 提供对象的导出支持
  /// </summary>
  public interface IExport : IComparer{
    /// <summary>
    /// 将当前对象导出为字符串
    /// </summary>
    /// <returns>字符串</returns>
    string ExportToString();

    /// <summary>
    /// 将对象导出为列表
    /// </summary>
    /// <returns></returns>
    string[] ExportToArray();

    /// <summary>
    /// Chooses which export template lays out the exported object.
    /// </summary>
    ExportTemplateType TemplateType {
      get;
    }
  }
}
