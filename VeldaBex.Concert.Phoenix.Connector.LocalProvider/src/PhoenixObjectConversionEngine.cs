using System;
using System.Collections.Generic;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Phoenix.Connector.LocalProvider
{
    /// <summary>
    /// Copies Phoenix objects for paste and deep copy: the copy is a new object of the same type
    /// with the values of the source (the objects' own CopyTo) and the id a new object has.
    /// Types with no converter convert to null and are dropped by the caller.
    /// </summary>
    internal sealed class PhoenixObjectConversionEngine
    {
        private readonly Dictionary<SEMObjectDetailType, Func<SEMObjectBase>> creators = new Dictionary<SEMObjectDetailType, Func<SEMObjectBase>>();

        public PhoenixObjectConversionEngine()
        {
            creators[SEMObjectDetailType.PhoenixCampaign] = () => new PhoenixCampaign();
            creators[SEMObjectDetailType.PhoenixAdGroup] = () => new PhoenixAdGroup();
            creators[SEMObjectDetailType.PhoenixOrderItem] = () => new PhoenixOrderItem();
            creators[SEMObjectDetailType.PhoenixAd] = () => new PhoenixAd();
        }

        public SEMObjectBase ConvertTo(SEMObjectBase from, bool includeChildren)
        {
            Func<SEMObjectBase> create;
            if (!creators.TryGetValue(from.ObjectDetailType, out create))
            {
                return null;
            }
            SEMObjectBase target = create();
            long newId = target.ID;
            SEMObjectBase copy = from.CopyTo(target, includeChildren);
            copy.ID = newId;
            return copy;
        }
    }
}
