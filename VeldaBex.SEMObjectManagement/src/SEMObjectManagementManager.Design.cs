using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VeldaBex.PhoenixManagementObjects;

namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// What the older editor's grids ask of the store: objects under a parent narrowed by a
    /// predicate, sort values, full validation, and the monitors an account's folders hold.
    /// </summary>
    public sealed partial class SEMObjectManagementManager : ISEMObjectManagementExt
    {
        public void FullValidateObjects(IEnumerable<SEMObjectBase> semObjects)
        {
            ValidateInMemoryObjects(semObjects.ToList(), true);
        }

        public List<SEMObjectBase> GetChildObjects(SEMObjectBase parent, SEMObjectDetailType objectType, Expression<Func<SEMObjectBase, bool>> predicate)
        {
            IEnumerable<SEMObjectBase> objects = GetObjects(parent, 0, -1, new SEMObjectFilter(string.Empty, objectType)).Result;
            if (predicate != null)
            {
                objects = objects.Where(predicate.Compile());
            }
            return objects.ToList();
        }

        /// <summary>
        /// This store keeps no performance figures, so the traffic type and date range narrow
        /// nothing: the objects are those of the filter.
        /// </summary>
        public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, int start, int count, SEMObjectFilter filter, DistributionTypes distributionType, DateTime startDate, DateTime endDate)
        {
            return GetObjects(parent, start, count, filter);
        }

        public static object GetSortByPropertyValue(SEMObjectBase semObject, string propertyName)
        {
            return semObject.GetPropertyValue(propertyName);
        }

        public void AddObjectsToMonitor(SEMObjectBase folder, SEMObjectBase parent, SEMObjectDetailType objectType, IEnumerable<SEMObjectBase> semObjects)
        {
            PhoenixFolder phoenixFolder = folder as PhoenixFolder;
            if (phoenixFolder == null)
            {
                return;
            }
            foreach (SEMObjectBase semObject in semObjects)
            {
                if (!phoenixFolder.Children.Any(monitor => ((PhoenixMonitor)monitor).MonitorObject == semObject))
                {
                    phoenixFolder.Children.Add(new PhoenixMonitor { MonitorObject = semObject, Parent = phoenixFolder });
                }
            }
        }

        public IEnumerable<SEMObjectBase> GetMonitorObjects(IEnumerable<PhoenixMonitor> monitors)
        {
            return monitors.Where(monitor => monitor.MonitorObject != null).Select(monitor => monitor.MonitorObject).ToList();
        }

        /// <summary>
        /// Takes the monitors of the given objects out of the current account's folders.
        /// </summary>
        public void DeleteMonitorsForObjects(IEnumerable<SEMObjectBase> semObjects)
        {
            if (this.CurrentAccount == null)
            {
                return;
            }
            HashSet<SEMObjectBase> watched = new HashSet<SEMObjectBase>(semObjects);
            foreach (PhoenixFolder folder in this.CurrentAccount.Folders.OfType<PhoenixFolder>())
            {
                folder.Children.RemoveAll(monitor => watched.Contains(((PhoenixMonitor)monitor).MonitorObject));
            }
        }

        /// <summary>
        /// This store keeps no performance figures: the object is fetched as it is stored.
        /// </summary>
        public SEMObjectBase GetObject(SEMObjectBase parent, long id, SEMObjectDetailType objectType, DistributionTypes distributionType, DateTime startDate, DateTime endDate)
        {
            return GetObject(parent, id, objectType);
        }

        /// <summary>
        /// No figures are kept, so none are complete for any range.
        /// </summary>
        public bool CheckPerformanceIsComplete(DateTime startDate, DateTime endDate)
        {
            return false;
        }

        /// <summary>
        /// No figures are kept, so there are none to drop.
        /// </summary>
        public void DeletePerformance()
        {
        }
    }
}
