using System.CodeDom.Compiler;
using System.ServiceModel;

namespace VeldaBex.ApplicationServices
{
    /// <summary>
    /// Reports of an advertiser; GetConversionReport returns a gzipped DataSet. Operations as
    /// ReportingServiceClient calls them.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IReportingService")]
    public interface IReportingService
    {
        [OperationContract]
        System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ReportModel.ReportResults> CreateReports(VeldaBex.Hosting.ReportModel.ReportDefinition reportDefinition);

        [OperationContract]
        VeldaBex.Hosting.ReportModel.ReportDefinition CheckDataVersion(VeldaBex.Hosting.ReportModel.ReportDefinition reportDefinition);

        [FaultContract(typeof(VeldaBex.Hosting.ErrorHandling.AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        [OperationContract]
        byte[] GetConversionReport(long advertiserId, long accountId, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        void CancelReportJob(long[] reportId);

        [OperationContract]
        System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ReportModel.ReportResults> GetReportStatus(long[] reportIds);
    }
}
