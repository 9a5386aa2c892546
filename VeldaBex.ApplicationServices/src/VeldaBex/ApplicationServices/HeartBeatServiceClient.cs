namespace VeldaBex.ApplicationServices
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HeartBeatServiceClient : System.ServiceModel.ClientBase<IHeartBeatService>, IHeartBeatService
    {
        public HeartBeatServiceClient()
        {
        }

        public HeartBeatServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public HeartBeatServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public HeartBeatServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public HeartBeatServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public TimeSpan GetServiceRunningTimeSpan()
        {
            return base.Channel.GetServiceRunningTimeSpan();
        }
    }
}
