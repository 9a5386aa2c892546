/*
 * Keeps report filters in a dictionary keyed by each filter's Key, with add, replace, remove and
 * lookup methods that lock the dictionary while they run. XML serialization skips the dictionary
 * and goes through XmlReportFilters. Its getter lists the current filters, and its setter adds
 * each filter that was read through the Filters setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Shared;

namespace VeldaBex.Concert.SEMObjectManagement.FilterManager
{
    [XmlRoot("FilterRoot", Namespace = "", IsNullable = false)]
    public class ReportFilterCollection
    {
        [XmlIgnore]
        Dictionary<string, ReportFilter> filters = null;
        public ReportFilterCollection()
        {
            this.filters = new Dictionary<string, ReportFilter>();
        }

        public void AddFilter(ReportFilter filter)
        {
            lock (this.filters)
            {
                // Dictionary.Add throws when the Key is already present, so this never replaces an
                // entry; UpdateReportFilter does that.
                this.filters.Add(filter.Key, filter);
            }
        }

        public void UpdateReportFilter(ReportFilter filter)
        {
            lock (this.filters)
            {
                // Only an existing Key is replaced; an unknown Key throws instead of being added.
                if (this.filters.ContainsKey(filter.Key))
                {
                    this.filters[filter.Key] = filter;
                }
                else
                {
                    throw new Exception(string.Format("the name of this filter:{0} has not exist", filter.Name));
                }
            }
        }

        public void DeleteReportFilter(ReportFilter filter)
        {
            lock (this.filters)
            {
                // A missing key throws rather than being ignored, as in the string overload below.
                if (this.filters.ContainsKey(filter.Key))
                {
                    this.filters.Remove(filter.Key);
                }
                else
                {
                    throw new Exception(string.Format("the name of this filter:{0} has not exist", filter.Key));
                }
            }
        }

        public void DeleteReportFilter(string filterKey)
        {
            lock (this.filters)
            {
                if (this.filters.ContainsKey(filterKey))
                {
                    this.filters.Remove(filterKey);
                }
                else
                {
                    throw new Exception(string.Format("the name of this filter:{0} has not exist", filterKey));
                }
            }
        }

        public void Clear()
        {
            this.filters.Clear();
        }

        public ReportFilter GetReportFilter(string filterKey)
        {
            lock (this.filters)
            {
                // Returns null when the key is absent instead of throwing.
                return this.filters.ContainsKey(filterKey) ? this.filters[filterKey] : (ReportFilter)null;
            }
        }

        [XmlIgnore]
        public IList<ReportFilter> Filters
        {
            // ToList builds a new list on each read, so changing the returned list leaves the
            // collection unchanged.
            get { return this.filters.Values.ToList(); }
            set
            {

                // Merges into the existing entries rather than replacing them. For input A, B, A,
                // both A and B are added and the second A throws.
                foreach (var filter in value)
                {
                    if (!this.filters.ContainsKey(filter.Key))
                    {
                        this.filters.Add(filter.Key, filter);
                    }
                    else
                    {
                        throw new Exception("local filters contain the same name,please check it");
                    }
                }
            }
        }

        [XmlElement("ReportFilters")]
        public XmlList<ReportFilter> XmlReportFilters
        {
            get { return new XmlList<ReportFilter>(this.Filters); }
            // Deserialization arrives here and passes through the Filters setter, so repeated keys
            // in the XML throw.
            set { this.Filters = value; }
        }
    }
}
