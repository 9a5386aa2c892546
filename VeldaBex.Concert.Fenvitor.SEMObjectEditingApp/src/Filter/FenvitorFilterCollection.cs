/*
 * Describes which fields a user can filter each object type's grid rows by. The abstract base
 * builds one FilterObject per field, giving a display label, the bound property, the value kind
 * and the comparison. Each derived collection returns its own selection of these as object filters
 * and as performance filters. Field initializers run for each new collection, and every call
 * returns a new array that holds that instance's same FilterObject objects.
 */
using System;
using System.Text;
using VeldaBex.Concert.SEMObjectEditing.Filter;
using VeldaBex.Concert.StringManagement.Fenvitor;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Filter
{
    public abstract class FenvitorFilterCollection : FilterCollection
    {
        /// <summary>
        /// The campaign and ad group name filters both bind the Name property with a contains match
        /// and differ only in their label.
        /// </summary>
        protected FilterObject CampaignName = new FilterObject(SR.GetString("Filter_FieldObject_CampaignName"), "Name", AttributeType.String, OperatorType.StringContains);
        protected FilterObject AdGroupName = new FilterObject(SR.GetString("Filter_FieldObject_AdGroupName"), "Name", AttributeType.String, OperatorType.StringContains);
        /// <summary>
        /// The enum-typed fields use OperatorType.Unknown rather than a fixed comparison.
        /// </summary>
        protected FilterObject SystemStatus = new FilterObject(SR.GetString("Filter_FieldObject_SystemStatus"), "SystemStatus", AttributeType.Enum, OperatorType.Unknown);
        protected FilterObject EditingStatus = new FilterObject(SR.GetString("Filter_FieldObject_EditingStatus"), "LocalStatus", AttributeType.Enum, OperatorType.Unknown);
        protected FilterObject ValidationStatus = new FilterObject(SR.GetString("Filter_FieldObject_ValidationStatus"), "LocalState", AttributeType.Enum, OperatorType.Unknown);
        /// <summary>
        /// ID is filtered as a string with a begins-with match.
        /// </summary>
        protected FilterObject ID = new FilterObject(SR.GetString("Filter_FieldObject_ID"), "ID", AttributeType.String, OperatorType.StringBeginWith);

        /// <summary>
        /// Impressions is the only integer field, and it is compared with RelativeMatch.
        /// </summary>
        protected FilterObject Impressions = new FilterObject(SR.GetString("Filter_FieldObject_Impressions"), "Impressions", AttributeType.Integer, OperatorType.RelativeMatch);
        /// <summary>
        /// Unlike the other labels, this one is a fixed string and is not read through SR. It binds
        /// QualityScoreSortBy as a string with a begins-with match.
        /// </summary>
        protected FilterObject QualityScore = new FilterObject("质量分", "QualityScoreSortBy", AttributeType.String, OperatorType.StringBeginWith);
    }

    public class FenvitorAccountFilterCollection : FenvitorFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            // Accounts offer no object filters and only Impressions as a performance filter.
            return new FilterObject[0];
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[]{
                    Impressions
                };
        }
    }

    public class FenvitorCampaignFilterCollection : FenvitorFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            return new FilterObject[]{
                    CampaignName,
                    SystemStatus,
                    EditingStatus,
                    ValidationStatus
                };
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[]{
                    Impressions
                };
        }
    }

    public class FenvitorKeywordFilterCollection : FenvitorFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            // Keyword filters add QualityScore to both lists.
            return new FilterObject[]{
                    CampaignName,
                    SystemStatus,
                    EditingStatus,
                    ValidationStatus,
                    QualityScore
                };
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[]{
                    Impressions,
                    QualityScore
                };
        }
    }

    public class FenvitorAdGroupFilterCollection : FenvitorFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            // Ad group object filters use the AdGroupName label, while the other collections use
            // CampaignName.
            return new FilterObject[]{
                    AdGroupName,
                    SystemStatus,
                    EditingStatus,
                    ValidationStatus
                };
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[]{
                    Impressions
                };
        }
    }

    public class FenvitorAdFilterCollection : FenvitorFilterCollection
    {
        public override FilterObject[] GetObjectFilters()
        {
            return new FilterObject[]{
                    CampaignName,
                    SystemStatus,
                    EditingStatus,
                    ValidationStatus
                };
        }

        public override FilterObject[] GetPerformanceFilters()
        {
            return new FilterObject[]{
                    Impressions
                };
        }
    }
	public class FenvitorSublinkAdFilterCollection : FenvitorFilterCollection
	{
		public override FilterObject[] GetObjectFilters()
		{
			return new FilterObject[]{
                    CampaignName,
                    SystemStatus,
                    EditingStatus,
                    ValidationStatus
                };
		}

		public override FilterObject[] GetPerformanceFilters()
		{
			// Sublink ads have no performance filters.
			return new FilterObject[0];
		}
	}
}
