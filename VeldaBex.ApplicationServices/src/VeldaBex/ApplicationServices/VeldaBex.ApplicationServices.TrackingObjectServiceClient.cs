using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.ApplicationServices {
	[GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[DebuggerStepThroughAttribute()]
	public class TrackingObjectServiceClient : System.ServiceModel.ClientBase<ITrackingObjectService>, ITrackingObjectService {
		
		public TrackingObjectServiceClient() {
		}

		public TrackingObjectServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}

		public TrackingObjectServiceClient(string endpointConfigurationName, string remoteAddress) :
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public TrackingObjectServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}

		public TrackingObjectServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}

		public TrackingConversionObject[] GetConversionCollection(long advertiserId, int type) {
			return base.Channel.GetConversionCollection(advertiserId, type);
		}

		public bool UpdateConversions(long advertiserId, TrackingConversionObject[] conversions, int type) {
			return base.Channel.UpdateConversions(advertiserId, conversions, type);
		}

		public bool SetStandardConversionStep(long advertiserId,long stepId) {
			return base.Channel.SetStandardConversionStep(advertiserId, stepId);
		}

		public bool SetStandardRevenue(long advertiserId, long stepId) {
			return base.Channel.SetStandardRevenue(advertiserId, stepId);
		}

		public bool DeleteStandardConversionStep(long advertiserId, long stepId) {
			return base.Channel.DeleteStandardConversionStep(advertiserId, stepId);
		}

		public long[] CreateConversionSteps(long advertiserId, TrackingConversionStepObject[] steps) {
			return base.Channel.CreateConversionSteps(advertiserId, steps);
		}

		public void UpdateConversionSteps(long advertiserId, TrackingConversionStepObject[] steps, int type) {
			base.Channel.UpdateConversionSteps(advertiserId, steps, type);
		}

		public DomainObject[] GetDomainsByAdvertiser(long advertiserId) {
			return base.Channel.GetDomainsByAdvertiser(advertiserId);
		}

		public void UpdateAdvertiserDomains(long advertiserId, DomainObject[] domains) {
			base.Channel.UpdateAdvertiserDomains(advertiserId, domains);
		}

		public long[] CreateConversions(long advertiserId, TrackingConversionObject[] conversions){
			return base.Channel.CreateConversions(advertiserId, conversions);
		}

		public bool DeleteStandardRevenue(long advertiserId, long stepId) {
			return base.Channel.DeleteStandardRevenue(advertiserId, stepId);
		}

		public bool DeleteConversions(long advertiserId, long[] conversionIds, int type) {
			return base.Channel.DeleteConversions(advertiserId, conversionIds,type);
		}

		public void UpdateConversionStepIndexs(long advertiserId, TrackingConversionStepObject[] steps) {
			base.Channel.UpdateConversionStepIndexs(advertiserId, steps);
		}

		public void DeleteConversionSteps(long advertiserId, long[] stepIds, int type) {
			base.Channel.DeleteConversionSteps(advertiserId, stepIds, type);
		}

		public bool GetRefreshResult(long advertiserId) {
			return base.Channel.GetRefreshResult(advertiserId);
		}

		public void SetRefreshStatus(long advertiserId, System.DateTime startTime, System.DateTime endTime) {
			base.Channel.SetRefreshStatus(advertiserId, startTime, endTime);
		}
	}
}
