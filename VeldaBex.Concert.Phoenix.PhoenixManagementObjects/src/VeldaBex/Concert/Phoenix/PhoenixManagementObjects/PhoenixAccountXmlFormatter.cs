/*
 * Converts PhoenixAccount objects to and from XML attributes. The overrides serve as the formatter
 * bound to the PhoenixAccount detail type. The static OnSerializeXML and OnDeserializeXML do the
 * same work from outside a formatter, taking the node name from the formatter registered for the
 * object's detail type and reading from a string. Writers emit the common object attributes first
 * and then account fields, mostly leaving out null ones; readers walk the attributes, skip empty
 * values and set only the fields whose names they know. The two pairs call different helpers for
 * some array fields and handle slightly different attribute sets.
 */
using System;
using System.Data;
using System.Linq;

using VeldaBex.Concert.SEMObjects;


namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAccountXmlFormatter : SEMObjectXmlFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.PhoenixAccount; }
        }

        /// <summary>
        /// Only a null object is rejected; the object's type is not checked here.
        /// </summary>
        protected override bool IsValid(SEMObjectBase semObject)
        {
            return semObject != null;
        }

        protected override void OnSerialize(SEMObjectBase semObject, SEMObjectXmlWriter writer)
        {
            // Times use the same "yyyy-MM-ddTHH:mm:ss.fff" pattern that the readers pass to
            // ParseExact, and status and state are written as integers, so both round-trip.
            writer.AddAttribute("LocalStatus", ((int)semObject.LocalStatus).ToString())
                  .AddAttribute("LocalState", ((int)semObject.LocalState).ToString())
                  .AddAttribute("LastUpdateTime", semObject.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff"))
                  .AddAttribute("Id", semObject.ID.ToString())
                  .AddAttribute("ParentId", semObject.ParentID.ToString());

            // The base attributes above work for any object; from here on semObject must be a
            // PhoenixAccount, because phoenixAccount is dereferenced without a null check.
            PhoenixAccount phoenixAccount = semObject as PhoenixAccount;

            // Nullable fields are written only when set; on read, a missing attribute leaves the
            // new account's value untouched.
            if (semObject.TrackingId != null)
            {
                writer.AddAttribute("TrackingId", semObject.TrackingId.Value.ToString());
            }

            if (phoenixAccount.Budget != null)
            {
                writer.AddAttribute("Budget", phoenixAccount.Budget.Value.ToString());
            }
            // BudgetType is written even when null: a null nullable int prints as an empty string,
            // which the reader skips, so the null survives the round trip.
            writer.AddAttribute("BudgetType", phoenixAccount.BudgetType.ToString());

            if (phoenixAccount.Balance != null)
            {
                writer.AddAttribute("Balance", phoenixAccount.Balance.Value.ToString());
            }
            if (phoenixAccount.Cost != null)
            {
                writer.AddAttribute("Cost", phoenixAccount.Cost.Value.ToString());
            }
            if (phoenixAccount.Payment != null)
            {
                writer.AddAttribute("Payment", phoenixAccount.Payment.Value.ToString());
            }
            if (phoenixAccount.Type != null)
            {
                writer.AddAttribute("Type", phoenixAccount.Type.Value.ToString());
            }
            if (phoenixAccount.BudgetOfflineTime != null)
            {
                // BudgetOfflineTime, WeeklyBudget, RegionTarget, ExcludeIp and OpenDomains are
                // arrays written as single strings through GetDBString and parsed back by helpers
                // in OnDeserialize.
                writer.AddAttribute("BudgetOfflineTime", phoenixAccount.BudgetOfflineTime.GetDBString());
            }
            if (phoenixAccount.WeeklyBudget != null)
            {
                writer.AddAttribute("WeeklyBudget", phoenixAccount.WeeklyBudget.GetDBString());
            }
            // An empty RegDomain is treated like null and left out.
            if (!string.IsNullOrEmpty(phoenixAccount.RegDomain))
            {
                writer.AddAttribute("RegDomain", phoenixAccount.RegDomain);
            }
            if (phoenixAccount.RegionTarget != null)
            {
                writer.AddAttribute("RegionTarget", phoenixAccount.RegionTarget.GetDBString());
            }
            if (phoenixAccount.ExcludeIp != null)
            {
                writer.AddAttribute("ExcludeIp", phoenixAccount.ExcludeIp.GetDBString());
            }
            if (phoenixAccount.OpenDomains != null)
            {
                writer.AddAttribute("OpenDomains", phoenixAccount.OpenDomains.GetDBString());
            }
            // Quota and RQuota are always written, and the readers restore them through SetQuota
            // and SetRQuota.
            writer.AddAttribute("Quota", phoenixAccount.Quota.ToString())
                  .AddAttribute("RQuota", phoenixAccount.RQuota.ToString());

            if (phoenixAccount.StartDate != null)
            {
                // StartDate and LastDownloadDate use the same time pattern as LastUpdateTime and
                // are written only when set.
                writer.AddAttribute("StartDate", phoenixAccount.StartDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff"));
            }
            if (phoenixAccount.LastDownloadDate != null)
            {
                writer.AddAttribute("LastDownloadDate", phoenixAccount.LastDownloadDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff"));
            }
        }

        protected override SEMObjectBase OnDeserialize(SEMObjectXmlReader reader)
        {
            // A fresh account receives only the attributes that are present; unknown attribute
            // names fall through the switch and are ignored.
            var phoenixAccount = new PhoenixAccount();

            while (reader.MoveToNextAttribute())
            {
                var v = reader.Value;
                // Empty values are skipped before dispatch, so an empty attribute behaves the same
                // as a missing one.
                if (string.IsNullOrEmpty(v)) continue;
                switch (reader.Name)
                {
                    // The parsed int is narrowed to byte before the enum cast, so only its low 8
                    // bits count: 257 becomes 1.
                    case "LocalStatus": phoenixAccount.LocalStatus = (SEMObjectStatus)(byte)int.Parse(v); break;
                    case "LocalState": phoenixAccount.LocalState = (SEMObjectState)(byte)int.Parse(v); break;
                    // ParseExact with a null provider uses the current culture, and text that does
                    // not match the pattern exactly throws FormatException.
                    case "LastUpdateTime": phoenixAccount.LastUpdateTime = DateTime.ParseExact(v, "yyyy-MM-ddTHH:mm:ss.fff", null); break;
                    case "Id": phoenixAccount.ID = long.Parse(v); break;
                    case "ParentId": phoenixAccount.ParentID = long.Parse(v); break;
                    case "TrackingId": phoenixAccount.TrackingId = long.Parse(v); break;
                    // Numbers are parsed with the current culture, matching the culture-dependent
                    // ToString calls in the writers.
                    case "Budget": phoenixAccount.Budget = float.Parse(v); break;
                    case "BudgetType": phoenixAccount.BudgetType = int.Parse(v); break;
                    case "Balance": phoenixAccount.Balance = double.Parse(v); break;
                    case "Cost": phoenixAccount.Cost = double.Parse(v); break;
                    case "Payment": phoenixAccount.Payment = double.Parse(v); break;
                    case "Type": phoenixAccount.Type = int.Parse(v); break;
                    case "BudgetOfflineTime": phoenixAccount.BudgetOfflineTime = v.GetObjectFromString<com.phoenix.vLatest.OfflineTimeType[]>();break;

                    //区域时这里会有时间分隔符
                    case "RegionTarget":
                        if (string.IsNullOrEmpty(v))
                            phoenixAccount.RegionTarget = null;
                        else if (v.Contains("ArrayOfInt"))
                            phoenixAccount.RegionTarget = v.GetObjectFromString<int[]>();
                        else
                            phoenixAccount.RegionTarget = v.Replace("国外", "其他国家").Split('\u0007')
                                .Select(name => (int)(RegionTarget)Enum.Parse(typeof(RegionTarget), name)).ToArray();
                        break;
                    // ExcludeIp and OpenDomains share the GetStringArray reader, while
                    // WeeklyBudget is read with GetArray<double>.
                    case "ExcludeIp": phoenixAccount.ExcludeIp = v.GetStringArray(); break;
                    case "OpenDomains": phoenixAccount.OpenDomains = v.GetStringArray(); break;
                    case "WeeklyBudget": phoenixAccount.WeeklyBudget = v.GetArray<double>(); break;
                    case "RegDomain": phoenixAccount.RegDomain = v; break;
                    case "Quota": phoenixAccount.SetQuota(int.Parse(v)); break;
                    case "RQuota": phoenixAccount.SetRQuota(int.Parse(v)); break;
                    case "StartDate": phoenixAccount.StartDate = DateTime.ParseExact(v, "yyyy-MM-ddTHH:mm:ss.fff", null); break;
                    case "LastDownloadDate": phoenixAccount.LastDownloadDate = DateTime.ParseExact(v, "yyyy-MM-ddTHH:mm:ss.fff", null); break;
                    // PhoenixAccountId is read only by this reader; neither writer emits it, and
                    // OnDeserializeXML ignores it.
                    case "PhoenixAccountId": phoenixAccount.AccountId = Convert.ToInt64(v); break;
                }
            }

            return phoenixAccount;
        }

        /// <summary>
        /// The node name comes from the formatter registered for the object's ObjectDetailType. The
        /// attributes mirror OnSerialize in a slightly different order, with RegionTarget,
        /// ExcludeIp and OpenDomains written through GetDBXml.
        /// </summary>
        public static string OnSerializeXML(SEMObjectBase semObject)
        {
            SEMObjectXmlFormatter formatter = SEMObjectFormatter.Get<SEMObjectXmlFormatter>(semObject.ObjectDetailType, SEMObjectXmlFormatter.FormatterType);
            SEMObjectXmlFormatter.SEMObjectXmlWriter writer = new SEMObjectXmlFormatter.SEMObjectXmlWriter(formatter.NodeName);

            writer.AddAttribute("LocalStatus", ((int)semObject.LocalStatus).ToString())
                  .AddAttribute("LocalState", ((int)semObject.LocalState).ToString())
                  .AddAttribute("LastUpdateTime", semObject.LastUpdateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff"))
                  .AddAttribute("Id", semObject.ID.ToString())
                  .AddAttribute("ParentId", semObject.ParentID.ToString());

            if (semObject.TrackingId != null)
            {
                writer.AddAttribute("TrackingId", semObject.TrackingId.Value.ToString());
            }
            // semObject must be a PhoenixAccount, because the cast result is used without a null
            // check.
            PhoenixAccount phoenixAccount = semObject as PhoenixAccount;

            if (phoenixAccount.Budget != null)
            {
                writer.AddAttribute("Budget", phoenixAccount.Budget.Value.ToString());
            }
            writer.AddAttribute("BudgetType", phoenixAccount.BudgetType.ToString());
            if (phoenixAccount.BudgetOfflineTime != null)
            {
                writer.AddAttribute("BudgetOfflineTime", phoenixAccount.BudgetOfflineTime.GetDBString());
            }
            if (phoenixAccount.Balance != null)
            {
                writer.AddAttribute("Balance", phoenixAccount.Balance.Value.ToString());
            }
            if (phoenixAccount.Cost != null)
            {
                writer.AddAttribute("Cost", phoenixAccount.Cost.Value.ToString());
            }
            if (phoenixAccount.Payment != null)
            {
                writer.AddAttribute("Payment", phoenixAccount.Payment.Value.ToString());
            }
            if (phoenixAccount.Type != null)
            {
                writer.AddAttribute("Type", phoenixAccount.Type.Value.ToString());
            }
            if (phoenixAccount.RegionTarget != null)
            {
                writer.AddAttribute("RegionTarget", phoenixAccount.RegionTarget.GetDBXml());
            }
            if (phoenixAccount.ExcludeIp != null)
            {
                writer.AddAttribute("ExcludeIp", phoenixAccount.ExcludeIp.GetDBXml());
            }
            if (phoenixAccount.WeeklyBudget != null)
            {
                writer.AddAttribute("WeeklyBudget", phoenixAccount.WeeklyBudget.GetDBString());
            }
            if (!string.IsNullOrEmpty(phoenixAccount.RegDomain))
            {
                writer.AddAttribute("RegDomain", phoenixAccount.RegDomain);
            }
            if (phoenixAccount.OpenDomains != null)
            {
                writer.AddAttribute("OpenDomains", phoenixAccount.OpenDomains.GetDBXml());
            }
            writer.AddAttribute("Quota", phoenixAccount.Quota.ToString())
                  .AddAttribute("RQuota", phoenixAccount.RQuota.ToString());

            if (phoenixAccount.StartDate != null)
            {
                writer.AddAttribute("StartDate", phoenixAccount.StartDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff"));
            }
            if (phoenixAccount.LastDownloadDate != null)
            {
                writer.AddAttribute("LastDownloadDate", phoenixAccount.LastDownloadDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff"));
            }

            return writer.GetXml();
        }

        /// <summary>
        /// Takes the XML text as UTF-8 bytes and reads its attributes as OnDeserialize does, except
        /// that RegionTarget's array form goes through GetObjectFromXml and PhoenixAccountId is not
        /// handled.
        /// </summary>
        public static SEMObjectBase OnDeserializeXML(string objectXML)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(objectXML)); 
            // The reader is disposed when the method returns, including when a parse throws.
            using (var reader = new SEMObjectXmlReader(stream))
            {
                var phoenixAccount = new PhoenixAccount();

                while (reader.MoveToNextAttribute())
                {
                    var v = reader.Value;
                    if (string.IsNullOrEmpty(v)) continue;
                    switch (reader.Name)
                    {
                        case "LocalStatus": phoenixAccount.LocalStatus = (SEMObjectStatus)(byte)int.Parse(v); break;
                        case "LocalState": phoenixAccount.LocalState = (SEMObjectState)(byte)int.Parse(v); break;
                        case "LastUpdateTime": phoenixAccount.LastUpdateTime = DateTime.ParseExact(v, "yyyy-MM-ddTHH:mm:ss.fff", null); break;
                        case "Id": phoenixAccount.ID = long.Parse(v); break;
                        case "ParentId": phoenixAccount.ParentID = long.Parse(v); break;
                        case "TrackingId": phoenixAccount.TrackingId = long.Parse(v); break;
                        case "Budget": phoenixAccount.Budget = float.Parse(v); break;
                        case "BudgetType": phoenixAccount.BudgetType = int.Parse(v); break;
                        case "Balance": phoenixAccount.Balance = double.Parse(v); break;
                        case "Cost": phoenixAccount.Cost = double.Parse(v); break;
                        case "Payment": phoenixAccount.Payment = double.Parse(v); break;
                        case "Type": phoenixAccount.Type = int.Parse(v); break;
                        case "BudgetOfflineTime": phoenixAccount.BudgetOfflineTime = v.GetObjectFromString<com.phoenix.vLatest.OfflineTimeType[]>(); break;

                        //区域时这里会有时间分隔符
                        case "RegionTarget":
                            if (string.IsNullOrEmpty(v))
                                phoenixAccount.RegionTarget = null;
                            else if (v.Contains("ArrayOfInt"))
                                phoenixAccount.RegionTarget = v.GetObjectFromXml<int[]>();
                            else
                                phoenixAccount.RegionTarget = v.Replace("国外", "其他国家").Split('\u0007')
                                    .Select(name => (int)(RegionTarget)Enum.Parse(typeof(RegionTarget), name)).ToArray();
    
                          break;
                        case "ExcludeIp": phoenixAccount.ExcludeIp = v.GetStringArray(); break;
                        case "OpenDomains": phoenixAccount.OpenDomains = v.GetStringArray(); break;
                        case "WeeklyBudget": phoenixAccount.WeeklyBudget = v.GetArray<double>(); break;
                        case "RegDomain": phoenixAccount.RegDomain = v; break;
                        case "Quota": phoenixAccount.SetQuota(int.Parse(v)); break;
                        case "RQuota": phoenixAccount.SetRQuota(int.Parse(v)); break;
                        case "StartDate": phoenixAccount.StartDate = DateTime.ParseExact(v, "yyyy-MM-ddTHH:mm:ss.fff", null); break;
                        case "LastDownloadDate": phoenixAccount.LastDownloadDate = DateTime.ParseExact(v, "yyyy-MM-ddTHH:mm:ss.fff", null); break;
                    }
                }

                return phoenixAccount;
            }
        }
    }
}
