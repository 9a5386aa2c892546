namespace VeldaBex.Concert.SEMObjectEditing.Export {
  /// <summary>
  /// 导出文件类型
  /// </summary>
  public enum ExportFileType {

    /// <summary>
    /// 未知
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// CSV文件类型
    /// </summary>
    CSV = 1,

    /// <summary>
    /// XLS文件类型
    /// </summary>
    XLS = 2,

    /// <summary>
    /// XLSX文件类型
    /// </summary>
    XLSX = 3

  }
}
