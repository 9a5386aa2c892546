/*
 * Holds process-wide editing state in one lazily created instance: the selected object, the
 * current account, cached accounts, filter conditions, the performance filter and a license flag.
 * Assigning a different CurrentObject clears PerformanceFilter, strips free-text filter conditions
 * and then raises OnCachedObjectChanged with the new object. PerformanceRange is not kept in a
 * field but read from and written to UserSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.License;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectManagement
{
    public class GlobalCachedObject
    {
        private const string EDITING_PERFORMANCERANGE = "Editing.PerformanceRange";

        private static GlobalCachedObject instance;
        private static readonly object lockme = new object();
        private SEMObjectBase currentObject;        

        private GlobalCachedObject()
        {
            cachedAccounts = new List<SEMAccountBase>();
        }

        #region 属性
        public static GlobalCachedObject Instance 
        {
            get 
            {
                // Double-checked locking: the outer test avoids taking the lock once the instance
                // exists, and the inner test stops two threads that both passed the outer test
                // from creating two instances.
                if (instance == null) 
                {
                    lock (lockme) 
                    {
                        if (instance == null) 
                        {
                            instance = new GlobalCachedObject();
                        }
                    }
                }
                return instance;
            }                    
        }

        public event Action<SEMObjectBase> OnCachedObjectChanged;

        public SEMObjectBase CurrentObject
        {
            get { return currentObject; }
            set 
            {
                // Acts only on a real change: null to non-null, or non-null to any value not Equal
                // to it, including null. Assigning null over null, or an equal object, leaves
                // filters untouched and raises no event.
                if (currentObject == null && value != null || 
                    (currentObject != null && !currentObject.Equals(value))) 
                {
                    currentObject = value;
                    Instance.PerformanceFilter = null;
                    RemoveCachedQueryText();
                    if (OnCachedObjectChanged != null) {
                        OnCachedObjectChanged(currentObject);
                    }
                }
            }
        }

        public SEMAccountBase CurrentAccount { get; set; }

        private List<SEMAccountBase> cachedAccounts;
        public List<SEMAccountBase> CachedAccounts
        {
            get { return cachedAccounts; }
            set { cachedAccounts = value; }
        }

        
        public List<FilterCondition> FilterConditions { get; set; }

        private void RemoveCachedQueryText()
        {
            if (FilterConditions != null)
            {
                // Keeps each condition whose Property is not "AnyTextField" (case ignored) and
                // assigns a new list rather than changing the existing one.
                FilterConditions = FilterConditions.Where(c => string.Compare(c.Property, "AnyTextField", StringComparison.InvariantCultureIgnoreCase) != 0).ToList();
            }
        }

        public PerformanceRange PerformanceRange
        {
            // Passes default(PerformanceRange) as the fallback value for the stored setting.
            get { return UserSettings.Instance.Get(EDITING_PERFORMANCERANGE, default(PerformanceRange)); }
            set { UserSettings.Instance.Set(EDITING_PERFORMANCERANGE, value); }
        }
        public DetailTypePerformanceFilter PerformanceFilter { get; set; }
        bool? isLicenseUltimate;
        public bool IsLicenseUltimate
        {
            get
            {
                // The license type is read on first access only, so later license changes are not
                // seen by this instance.
                if (!isLicenseUltimate.HasValue)
                {
                    isLicenseUltimate = LicenseService.Default.LicenseType == LicenseType.Ultimate;
                }
                return isLicenseUltimate.Value;
            }
        }
        public bool GlobalWorkspacShowed { get; set; }
        public int GlobalWorkspacLocation { get; set; }

        #endregion
    }
}
