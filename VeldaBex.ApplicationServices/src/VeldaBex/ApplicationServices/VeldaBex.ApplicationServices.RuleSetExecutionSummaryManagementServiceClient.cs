using System.Diagnostics;
using VeldaBex.Hosting.RuleModel;
using System.ServiceModel;
using System.CodeDom.Compiler;

namespace VeldaBex.ApplicationServices {
	[GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[DebuggerStepThroughAttribute()]
	public class RuleSetExecutionSummaryManagementServiceClient : System.ServiceModel.ClientBase<IRuleSetExecutionSummaryManagementService>, IRuleSetExecutionSummaryManagementService {
		
		public RuleSetExecutionSummaryManagementServiceClient() {
		}

		public RuleSetExecutionSummaryManagementServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}

		public RuleSetExecutionSummaryManagementServiceClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public RuleSetExecutionSummaryManagementServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}

		public RuleSetExecutionSummaryManagementServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}

		public RuleSetExecutionSummary[] GetSummaries(long rulesetId, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate) {
			return base.Channel.GetSummaries(rulesetId, startDate, endDate);
		}

		public RuleSetExecutionSummary[] GetAllSummaries(long advertiserId, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate) {
			return base.Channel.GetAllSummaries(advertiserId, startDate, endDate);
		}
	}
}
