using System;
using System.Data;
using System.Linq;
using VeldaBex.Concert.Conversions.Providers;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Hosting.DateRange;
using VeldaBex.Hosting.Services.PersistenceService;
using VeldaBex.Hosting.TrackingObjectModel;

namespace VeldaBex.Concert.Reporting
{
    /// <summary>
    /// Helpers shared by the report pages.
    /// </summary>
    public static class ReportUtils
    {
        /// <summary>
        /// The user settings key of the conversion the dashboard shows, one per user and
        /// advertiser; null while nobody is signed in.
        /// </summary>
        public static string GetDashboardConversionsTypeConfigKey
        {
            get
            {
                var security = SecurityService.Default;
                if (security.CurrentUser == null || security.CurrentAdvertiser == null)
                {
                    return null;
                }

                return "AFSDesktop_DashboardConversionsType|" + security.CurrentUser.Id + "|" + security.CurrentAdvertiser.Id;
            }
        }

        /// <summary>
        /// The current advertiser's local conversion definitions; null when there are none.
        /// </summary>
        public static TrackingConversionStepObject[] GetTrackingConversionDefinitions()
        {
            var advertiser = SecurityService.Default.CurrentAdvertiser;
            if (advertiser == null)
            {
                return null;
            }

            var conversions = ConversionManageProvider.Instance.GetLocalConversions(advertiser.Id);
            return conversions != null && conversions.Any() ? conversions.ToArray() : null;
        }

        /// <summary>
        /// Called when a report link is clicked, with the link's condition name, the report's
        /// dates and the object level. The editing-app filter this applied is not in the code, so
        /// nothing is filtered.
        /// </summary>
        public static void FilterObjectsByReportConditions(string conditionName, DateRangeInfo dateRange, SEMObjectDetailType detailType)
        {
        }

        /// <summary>
        /// A named range replaces the given dates with its own days; a custom range (and any other
        /// value) keeps the dates as given.
        /// </summary>
        public static void SplitDateRange(DateRangeInfoType rangeType, ref DateTime startDate, ref DateTime endDate)
        {
            if (rangeType >= DateRangeInfoType.TODAY && rangeType < DateRangeInfoType.CUSTOM_DATE)
            {
                DateRangeInfo range = new DateRangeInfo(rangeType);
                startDate = range.StartDate;
                endDate = range.EndDate;
            }
        }

        /// <summary>
        /// One reader holding the rows of the first reader followed by those of the second; the
        /// columns are those of the first, or of the second when the first has none.
        /// </summary>
        public static AFSCommandResultReader MergeReaders(AFSCommandResultReader first, AFSCommandResultReader second)
        {
            DataTable table = new DataTable();
            foreach (AFSCommandResultReader reader in new[] { first, second })
            {
                reader.Reset();
                for (int i = table.Columns.Count; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    table.Columns.Add(table.Columns.Contains(name) ? null : name, typeof(object));
                }
                while (reader.Read())
                {
                    object[] values = new object[table.Columns.Count];
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            using (DataTableReader tableReader = table.CreateDataReader())
            {
                return new AFSCommandResultReader(tableReader);
            }
        }

        /// <summary>
        /// The group-by columns of a report query: the object id (none for the account level),
        /// and the date when the report is daily.
        /// </summary>
        public static string GetGroupBy(DateTimeGranularity timeGranularity, ReportTypes reportType)
        {
            string idColumn = reportType == ReportTypes.Account ? string.Empty : "id";
            if (timeGranularity == DateTimeGranularity.Daily)
            {
                return idColumn.Length == 0 ? "date" : idColumn + ",date";
            }
            return idColumn;
        }
    }
}
