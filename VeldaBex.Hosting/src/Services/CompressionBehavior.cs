using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace VeldaBex.Hosting.Services
{
    /// <summary>
    /// Gzips message bodies: on a client endpoint through CompressionClientInspector, on a service
    /// endpoint through CompressionDispatchInspector.
    /// </summary>
    public class CompressionBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new CompressionClientInspector());
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new CompressionDispatchInspector());
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
