namespace VeldaBex.ApplicationServices {
    using System.Diagnostics;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class ReportingServiceClient : System.ServiceModel.ClientBase<IReportingService>, IReportingService {

        public ReportingServiceClient() {
        }

        public ReportingServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public ReportingServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ReportingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public ReportingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ReportModel.ReportResults> CreateReports(VeldaBex.Hosting.ReportModel.ReportDefinition reportDefinition) {
            return base.Channel.CreateReports(reportDefinition);
        }

        public VeldaBex.Hosting.ReportModel.ReportDefinition CheckDataVersion(VeldaBex.Hosting.ReportModel.ReportDefinition reportDefinition) {
            return base.Channel.CheckDataVersion(reportDefinition);
        }

        public byte[] GetConversionReport(long advertiserId, long accountId, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetConversionReport(advertiserId, accountId, startDate, endDate);
        }

        public void CancelReportJob(long[] reportId) {
            base.Channel.CancelReportJob(reportId);
        }

        public System.Collections.Generic.IEnumerable<VeldaBex.Hosting.ReportModel.ReportResults> GetReportStatus(long[] reportIds) {
            return base.Channel.GetReportStatus(reportIds);
        }
    }
}
