using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace VeldaBex.Concert.TrackingAnalysis.ServiceProxy
{
	[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[ServiceContract(ConfigurationName = "ITrackingReportService")]
	public interface ITrackingReportService
	{
		[OperationContract(Action = "http://tempuri.org/ITrackingReportService/GetHourlyReport", ReplyAction = "http://tempuri.org/ITrackingReportService/GetHourlyReportResponse")]
		byte[] GetHourlyReport(long uid, DateTime startDate, DateTime endDate);

		[OperationContract(Action = "http://tempuri.org/ITrackingReportService/GetLandingPageReport", ReplyAction = "http://tempuri.org/ITrackingReportService/GetLandingPageReportResponse")]
		byte[] GetLandingPageReport(long uid, DateTime startDate, DateTime endDate);

		[OperationContract(Action = "http://tempuri.org/ITrackingReportService/GetCityReport", ReplyAction = "http://tempuri.org/ITrackingReportService/GetCityReportResponse")]
		byte[] GetCityReport(long uid, DateTime startDate, DateTime endDate);

		[OperationContract(Action = "http://tempuri.org/ITrackingReportService/GetSearchQueryReport", ReplyAction = "http://tempuri.org/ITrackingReportService/GetSearchQueryReportResponse")]
		byte[] GetSearchQueryReport(long uid, DateTime startDate, DateTime endDate);

		[OperationContract(Action = "http://tempuri.org/ITrackingReportService/GetBrowserReport", ReplyAction = "http://tempuri.org/ITrackingReportService/GetBrowserReportResponse")]
		byte[] GetBrowserReport(long uid, DateTime startDate, DateTime endDate);

		[OperationContract(Action = "http://tempuri.org/ITrackingReportService/GetOSReport", ReplyAction = "http://tempuri.org/ITrackingReportService/GetOSReportResponse")]
		byte[] GetOSReport(long uid, DateTime startDate, DateTime endDate);
	}

	[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThrough]
	public class TrackingReportServiceClient : ClientBase<ITrackingReportService>, ITrackingReportService
	{
		public TrackingReportServiceClient()
		{
		}

		public TrackingReportServiceClient(string endpointConfigurationName)
			: base(endpointConfigurationName)
		{
		}

		public TrackingReportServiceClient(string endpointConfigurationName, string remoteAddress)
			: base(endpointConfigurationName, remoteAddress)
		{
		}

		public TrackingReportServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress)
			: base(endpointConfigurationName, remoteAddress)
		{
		}

		public TrackingReportServiceClient(Binding binding, EndpointAddress remoteAddress)
			: base(binding, remoteAddress)
		{
		}

		public byte[] GetHourlyReport(long uid, DateTime startDate, DateTime endDate)
		{
			return Channel.GetHourlyReport(uid, startDate, endDate);
		}

		public byte[] GetLandingPageReport(long uid, DateTime startDate, DateTime endDate)
		{
			return Channel.GetLandingPageReport(uid, startDate, endDate);
		}

		public byte[] GetCityReport(long uid, DateTime startDate, DateTime endDate)
		{
			return Channel.GetCityReport(uid, startDate, endDate);
		}

		public byte[] GetSearchQueryReport(long uid, DateTime startDate, DateTime endDate)
		{
			return Channel.GetSearchQueryReport(uid, startDate, endDate);
		}

		public byte[] GetBrowserReport(long uid, DateTime startDate, DateTime endDate)
		{
			return Channel.GetBrowserReport(uid, startDate, endDate);
		}

		public byte[] GetOSReport(long uid, DateTime startDate, DateTime endDate)
		{
			return Channel.GetOSReport(uid, startDate, endDate);
		}
	}
}
