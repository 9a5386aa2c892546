/*
 * Per-customer display settings kept as dictionaries: grid column settings under two string keys,
 * a quick editor form, and several maps keyed by long ids for performance visibility, date ranges,
 * distribution type and validity checks. Every property creates its value on first read, using
 * double-checked locking on one shared lock, so a getter never returns null. Setters replace the
 * value without locking; assigning null makes the next read build a fresh empty value.
 */
using System.Collections.Generic;

namespace VeldaBex.SEMObjects.Design
{
    public class CustomerSetting
    {
        private Dictionary<string, Dictionary<string, ColumnSetting>> gridviewSettings;
        /// <summary>
        /// Two-level map from a string key to a string-keyed map of ColumnSetting objects.
        /// </summary>
        public Dictionary<string, Dictionary<string, ColumnSetting>> GridViewSettings
        {
            get
            {
                // The unlocked check skips the lock once the dictionary exists. The check is
                // repeated inside the lock so that two threads that both saw null do not each
                // create a dictionary, with one overwriting the other's entries.
                if (gridviewSettings == null)
                {
                    lock (instanceLock)
                    {
                        if (gridviewSettings == null)
                        {
                            gridviewSettings = new Dictionary<string, Dictionary<string, ColumnSetting>>();
                        }
                    }
                }
                // The lock covers only creation; reads and writes on the returned dictionary are
                // made without it.
                return gridviewSettings;
            }
            // Assigning null is allowed; the next read creates an empty dictionary in its place.
            set
            {
                this.gridviewSettings = value;
            }
        }

        private QuickEditorForm quickEditorForm;
        /// <summary>
        /// Same lazy creation as GridViewSettings: a new QuickEditorForm is built on first read and
        /// reused afterwards.
        /// </summary>
        public QuickEditorForm QuickEditorForm
        {
            get
            {
                if (quickEditorForm == null)
                {
                    lock (instanceLock)
                    {
                        if (quickEditorForm == null)
                        {
                            quickEditorForm = new QuickEditorForm();
                        }
                    }
                }
                return quickEditorForm;
            }
            set
            {
                quickEditorForm = value;
            }
        }
      

        //是否显示 每个广告联盟 每个ids 的 performancedaterange
        private Dictionary<long, Dictionary<string, int>> showPerfDateRanges;
        /// <summary>
        /// Maps each long id to a string-keyed table of int values. An id with no entry has nothing
        /// stored yet, and indexing a missing key throws KeyNotFoundException.
        /// </summary>
        public Dictionary<long, Dictionary<string, int>> ShowPerfDateRanges
        {
            get
            {
                if (showPerfDateRanges == null)
                {
                    lock (instanceLock)
                    {
                        if (showPerfDateRanges == null)
                        {
                            showPerfDateRanges = new Dictionary<long, Dictionary<string, int>>();
                        }
                    }
                }
                return showPerfDateRanges;
            }
            set
            {
                showPerfDateRanges = value;
            }
        }
     
        //是否显示 每个广告联盟 每个ids 的 performance
        private Dictionary<long, bool> showPerformance;
        /// <summary>
        /// Maps each long id to a bool flag; ids that are absent have no stored value.
        /// </summary>
        public Dictionary<long, bool> ShowPerformance
        {
            get
            {
                if (showPerformance == null)
                {
                    lock (instanceLock)
                    {
                        if (showPerformance == null)
                        {
                            showPerformance = new Dictionary<long, bool>();
                        }
                    }
                }
                return showPerformance;
            }
            set
            {
                showPerformance = value;
            }
        }
     
        //是否显示 每个广告联盟 每个ids 的 IsSystemPerformance
        private  Dictionary<long, bool> isSystemPerformance;
        /// <summary>
        /// Same shape and lazy creation as ShowPerformance, kept as a separate map per id.
        /// </summary>
        public Dictionary<long,bool> IsSystemPerformance
        {
            get 
            {
                if (isSystemPerformance == null)
                {
                    lock (instanceLock)
                    {
                        if (isSystemPerformance == null)
                        {
                            isSystemPerformance = new Dictionary<long, bool>();
                        }
                    }
               }
                return isSystemPerformance;
            }
            set
            {
                isSystemPerformance = value;
            }
        }

        //当前选择的performancedaterange
        private Dictionary<long, string> selectedPerfDateRange;
        /// <summary>
        /// Maps each long id to the chosen date range, stored as a string.
        /// </summary>
        public Dictionary<long, string> SelectedPerfDateRange
        {
            get
            {
                if (selectedPerfDateRange == null)
                {
                    lock (instanceLock)
                    {
                        if (selectedPerfDateRange == null)
                        {
                            selectedPerfDateRange = new Dictionary<long, string>();
                        }
                    }
                }
                return selectedPerfDateRange;
            }
            set
            {
                selectedPerfDateRange = value;
            }
        }

        private Dictionary<long, string> selectedDistributionType;
        /// <summary>
        /// Maps each long id to a distribution type string; created lazily like the others.
        /// </summary>
        public Dictionary<long, string> SelectedDistributionType
        {
            get
            {
                if (selectedDistributionType == null)
                {
                    lock (instanceLock)
                    {
                        if (selectedDistributionType == null)
                        {
                            selectedDistributionType = new Dictionary<long, string>();
                        }
                    }
                }
                return selectedDistributionType;
            }
            set
            {
                selectedDistributionType = value;
            }
        }

        //範圍檢驗相關紀錄
        private Dictionary<long, string> validityPerfDateRangeType;
        /// <summary>
        /// Maps each long id to a string; ValidityPerfCustomerDays below keeps an int per id, and
        /// each map is created on first read.
        /// </summary>
        public Dictionary<long, string> ValidityPerfDateRangeType
        {
            get
            {
                if (validityPerfDateRangeType == null)
                {
                    lock (instanceLock)
                    {
                        if (validityPerfDateRangeType == null)
                        {
                            validityPerfDateRangeType = new Dictionary<long, string>();
                        }
                    }
                }
                return validityPerfDateRangeType;
            }
            set
            {
                validityPerfDateRangeType = value;
            }
        }

        private Dictionary<long, int> validityPerfCustomerDays;
        public Dictionary<long, int> ValidityPerfCustomerDays
        {
            get
            {
                if (validityPerfCustomerDays == null)
                {
                    lock (instanceLock)
                    {
                        if (validityPerfCustomerDays == null)
                        {
                            validityPerfCustomerDays = new Dictionary<long, int>();
                        }
                    }
                }
                return validityPerfCustomerDays;
            }
            set
            {
                validityPerfCustomerDays = value;
            }
        }
    

        /// <summary>
        /// One lock object per CustomerSetting, shared by all getters. Field initializers run
        /// before the constructor, so it exists before any getter can run even though it is
        /// declared last.
        /// </summary>
        private object instanceLock = new object();
    }
}
