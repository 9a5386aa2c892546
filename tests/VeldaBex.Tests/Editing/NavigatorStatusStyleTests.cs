using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using VeldaBex.Concert.AccountNavigatorApp;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.ObjectContainer;
using Xunit;

namespace VeldaBex.Tests.Editing
{
    /// <summary>
    /// The account navigator's cascade styler, which marks a node by what its descendants hold.
    /// </summary>
    public class NavigatorStatusStyleTests
    {
        [Fact]
        public void Cascade_TakesTheStatusOfTheDescendantsOfANodeInAnAccount()
        {
            var campaign = new FenvitorCampaign(2001) { Parent = new FenvitorAccount(7) };
            var container = new ObjectContainer.ObjectContainer();
            container.RegisterInstance(typeof(ISEMObjectsProvider), new DescendantStatusProvider(DescendantStatus.Warning | DescendantStatus.Changed).GetTransparentProxy(), campaign.SearchEngineID.ToString());

            Assert.Equal("Warning", new CascadeProbe(container).StatusOf(campaign));
        }

        private sealed class CascadeProbe : CascadeStatusStyleUpdator
        {
            public CascadeProbe(IObjectContainer container) : base(container) { }

            public string StatusOf(SEMObjectBase target)
            {
                return CanUpdate(target) ? StatusName : null;
            }
        }

        /// <summary>
        /// Answers only the descendant status query, with one status for every id asked.
        /// </summary>
        private sealed class DescendantStatusProvider : RealProxy
        {
            private readonly DescendantStatus status;

            public DescendantStatusProvider(DescendantStatus status) : base(typeof(ISEMObjectsProvider))
            {
                this.status = status;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Assert.Equal("HasErrorWarningChangedDescendants", call.MethodName);
                IDictionary<long, DescendantStatus> result = ((IEnumerable<long>)call.Args[2]).ToDictionary(p => p, p => status);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
