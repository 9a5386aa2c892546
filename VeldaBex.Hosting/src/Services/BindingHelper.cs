/*
 * Adjusts WCF client channel factories. It rebuilds a standard binding as a custom one with
 * hour-long timeouts and a hosting security element, can add compression, and swaps in hosting
 * client credentials. Call these methods before the factory opens, since WCF builds the channel
 * stack from the endpoint at open time.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;
using VeldaBex.Hosting.Privilege;

namespace VeldaBex.Hosting.Services
{
    public static class BindingHelper
    {
        public static void UpdateProxyEndpoint(ChannelFactory factory, bool compress)
        {
            if (factory == null)
            {
                throw new ArgumentNullException("factory");
            }

            System.ServiceModel.Channels.Binding oldBinding = factory.Endpoint.Binding;

            // Net.TCP and already-custom bindings are left untouched, and returning here also
            // skips the compression behavior.
            if (oldBinding is NetTcpBinding || oldBinding is CustomBinding)
            {
                return ;
            }

            factory.Endpoint.Binding = CreateProxyBinding(oldBinding);

            if (compress)
            {
                factory.Endpoint.Behaviors.Add(new CompressionBehavior());
            }
        }

        public static Binding CreateProxyBinding(Binding oldBinding)
        {
            CustomBinding customBinding = new CustomBinding();
            TimeSpan timeout = new TimeSpan(0, 60, 0);
            customBinding.OpenTimeout =  
                customBinding.ReceiveTimeout = 
                customBinding.SendTimeout =
                customBinding.CloseTimeout = timeout;

            BindingElementCollection binding = oldBinding.CreateBindingElements();
            // Copies the old elements in order, because a custom binding stack depends on element
            // order; only a SymmetricSecurityBindingElement is replaced, by the hosting one.
            foreach (BindingElement be in binding)
            {
                SymmetricSecurityBindingElement sbe = be as SymmetricSecurityBindingElement;
                if (sbe != null)
                {
                    customBinding.Elements.Add(CreasteHostingBindingElement());
                }
                else
                {
                    customBinding.Elements.Add(be);
                }
            }
            return customBinding;
        }

        private static BindingElement CreasteHostingBindingElement()
        {
            SymmetricSecurityBindingElement securityBindingElement = new SymmetricSecurityBindingElement();

            // The hosting token goes with each message signed and encrypted.
            securityBindingElement.EndpointSupportingTokenParameters.SignedEncrypted.Add(new HostingSecurityTokenParameters());

            var param = new X509SecurityTokenParameters();
            // Never means the X509 certificate is not placed in messages, so the other side must
            // already hold it.
            param.InclusionMode = SecurityTokenInclusionMode.Never;
            securityBindingElement.ProtectionTokenParameters = param;

            return securityBindingElement;
        }

        public static void UpdateClientCredentials(ChannelFactory factory, UserCredential credential)
        {
            if (factory != null)
            {
                // A null factory, or a null or empty credential, leaves the endpoint as it was.
                if (credential != null && !credential.IsEmpty)
                {
                    var clientCredentials = new HostingClientCredentials(credential);

                    // Removed first so the hosting credentials end up as the endpoint's only
                    // client credentials behavior.
                    factory.Endpoint.Behaviors.Remove(typeof(ClientCredentials));

                    factory.Endpoint.Behaviors.Add(clientCredentials);
                }
            }
        }
    }
}
