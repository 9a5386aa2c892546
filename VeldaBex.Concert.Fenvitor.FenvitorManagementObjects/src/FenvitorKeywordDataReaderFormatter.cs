/*
 * Turns the current row of an IDataReader into a FenvitorKeyword. The loop visits every column
 * once, matches its lower-cased name against the known keyword columns and copies the value with
 * the typed getter that column needs, ignoring columns it does not know. After all columns are
 * read, the keyword is passed to BandingSerivceProvider and returned. The method never advances
 * the reader, so the caller must position it on a row first.
 */
using System.Data;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    public class FenvitorKeywordDataReaderFormatter : FenvitorDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.FenvitorKeyword; }
        }

        /// <summary>
        /// Builds a FenvitorKeyword from the current reader row. Column names are matched
        /// case-insensitively and DBNull values are skipped.
        /// </summary>
        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            var fenvitorKeyword = new FenvitorKeyword();


            for (var i = 0; i < reader.FieldCount; i++)
            {
                if (reader.IsDBNull(i))
                {
                    continue;
                }

                // Lower-casing with the invariant culture lets "ParentID" and "parentid" reach the
                // same case; if a row has two such columns, the later one overwrites the earlier
                // value.
                switch (reader.GetName(i)
                              .ToLowerInvariant())
                {
                    case "localstatus":
                        // The stored byte is cast straight to the enum with no check that it names
                        // a defined member, which C# allows.
                        fenvitorKeyword.LocalStatus = (SEMObjectStatus)reader.GetByte(i);
                        break;
                    case "localstate":
                        fenvitorKeyword.LocalState = (SEMObjectState)reader.GetByte(i);
                        break;
                    case "lastupdatetime":
                        fenvitorKeyword.LastUpdateTime = reader.GetDateTime(i);
                        break;
                    case "id":
                        fenvitorKeyword.ID = reader.GetInt64(i);
                        break;
                    case "parentid":
                        fenvitorKeyword.ParentID = reader.GetInt64(i);
                        break;
                    case "trackingid":
                        fenvitorKeyword.TrackingId = reader.GetInt64(i);
                        break;
                    // The "keyword" column maps to Word, and "desturl" maps to DestinationUrl.
                    case "keyword":
                        fenvitorKeyword.Word = reader.GetString(i);
                        break;
                    case "matchtype":
                        // Match type and status are integer columns cast to their enums the same
                        // way, so any stored integer is accepted.
                        fenvitorKeyword.MatchType = (FenvitorKeywordMatchType)reader.GetInt32(i);
                        break;
                    case "quality":
                        fenvitorKeyword.Quality = reader.GetInt32(i);
                        break;
                    case "status":
                        fenvitorKeyword.Status = (FenvitorKeywordStatus)reader.GetInt32(i);
                        break;
                    case "desturl":
                        fenvitorKeyword.DestinationUrl = reader.GetString(i);
                        break;
                    case "updatetime":
                        fenvitorKeyword.UpdateTime = reader.GetDateTime(i);
                        break;
                    case "qihuaccountid":
                        fenvitorKeyword.AccountId = reader.GetInt64(i);
                        break;
                    case "price":
                        // Price is read as a double, so the column must hold a floating-point
                        // value.
                        fenvitorKeyword.Price = reader.GetDouble(i);
                        break;
                    case "pause":
                        fenvitorKeyword.Pause = reader.GetBoolean(i);
                        break;
                }
            }

            // This is called only after the loop, so the provider is bound to a keyword whose
            // readable columns are all set.
            BandingSerivceProvider(fenvitorKeyword);
            return fenvitorKeyword;
        }
    }
}
