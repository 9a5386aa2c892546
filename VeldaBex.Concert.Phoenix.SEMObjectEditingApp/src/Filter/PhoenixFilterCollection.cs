/*
 * Defines the filter fields the editor offers for each object type. The base class declares one
 * FilterObject per filterable field, each with a display label, the data field it reads, the kind
 * of value and the comparison operator. Each subclass picks which of these appear as object
 * filters and which as performance filters.
 */
using System;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.StringManagement.Phoenix;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Filter
{
    public abstract class PhoenixFilterCollection : FilterCollection
    {
        /// <summary>
        /// These are instance fields, so every collection builds its own FilterObjects and makes
        /// its SR lookups when it is constructed. Both name filters read the same Name field and
        /// differ only in their label.
        /// </summary>
        protected FilterObject CampaignName = new FilterObject(SR.GetString("Filter_FieldObject_CampaignName"), "Name", AttributeType.String, OperatorType.Include);
        protected FilterObject AdGroupName = new FilterObject(SR.GetString("Filter_FieldObject_AdGroupName"), "Name", AttributeType.String, OperatorType.Include);
        protected FilterObject SystemStatus = new FilterObject(SR.GetString("Filter_FieldObject_SystemStatus"), "SystemStatus", AttributeType.Status, OperatorType.Equal);
        protected FilterObject EditingStatus = new FilterObject(SR.GetString("Filter_FieldObject_EditingStatus"), "LocalStatus", AttributeType.Status, OperatorType.Equal);
        protected FilterObject ValidationStatus = new FilterObject(SR.GetString("Filter_FieldObject_ValidationStatus"), "LocalState", AttributeType.Status, OperatorType.Equal);
        /// <summary>
        /// ID must match exactly with StrictEqual, while the two name filters use Include.
        /// </summary>
        protected FilterObject ID = new FilterObject(SR.GetString("Filter_FieldObject_ID"), "ID", AttributeType.String, OperatorType.StrictEqual);
        /// <summary>
        /// Impressions is compared as a number with MoreThan.
        /// </summary>
        protected FilterObject Impressions = new FilterObject(SR.GetString("Filter_FieldObject_Impressions"), "Impressions", AttributeType.Number, OperatorType.MoreThan);
        /// <summary>
        /// The only filter whose label is a literal rather than an SR lookup. It reads
        /// QualityScoreSortBy as a string with StrictEqual.
        /// </summary>
        protected FilterObject QualityScore = new FilterObject("质量分", "QualityScoreSortBy", AttributeType.String, OperatorType.StrictEqual);
    }

    public class PhoenixAccountFilterCollection : PhoenixFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            // Accounts offer no object filters. An empty array, not null, is returned.
            return new FilterObject[]{};
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[] { Impressions };
        }
    }

    public class PhoenixCampaignFilterCollection : PhoenixFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            // Each call returns a new array, but the FilterObjects in it are this instance's
            // fields, so all calls share them.
            return new FilterObject[] { CampaignName, SystemStatus, EditingStatus, ValidationStatus };
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[] { Impressions };
        }
    }

    public class PhoenixKeywordFilterCollection : PhoenixFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            // Only the keyword collection lists QualityScore, and it lists it in both the object
            // and the performance filters.
            return new FilterObject[] { CampaignName, SystemStatus, EditingStatus, ValidationStatus, QualityScore };
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[] { Impressions, QualityScore };
        }
    }

    public class PhoenixAdGroupFilterCollection : PhoenixFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            return new FilterObject[] { AdGroupName, SystemStatus, EditingStatus, ValidationStatus };
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[] { Impressions };
        }
    }

    public class PhoenixAdFilterCollection : PhoenixFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            // Ads are filtered by the CampaignName filter, which reads the same Name field as
            // AdGroupName.
            return new FilterObject[] { CampaignName, SystemStatus, EditingStatus, ValidationStatus };
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[] { Impressions };
        }
    }
}
