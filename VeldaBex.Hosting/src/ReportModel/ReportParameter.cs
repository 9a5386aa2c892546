using System;
using System.Runtime.Serialization;
using VeldaBex.Hosting.JobModel;

namespace VeldaBex.Hosting.ReportModel
{
    /// <summary>
    /// A named value of a report definition.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/ReportModel")]
    public class ReportParameter : JobParameter
    {
    }
}
