/*
 * Turns the current row of a data reader into a campaign object. Each column is visited, database
 * nulls are skipped, and each value is assigned to the property whose column name matches ignoring
 * case, so column order does not matter and unmatched columns are ignored. The regions and
 * schedule columns hold serialized text that is decoded through the shared XML utility. Once the
 * row is consumed, the campaign is passed to BandingSerivceProvider and then returned.
 */
using System.Collections.Generic;
using System.Data;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public class FenvitorCampaignDataReaderFormatter : FenvitorDataReaderFormatter
    {
        /// <summary>
        /// Reports FenvitorCampaign as the object type this formatter produces.
        /// </summary>
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.FenvitorCampaign; }
        }

        /// <summary>
        /// Builds a FenvitorCampaign from the current reader row, matching columns by case-insensitive
        /// name. DBNull columns and unknown columns leave the property at its default.
        /// </summary>
        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            var campaign = new FenvitorCampaign();

            // The reader must already be positioned on a row, and only that row is read; if two
            // columns share a name ignoring case, the later one wins.
            for (var i = 0; i < reader.FieldCount; i++)
            {
                if (reader.IsDBNull(i))
                {
                    continue;
                }

                switch (reader.GetName(i)
                              .ToLowerInvariant())
                {
                    case "localstatus":
                        // The status and state columns are read as single bytes and cast straight
                        // to their enums, so a byte with no matching enum member is still stored.
                        campaign.LocalStatus = (SEMObjectStatus)reader.GetByte(i);
                        break;
                    case "localstate":
                        campaign.LocalState = (SEMObjectState)reader.GetByte(i);
                        break;
                    case "lastupdatetime":
                        campaign.LastUpdateTime = reader.GetDateTime(i);
                        break;
                    case "id":
                        campaign.ID = reader.GetInt64(i);
                        break;
                    case "parentid":
                        campaign.ParentID = reader.GetInt64(i);
                        break;
                    case "name":
                        campaign.Name = reader.GetString(i);
                        break;
                    case "budget":
                        campaign.Budget = reader.GetDouble(i);
                        break;
                    case "regions":
                        var regions = reader.GetString(i);
                        // An empty string gives null regions; any other text is parsed as an
                        // XML-serialized integer array.
                        if (string.IsNullOrEmpty(regions))
                        {
                            campaign.Regions = null;
                        }
                        else
                        {
                            campaign.Regions = XmlEncodingUtility.GetObjectFromString<int[]>(regions);
                        }
                        break;
                    case "startdate":
                        campaign.StartDate = reader.GetDateTime(i);
                        break;
                    case "enddate":
                        campaign.EndDate = reader.GetDateTime(i);
                        break;
                    case "status":
                        campaign.Status = (FenvitorCampaignStatus)reader.GetInt32(i);
                        break;
                    case "updatetime":
                        campaign.UpdateTime = reader.GetDateTime(i);
                        break;
                    case "qihuaccountid":
                        campaign.AccountId = reader.GetInt64(i);
                        break;
                    case "schedule":
                        var schedules = reader.GetString(i);
                        // Besides an empty string, the literal text null in any letter case also
                        // leaves the schedules null instead of being handed to the XML parser.
                        if (string.IsNullOrEmpty(schedules) || schedules.Equals(
                            "null", System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            campaign.Schedules = null;
                        }
                        else
                        {
                            campaign.Schedules = XmlEncodingUtility.GetObjectFromString<List<Schedule>>(schedules);
                        }
                        break;
                    case "pause":
                        campaign.Pause = reader.GetBoolean(i);
                        break;
                }
            }

            // Runs after every column is applied, so it sees the fully populated campaign.
            BandingSerivceProvider(campaign);
            return campaign;
        }
    }
}
