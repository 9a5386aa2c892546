using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using VeldaBex.Hosting.TrackingPublisher;

namespace VeldaBex.ApplicationServices {
	[GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[DebuggerStepThroughAttribute()]
	public class TrackingPublisherServiceClient : System.ServiceModel.ClientBase<ITrackingPublisherService>, ITrackingPublisherService {
		
		public TrackingPublisherServiceClient() {
		}

		public TrackingPublisherServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}

		public TrackingPublisherServiceClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public TrackingPublisherServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}

		public TrackingPublisherServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}

		public void UpdateTrackingObject(
			SimpleObjectPlusTrackingIDParentID[] objs
			) {

			base.Channel.UpdateTrackingObject(objs);
		}

		public SimpleObjectPlusTrackingIDParentID[] AddObjectsTracking(
			SimpleObjectPlusTrackingIDParentID[] objs
			) {

			return base.Channel.AddObjectsTracking(objs);
		}

		public System.Collections.Generic.Dictionary<long, int> GetAccountInfoForPubSageTracking() {
			return base.Channel.GetAccountInfoForPubSageTracking();
		}

		public void AddAccountForPubSageTracking(long accountId, int searchEngineTypeId, int trackingProviderId) {
			base.Channel.AddAccountForPubSageTracking(accountId, searchEngineTypeId, trackingProviderId);
		}

		public void RemoveAccountFromPubSageTracking(long accountId, int searchEngineTypeId) {
			base.Channel.RemoveAccountFromPubSageTracking(accountId, searchEngineTypeId);

		}

		public int GetTrackingProvider(long accountId, int searchEngineId) {
			return base.Channel.GetTrackingProvider(accountId, searchEngineId);
		}

		public System.Data.DataTable GetTrackingRealm(long accountId, int searchEngineId) {
			return base.Channel.GetTrackingRealm(accountId, searchEngineId);
		}

		public bool AddRealmAccountRel(long accountId, int searchEngineId) {
			return base.Channel.AddRealmAccountRel(accountId, searchEngineId);
		}
	}
}
