/*
 * Supplies the SQL pieces for reading stored objects by their SEMObjectDetailType: a column list
 * for the SELECT and a table name for the FROM. Each column list turns stored unix-epoch numbers
 * into text with SQLite date and datetime, aliased back to the column's own name so readers can
 * still find fields by that name. The two lookups treat unknown types differently: the column
 * lookup throws, while the table lookup returns an empty string. FenvitorAgency has a column list
 * but no table.
 */
using System;
using System.Data.SQLite;
using VeldaBex.Concert.Data;
using System.Data.Common;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.Database
{
    public static class DBColunmHelper
    {
        #region const string

        /// <summary>
        /// Every list starts and ends with a space so it can be joined straight between SELECT and
        /// FROM. Account rows carry only LastUpdateTime, with no UpdateTime.
        /// </summary>
        internal const string AccountColumns =
                            @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Budget,ExcludeIps,Balance ";

        /// <summary>
        /// StartDate and EndDate go through date(), so only the day part comes back, while the
        /// update times keep the time of day.
        /// </summary>
        internal const string CampaignColumns =
                            @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Name,Budget,Regions,Schedule,date(StartDate,'unixepoch') AS StartDate,date(EndDate,'unixepoch') AS EndDate,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId ";

        internal const string AdGroupColumns =
                            @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,Status,Name,MaxPrice,NegativeWords,ExactNegativeWords,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId ";

        internal const string AdColumns =
                            @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Title,Description1,Description2,DestUrl,DisplayUrl,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId ";

        /// <summary>
        /// Keyword and ad lists add CampaignId next to ParentId; only the keyword list also reads
        /// TrackingId and Quality.
        /// </summary>
        internal const string KeywordColumns =
                @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,Id,ParentId,CampaignId,Status,Keyword,MatchType,Price,DestUrl,datetime(UpdateTime,'unixepoch') as UpdateTime,FenvitorAccountId,TrackingId,Quality ";

        /// <summary>
        /// User and agency lists both read the stored credentials; the agency list has no ParentId.
        /// </summary>
        internal const string UserColumns =
                            @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,UserName,Password,ApiKey,Id,ParentId ";

        internal const string AgencyColumns =
                    @" LocalStatus,LocalState,datetime(LastUpdateTime,'unixepoch') AS LastUpdateTime,UserName,Password,ApiKey,Id ";

        #endregion
        /// <summary>
        /// Returns the matching column constant; any detail type outside the seven listed cases
        /// raises NotSupportedException rather than giving an empty list.
        /// </summary>
        public static string GetColumnsByObjectDetailType(SEMObjectDetailType detailType)
        {
            switch (detailType)
            {
                case SEMObjectDetailType.FenvitorUser:
                    return UserColumns;

                case SEMObjectDetailType.FenvitorAccount:
                    return AccountColumns;
                case SEMObjectDetailType.FenvitorCampaign:
                    return CampaignColumns;
                case SEMObjectDetailType.FenvitorAdGroup:
                    return AdGroupColumns;
                case SEMObjectDetailType.FenvitorKeyword:
                    return KeywordColumns;
                case SEMObjectDetailType.FenvitorAd:
                    return AdColumns;
                case SEMObjectDetailType.FenvitorAgency:
                    return AgencyColumns;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Gives the table name for one object type. Any other type, FenvitorAgency included, gets an
        /// empty string instead of an exception, so callers must check the result before building
        /// SQL.
        /// </summary>
        public static string GetTableByDetailType(SEMObjectDetailType objectDetailType)
        {
            switch (objectDetailType)
            {
                case SEMObjectDetailType.FenvitorUser:
                    return "tblFenvitorUser";
                case SEMObjectDetailType.FenvitorAccount: 
                    return "tblFenvitorAccount";
                case SEMObjectDetailType.FenvitorCampaign: 
                    return "tblFenvitorCampaign";
                case SEMObjectDetailType.FenvitorAdGroup: 
                    return "tblFenvitorAdGroup";
                case SEMObjectDetailType.FenvitorAd: 
                    return "tblFenvitorAd";
                case SEMObjectDetailType.FenvitorKeyword:
                    return "tblFenvitorKeyword";                   
                default: 
                    return string.Empty;
            }
        }
    }
}
