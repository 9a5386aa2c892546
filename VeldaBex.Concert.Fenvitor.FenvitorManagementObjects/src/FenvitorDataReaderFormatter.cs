/*
 * Provides the base formatter for Fenvitor objects and also the sublink formatter. Each derived
 * formatter reads one row in OnDeserialize, fills a new object and calls BandingSerivceProvider,
 * which attaches a SEMObjectSite built on the static FenvitorServiceProvider. That field is shared
 * by every formatter and must be set before rows are read, or the loaded objects get no site.
 */
using System;
using System.Text;
using System.Data;
using System.ComponentModel;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// Base for the Fenvitor formatters that build objects from database rows and attach the shared
    /// service provider.
    /// </summary>
    public abstract class FenvitorDataReaderFormatter : SEMObjectDataReaderFormatter
    {
        /// <summary>
        /// The field is static and public, so one provider serves all formatters in the process.
        /// Assigning it affects objects loaded afterwards, not ones already built.
        /// </summary>
        public static System.IServiceProvider FenvitorServiceProvider;

        /// <summary>
        /// Gives the object a SEMObjectSite backed by FenvitorServiceProvider, so it can reach services
        /// after it is loaded.
        /// </summary>
        protected void BandingSerivceProvider(SEMObjectBase obj)
        {
            // The cast throws InvalidCastException for an object that does not implement
            // IComponent. A null object passes the cast and is then skipped by the null check.
            IComponent component = (IComponent)obj;
            if (component != null && FenvitorServiceProvider != null)
            {
                component.Site = new SEMObjectSite(component, FenvitorServiceProvider);
            }

        }
    }

    public class FenvitorSublinkAdDataReaderFormatter : FenvitorDataReaderFormatter
    {
        public override SEMObjectDetailType BindingObjectType
        {
            get { return SEMObjectDetailType.FenvitorSublink; }
        }

        protected override SEMObjectBase OnDeserialize(IDataReader reader)
        {
            // Sublink rows are read with typed getters, as in the ad formatter, so column types
            // must match: byte for localstatus and localstate, Int32 for status, Int64 for the ids
            // and boolean for pause.
            FenvitorSublinkAd Sublink = new FenvitorSublinkAd();

            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (!reader.IsDBNull(i))
                {
                    string fieldName = reader.GetName(i);
                    switch (fieldName.ToLowerInvariant())
                    {
                        case "localstatus":
                            Sublink.LocalStatus = (SEMObjectStatus)reader.GetByte(i);
                            break;
                        case "localstate":
                            Sublink.LocalState = (SEMObjectState)reader.GetByte(i);
                            break;
                        case "lastupdatetime":
                            Sublink.LastUpdateTime = reader.GetDateTime(i);
                            break;
                        case "id":
                            Sublink.ID = reader.GetInt64(i);
                            break;
                        case "parentid":
                            Sublink.ParentID = reader.GetInt64(i);
                            break;
                        case "sublink":
                            Sublink.Sublink = reader.GetString(i);
                            break;
                        case "sublinkurl":
                            Sublink.SublinkURL = reader.GetString(i);
                            break;
                        case "status":
                            Sublink.Status = (FenvitorSublinkAdStatus)reader.GetInt32(i);
                            break;
                        // AccountId comes from the qihuaccountid column, while parentid fills
                        // ParentID.
                        case "qihuaccountid":
                            Sublink.AccountId = reader.GetInt64(i);
                            break;
                        case "pause":
                            Sublink.Pause = reader.GetBoolean(i);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Binding comes last, so the site is attached to a fully populated object.
            BandingSerivceProvider(Sublink);
            return Sublink;
        }
    }
}
