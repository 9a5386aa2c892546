/*
 * Shared helpers for building SQL text, finding days without data, and handing out object ids in
 * the common database. The formatting methods turn dates and id lists into strings that are
 * spliced into SQLite queries. Most id methods read the largest ID in a per-engine
 * PermanentIdManagement table and insert a larger ID to reserve a block. BuildNewIds instead
 * inserts rows one at a time in a transaction and turns each rowid into a negative id tied to an
 * account. Only GetIdentityID and BuildNewIds serialize on the shared lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;

using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Static;

namespace VeldaBex.Concert.SQLiteManager
{
    public static class CuteHelper
    {
        /// <summary>
        /// This is the same "CommonDB" connection string that CommonDbHelper reads, so the id
        /// tables live in the common database.
        /// </summary>
        private static readonly string accountDbConnectionString = ConnectionStrings.Get("CommonDB");

        /// <summary>
        /// Joins the items with commas and no spaces, so 3, 7, 9 gives "3,7,9"; null or empty input
        /// gives an empty string. The sequence is enumerated up to three times (Any, Count, then
        /// the loop), so it must yield the same items on each pass.
        /// </summary>
        public static string Concat<T>(IEnumerable<T> ids) {
            if (ids == null || !ids.Any())
            {
                return string.Empty;
            }

            var builder = new StringBuilder(ids.Count());
            var idEnumerator = ids.GetEnumerator();
            idEnumerator.MoveNext();
            while(true) {
                builder.Append(idEnumerator.Current);
                
                if(!idEnumerator.MoveNext()) {
                    break;
                }

                builder.Append(',');
            }

            return builder.ToString();
        }

        /// <summary>
        /// Invariant timestamp with milliseconds and a T between the date and the time.
        /// </summary>
        public static string FormatDate(DateTime date) {
            return date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture );
        }

        public static string FormatFilterDate(DateTime date)
        {
            return date.ToString("yyyy-MM-dd");
        }

        public static string FormatToStandardDate(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        // Get filter text based on date range.
        public static string GetDateFilterText(DateTime start, DateTime end)
        {
            // Equal dates give a single-day equality test; otherwise both ends are inclusive.
            // strftime('%s', day) is the Unix time of that day at midnight, so the date column is
            // compared against whole-day second values.
            if (start > end)
            {
                throw new ApplicationException("Start date must be equal to or less than end date.");
            }

            if (start == end)
            {
                return string.Format(" date=strftime('%s','{0}') ", FormatFilterDate(start));
            }

            return string.Format(" date>=strftime('%s','{0}') and date<=strftime('%s','{1}') ",
                FormatFilterDate(start), FormatFilterDate(end));
        }

		/// <summary>
		/// Gets the empty date ranges within the given number of months up to today.
		/// </summary>
		/// <param name="dates">The dates that have data.</param>
		/// <param name="months">The months.</param>
		/// <returns></returns>
		public static IEnumerable<KeyValuePair<DateTime, DateTime>> GetEmptyDateRange(IEnumerable<DateTime> dates, int months)
		{
            List<KeyValuePair<DateTime, DateTime>> ranges = new List<KeyValuePair<DateTime, DateTime>>();

            DateTime now = DateTime.Today;
            DateTime earliest = now.AddMonths(-months);

            // This is to solve the gap between 31 days and 1 month.
            var gap = now - earliest;
            // Only a span of exactly 31 days is adjusted. For example, with months = 1 and today
            // the 15th of a month that follows a 31-day month, the span is 31 days, so earliest
            // moves from the 15th to the 16th.
            if (gap.Days == 31) { earliest = earliest.AddDays(1); }

            // All the data is empty, treat it as an empty range.
            if (dates == null || !dates.Any())
            {
                // With no data, the whole window from earliest to yesterday is one empty range;
                // today itself is never reported as empty.
                ranges.Add(new KeyValuePair<DateTime, DateTime>(earliest, now.AddDays(-1)));
                return ranges;
            }

            // Fix data according to the period of time we want to check, and sort it ascendingly.
            var allDates = new List<DateTime>();
            allDates.AddRange(dates);
            // The day before the window and today are added as sentinels, so gaps at the start and
            // at the end show up as differences between neighbours.
            allDates.AddRange(new DateTime[] { earliest.AddDays(-1), now });
            dates = allDates ;
            dates = dates.OrderBy(d => d);

            // Packing as a range.
            var dateEnumerator = dates.GetEnumerator();
            dateEnumerator.MoveNext();
            var dateDate = dateEnumerator.Current.Date;

            // Skips dates before the window. The sentinel before the window guarantees this loop stops.
            while (dateDate < earliest.AddDays(-1))
            {
                dateEnumerator.MoveNext();
                dateDate = dateEnumerator.Current.Date;
            }

            // With earliest on day 1, today on day 10 and data on days 3, 4 and 8, the sorted list
            // is 0, 3, 4, 8, 10, giving ranges 1 to 2, 5 to 7 and 9 to 9. Duplicate days differ by
            // 0 and add nothing, and .Date drops the time of day before comparing.
            while (dateEnumerator.MoveNext())
            {
                var current = dateEnumerator.Current.Date;

                // If difference is greater than one, it missed date.
                if (Math.Abs((current - dateDate).Days) > 1)
                {
                    var range = new KeyValuePair<DateTime, DateTime>(dateDate.AddDays(1), current.AddDays(-1));
                    ranges.Add(range);
                }

                dateDate = current;
            }

            return ranges;
		}

        public static string GetViewName(SEMObjectDetailType detailType)
        {
            // The enum member name is appended, so Campaign gives vwBaseExtendedCampaign.
            return "vwBaseExtended" + detailType;
        }

        // The name column for certain object detail type
        public static string GetNameColumn(SEMObjectDetailType detailType)
        {
            switch(detailType)
            {
                case SEMObjectDetailType.Account: return "UserName";
                // AudienceTargetSetting has no name column; any type not listed here throws
                // NotSupportedException.
                case SEMObjectDetailType.AudienceTargetSetting: return string.Empty;
                case SEMObjectDetailType.Campaign: return "Name";
                case SEMObjectDetailType.AdGroup: return "Name";
                case SEMObjectDetailType.Ad: return "Title";
                case SEMObjectDetailType.Criterion: return "Keyword";
                default: throw new NotSupportedException();
            }
        }

        public static long GetNewStartId(SearchEngineType engine)
        {
            // The engine enum name picks the table, so Google reads
            // tblGooglePermanentIdManagement.
            string sql = string.Format("select MAX(ID) as newId from tbl{0}PermanentIdManagement", engine);
            object objNewId = SQLiteHelper.ExecuteScalar(accountDbConnectionString, sql, false);

            // An empty table gives DBNull, so ids start at 1. Otherwise the unboxing cast requires
            // the scalar to be a boxed long.
            if (objNewId is DBNull)
            {
                return 1;
            }
            else
            {
                return (long)objNewId + 1;
            }
        }
        
        public static void SaveNewId(SearchEngineType engine, long startId, long count)
        {
            // Stores startId + count as the new maximum: start 101 with count 5 inserts 106, so
            // the next GetNewStartId returns 107.
            long endId = startId + count;
            string sql = string.Format("insert into tbl{0}PermanentIdManagement (ID, [value]) values(?, 0)", engine);
            SQLiteHelper.ExecuteNonQuery(accountDbConnectionString, sql, endId);
        }

        public static long GetAndSaveNewNativeId(SearchEngineType engine, int count, int incStep)
        {
            string getSql = string.Format("select MAX(ID) as newId from tbl{0}PermanentIdManagement", engine);
            // As in GetNewStartId, an empty table yields DBNull, so the first id handed out is 1.
            object maxId = SQLiteHelper.ExecuteScalar(accountDbConnectionString, getSql, false);
            long newID = (maxId == null || maxId is DBNull ? 0 : Convert.ToInt64(maxId)) + 1;
            // saveId is the last id of a series spaced by incStep. With max 10, count 3 and step
            // 2, the ids are 11, 13 and 15, 15 is saved, and the next call starts at 16.
            long saveId = newID + (count - 1) * incStep;
            string saveSql = string.Format("insert into tbl{0}PermanentIdManagement (ID, [value]) values(?, 0)", engine);
            SQLiteHelper.ExecuteNonQuery(accountDbConnectionString, saveSql, saveId);

            return newID;
        }
        
        public static long GetIdentityID(SearchEngineType engine, long count)
        {
            //note: maximum integer 9,223,372,036,854,775,807

            long newId;

            // Only this method and BuildNewIds take newIdsLock, and the lock serializes callers
            // within this process only. Inside it, the read and the insert are two separate
            // statements.
            lock (newIdsLock)
            {
            string sql = string.Format("select MAX(ID) as newId from tbl{0}PermanentIdManagement", engine);
            var result = SQLiteHelper.ExecuteScalar(accountDbConnectionString, sql, false);

            // Unlike GetNewStartId, the current maximum itself is returned, not max + 1: with max
            // 50 and count 10 this returns 50 and inserts 60; an empty table returns 1 and inserts
            // 1 + count.
            if (result == null || result == DBNull.Value)
            {
                newId = 1;
            }
            else
            {
                newId = Convert.ToInt64(result);
            }

            long endId = newId + count;
            string saveSql = string.Format("insert into tbl{0}PermanentIdManagement (ID, [value]) values(?, 0)", engine);
            SQLiteHelper.ExecuteNonQuery(accountDbConnectionString, saveSql, endId);
            }

            return newId;
        }

        private const long MaxTempID = 100000000;

        public static long NewIDHelper(long accountID, long tempID)
        {
            // Brings tempID down to at most MaxTempID by repeated subtraction, so 100000045
            // becomes 45.
            while (tempID > MaxTempID)
            {
                tempID -= MaxTempID;
            }

            // The account id and the tempID, padded to eight digits, are joined as text and
            // negated: account 123 with tempID 45 gives -12300000045. A tempID of exactly
            // MaxTempID keeps nine digits. An account id longer than 11 digits makes the text too
            // long for long.Parse.
            return long.Parse(accountID + tempID.ToString("D8")) * -1;
        }

        static object newIdsLock = new object();
        
        public static List<long> BuildNewIds(long accountId, int count)
        {
            lock (newIdsLock)
            {
                List<long> newIds = new List<long>(count);
                using (var connObj = SQLiteConnectionManager.GetConnection(accountDbConnectionString))
                {
                    // The whole delegate runs through DoProcedureCall, which runs it again after a
                    // renewable connection error.
                    connObj.DoProcedureCall(() =>
                        {
                            using (var cmdObj = connObj.CreateCommand(DbOperationMode.Write))
                            {
                                using (var trans = connObj.BeginTransaction())
                                {
                                    cmdObj.Transaction = trans;
                                    try
                                    {
                                        long accountIdNumber = accountId;
                                        // Each insert adds one row, and last_insert_rowid() on the
                                        // same connection returns that row's rowid, which
                                        // NewIDHelper turns into a negative id. All rows commit
                                        // together or roll back on any error. A count of 0 commits
                                        // an empty transaction and returns an empty list.
                                        for (int i = 0; i < count; i++)
                                        {
                                            cmdObj.CommandText = "insert into tblFacebookPermanentIdManagement values(1)";
                                            cmdObj.ExecuteNonQuery();
                                            cmdObj.CommandText = "select last_insert_rowid() from tblFacebookPermanentIdManagement limit 1";
                                            object rowId = cmdObj.ExecuteScalar();
                                            newIds.Add(NewIDHelper(accountIdNumber, (long)rowId));
                                        }
                                        trans.Commit();
                                    }
                                    catch
                                    {
                                        trans.Rollback();
                                        throw;
                                    }
                                }
                            }

                        });
                }
                return newIds;
            }
        }

        public static string GetConnectionString(SearchEngineType searchEngineType, long accountId)
        {
            // Each engine gets its own per-account connection string from ConnectionStringsCache;
            // other engine types throw NotSupportedException.
            switch(searchEngineType)
            {
                case SearchEngineType.Google:
                    return ConnectionStringsCache.Get_Google(accountId);
                case SearchEngineType.AdCenter:
                    return ConnectionStringsCache.Get_AdCenter(accountId);
                case SearchEngineType.Facebook:
                    return ConnectionStringsCache.Get_Facebook(accountId);
                case SearchEngineType.Phoenix:
                    return ConnectionStringsCache.Get_Phoenix(accountId);
                default:
                    throw new NotSupportedException();
            }
        }

    }
}
