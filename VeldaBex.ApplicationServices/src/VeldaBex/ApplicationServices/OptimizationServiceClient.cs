namespace VeldaBex.ApplicationServices {
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class OptimizationServiceClient : System.ServiceModel.ClientBase<IOptimizationService>, IOptimizationService {
        
        public OptimizationServiceClient() {
        }
        
        public OptimizationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OptimizationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OptimizationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OptimizationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public long PerformOptimization(VeldaBex.Hosting.OptimizationModel.OptimizationPlan optimizationPlan) {
            return base.Channel.PerformOptimization(optimizationPlan);
        }
    }
}
