/*
 * Turns the current row of a data reader into a PhoenixAccount. OnDeserialize walks every column
 * of that row, matches each column by its lower-cased name, converts the value and assigns it to
 * the matching property or setter, so the column order does not matter. BindingObjectType reports
 * SEMObjectDetailType.PhoenixAccount as the object type this formatter serves. Null columns and
 * unrecognised names are skipped, which leaves the account's default values in place. Once every
 * column is read, BandingSerivceProvider is called on the account, and then the account is
 * returned. The reader must already be on a row, because this code never advances it.
 */
using System;
using System.Web.Services;
using LumenWorks.Framework.IO.Csv;
using System.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Tracking;
using System.Web;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAccountDataReaderFormatter : PhoenixDataReaderFormatter
    {
        #region SEMObjectDataReaderFormatter overrides

        public override VeldaBex.Concert.SEMObjects.SEMObjectDetailType BindingObjectType
        {
            get
            {
                return SEMObjectDetailType.PhoenixAccount;
            }
        }

        /// <summary>
        /// Builds a fresh account for each call and reads only the columns present in the current
        /// row.
        /// </summary>
        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
           
            PhoenixAccount account = new PhoenixAccount();
            for (int i = 0; i < reader.FieldCount; ++i)
            {
                object value = reader[i];
                // A DBNull column is skipped before any conversion, so the property keeps whatever
                // the constructor set.
                if (value == DBNull.Value)
                    continue;
                // Lower-casing with the invariant culture lets "ParentID" and "parentid" both
                // reach the same case.
                switch (reader.GetName(i).ToLowerInvariant())
                {
                    case "localstatus":
                        account.LocalStatus = (SEMObjectStatus)value;
                        break;
                    case "localstate":
                        // Going through Convert.ToInt64 before the enum cast means any integral or
                        // numeric-string column type works here.
                        account.LocalState = (SEMObjectState)Convert.ToInt64(value);
                        break;
                    case "lastupdatetime":
                        // The value is round-tripped through ToString, and DateTime.Parse reads it
                        // with the current culture's date rules.
                        account.LastUpdateTime = DateTime.Parse(value.ToString());
                        break;
                    case "id":
                        account.ID = Convert.ToInt64(value);
                        // The row id also becomes AccountId, so both stay equal for accounts
                        // loaded this way.
                        account.AccountId = account.ID;
                        break;
                    case "parentid":
                        account.ParentID = Convert.ToInt64(value);
                        break;
                    case "budget":
                        account.Budget = Convert.ToDouble(value);
                        break;
                    case "budgettype":
                        account.BudgetType = int.Parse(value.ToString());
                        break;
                    case "balance":
                        account.Balance = Convert.ToDouble(value);
                        break;
                    case "cost":
                        account.Cost = Convert.ToDouble(value);
                        break;
                    case "payment":
                        account.Payment = Convert.ToDouble(value);
                        break;
                    case "type":
                        account.Type = Convert.ToInt32(value);
                        break;
                    case "regiontarget":
                        // A non-string value becomes null through "as", so it is treated the same
                        // as an empty string: no region target.
                        if (string.IsNullOrEmpty(value as string))
                        {
                            account.RegionTarget = null;
                        }
                        else
                        {
                            account.RegionTarget = XmlEncodingUtility.GetObjectFromString<int[]>(value as string);
                        }
                        break;
                    case "excludeip":
                        // "value as string" passes null to the helper when the column is not a
                        // string.
                        account.ExcludeIp = XmlEncodingUtility.GetStringArray(value as string);
                        break;
                    case "opendomains":
                        account.OpenDomains = XmlEncodingUtility.GetStringArray(value as string);
                        break;
                    case "weeklybudget":
                        account.WeeklyBudget = XmlEncodingUtility.GetArray<double>(value as string);
                        break;
                    case "regdomain":
                        account.RegDomain = value.ToString();
                        break;
                    case "quota":
                        // Quota and RQuota go through setter methods rather than properties.
                        account.SetQuota(Convert.ToInt32(value));
                        break;
                    case "rquota":
                        account.SetRQuota(Convert.ToInt32(value));
                        break;
                    case "lastdownloaddate":
                        account.LastDownloadDate = DateTime.Parse(value.ToString());
                        break;
                    case "startdate":
                        account.StartDate = DateTime.Parse(value.ToString());
                        break;
                    // Columns with any other name are ignored, so extra columns in the query are
                    // harmless.
                    default:
                        break;
                }
            }

            // This runs only after all columns have been applied.
            BandingSerivceProvider(account);
            return account;
        }

        #endregion
    }
}
