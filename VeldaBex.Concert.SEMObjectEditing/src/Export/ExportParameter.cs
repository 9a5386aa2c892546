using System;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing.Export
{
    /// <summary>
    /// What an export writes: objects or their daily performance, the performance range, the
    /// target file and the type of the exported objects.
    /// </summary>
    public class ExportParameter
    {
        public ExportParameter(bool isPerformance, DateTime performanceStartDateTime, DateTime performanceEndDateTime, string fileName, SEMObjectDetailType exportObjectType)
        {
            IsPerformance = isPerformance;
            PerformanceStartDateTime = performanceStartDateTime;
            PerformanceEndDateTime = performanceEndDateTime;
            FileName = fileName;
            ExportDetailType = exportObjectType;
            ExportObjectType = SEMObjectUtils.GetObjectType(exportObjectType);
        }

        public bool IsPerformance { get; private set; }

        public DateTime PerformanceStartDateTime { get; private set; }

        public DateTime PerformanceEndDateTime { get; private set; }

        public string FileName { get; private set; }

        public SEMObjectDetailType ExportDetailType { get; private set; }

        public SEMObjectType ExportObjectType { get; private set; }
    }
}
