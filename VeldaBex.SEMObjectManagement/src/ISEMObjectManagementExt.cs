using System;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// Object management that can fetch an object together with its figures for a traffic type
    /// and date range.
    /// </summary>
    public interface ISEMObjectManagementExt
    {
        SEMObjectBase GetObject(SEMObjectBase parent, long id, SEMObjectDetailType objectType, DistributionTypes distributionType, DateTime startDate, DateTime endDate);
    }
}
