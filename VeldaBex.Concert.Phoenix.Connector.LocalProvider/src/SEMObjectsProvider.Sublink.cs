using System.Collections.Generic;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// Members of the provider contract for objects that Phoenix accounts do not have: the local
    /// Phoenix database holds no agencies and no sublink ads, so lists are empty and nothing is
    /// stored.
    /// </summary>
    public sealed partial class SEMObjectsProvider : AppBase, ISEMObjectsProvider
    {
        public IEnumerable<SEMObjectBase> GetAgencys()
        {
            return new SEMObjectBase[0];
        }

        /// <summary>
        /// Phoenix has no agencies.
        /// </summary>
        public long CreateAgency(SEMObjectBase agency)
        {
            throw new System.NotSupportedException();
        }

        public void UpdatedAgency(SEMObjectBase agency)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Phoenix logins are not checked here: null, as for a refused login.
        /// </summary>
        public IEnumerable<SEMAccountBase> GetLoginUserInfo(string userName, string password)
        {
            return null;
        }

        public IEnumerable<long> CreateSublinkAds(long accountId, SEMAdGroupBase adGroup, IEnumerable<SEMAdBase> sublinkAds)
        {
            return new long[0];
        }

        public IEnumerable<SEMAdBase> GetSublinkAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter, PerformanceRange performanceFilter)
        {
            return new SEMAdBase[0];
        }

        public IEnumerable<SEMAdBase> GetSublinkAds(long accountId, IEnumerable<long> idFilter, SEMObjectType objTypeFilter, SEMObjectFilter objectFilter)
        {
            return new SEMAdBase[0];
        }

        public void DeleteSublinkAds(long accountId, IEnumerable<long> sublinkAdIds)
        {
        }

        public void UpdateSublinkAds(long accountId, IEnumerable<SEMAdBase> sublinkAds, bool overwrite, bool merge)
        {
        }
    }
}
