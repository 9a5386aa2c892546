using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.Connector.LocalProvider
{
    /// <summary>
    /// The object model's management service for sited Fenvitor objects: parents, children and
    /// descendant counts are read from the local store through the Fenvitor objects provider.
    /// </summary>
    internal sealed class FenvitorObjectManagement : ISEMObjectManagement
    {
        private static ISEMObjectsProvider Provider
        {
            get { return SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(SearchEngineType.Fenvitor.ToString()); }
        }

        public SEMObjectBase GetParent(SEMObjectBase child)
        {
            switch (child.ObjectType)
            {
                case SEMObjectType.Account:
                    return Provider.GetUsers(new[] { child.ParentID }).FirstOrDefault();
                case SEMObjectType.Campaign:
                    return Provider.GetAccount(child.ParentID);
                default:
                    return Provider.GetObject(child.AccountId, child.ParentID, child.ParentObjectDetailType);
            }
        }

        public SEMObjectResultChunk<SEMObjectBase> GetChildren(long accountId, SEMObjectBase parent, SEMObjectDetailType childrenType)
        {
            var ids = new[] { parent.ID };
            IEnumerable<SEMObjectBase> children;
            switch (parent.ObjectType)
            {
                case SEMObjectType.User:
                    children = Provider.GetAccounts(parent.ID);
                    break;
                case SEMObjectType.Account:
                    children = Provider.GetCampaigns(accountId, ids, parent.ObjectType, null);
                    break;
                case SEMObjectType.Campaign:
                    children = Provider.GetAdGroups(accountId, ids, parent.ObjectType, null);
                    break;
                default:
                    children = childrenType == SEMObjectDetailType.FenvitorKeyword
                        ? (IEnumerable<SEMObjectBase>)Provider.GetKeywords(accountId, ids, parent.ObjectType, null)
                        : Provider.GetAds(accountId, ids, parent.ObjectType, null);
                    break;
            }
            var list = (children ?? new SEMObjectBase[0]).ToList();
            return new SEMObjectResultChunk<SEMObjectBase>(list.Count, list.Count, list, null);
        }

        public Dictionary<SEMObjectDetailType, int> GetSummary(SEMObjectBase semObject, bool includeDescendants)
        {
            var counts = Provider.GetDescendantCount(semObject.AccountId, semObject.ObjectDetailType, semObject.ID);
            return counts == null ? null : new Dictionary<SEMObjectDetailType, int>(counts);
        }

        // Performance, tags and validation errors are not kept with the object in the local store:
        // the performance and validation providers hand them to the objects they load.
        public SEMObjectPerformance GetPerformance(SEMObjectBase semObject)
        {
            return null;
        }

        public long[] GetSEMObjectTags(SEMObjectBase semObject)
        {
            return null;
        }

        public IEnumerable<SEMObjectValidationResult> GetObjectValidationErrors(SEMObjectBase semObject)
        {
            return null;
        }

        public void SetObjectValidationErrors(SEMObjectBase semObject, IEnumerable<SEMObjectValidationResult> errors)
        {
        }

        public SEMObjectBase GetObject(SEMObjectBase parent, long parentID, SEMObjectDetailType parentDetailType)
        {
            throw new NotSupportedException();
        }

        public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, int start, int count)
        {
            throw new NotSupportedException();
        }

        public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, SEMObjectDetailType objectType, int start, int count)
        {
            throw new NotSupportedException();
        }

        public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, IEnumerable<int> ids, SEMObjectDetailType objectType)
        {
            throw new NotSupportedException();
        }

        public void GetDescendantErrorCount(SEMObjectBase semObject, SEMObjectDetailType decendantType, out int errorCount, out int warningCount)
        {
            throw new NotSupportedException();
        }

        public void UpdateObject(SEMObjectBase semObject, string propertyName, object propertyValue)
        {
            throw new NotSupportedException();
        }

        public void CreateObject(SEMObjectBase parent, SEMObjectBase child)
        {
            throw new NotSupportedException();
        }

        public void CreateObjects(SEMObjectBase parent, IEnumerable<SEMObjectBase> children)
        {
            throw new NotSupportedException();
        }

        public void DeleteObjects(SEMObjectBase semObject, string filter, SEMObjectDetailType objectType)
        {
            throw new NotSupportedException();
        }

        public void DeleteObjects(IEnumerable<SEMObjectBase> semObjects)
        {
            throw new NotSupportedException();
        }
    }
}
