/*
 * Wraps a Phoenix UnitType record as an SEM ad group, so each typed property reads and writes a
 * field of that native object, which the base class keeps as NativeObject. ID and ParentID fall
 * back to local fields until the native unitId or planId is positive, and setting a positive value
 * writes both places. Setters run inside base.GetPropertyChanger scopes that are given the
 * property name with its old and new values. ConvertReaderToPhoenixAdGroup builds an instance from
 * one data reader row, and CopyTo gives the target a fresh UnitType and fills it through the
 * target's setters before running the base copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VeldaBex.Shared;
using VeldaBex.SEMObjects;
using com.phoenix.v1;
using System.Xml.Serialization;
using System.ComponentModel;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixAdGroup : SEMAdGroupBase
    {
        /// <summary>
        /// Local store for ID, returned only while NativeAdGroup.unitId is zero or negative.
        /// </summary>
        long id;
        /// <summary>
        /// Local store for ParentID, returned only while NativeAdGroup.planId is zero or negative.
        /// </summary>
        long parentId;

        #region Constructors
        /// <summary>
        /// Starts with an empty UnitType so getters such as ID and Name have a native object to
        /// read.
        /// </summary>
        public PhoenixAdGroup()
        {
            NativeAdGroup = new UnitType();
            this.Initialize();
        }

        public PhoenixAdGroup(long id)
            : base(id)
        {
            NativeAdGroup = new UnitType();
            this.ID = id;
            this.Initialize();
        }

        /// <summary>
        /// Wraps an existing UnitType; unlike the parameterless and id constructors, it does not
        /// call Initialize.
        /// </summary>
        public PhoenixAdGroup(UnitType order)
        {
            NativeAdGroup = order;
        }

        /// <summary>
        /// Also sets Parent through ParentCampaign, so ParentCampaign and ParentID's owner check
        /// see this campaign.
        /// </summary>
        public PhoenixAdGroup(UnitType order, PhoenixCampaign campaign)
        {
            NativeAdGroup = order;
            this.ParentCampaign = campaign;
        }

        public void Initialize()
        {
            UnitType order = NativeAdGroup;
        }

        #endregion

        #region Public members

        #region ISEMObject members

        public override SEMObjectDetailType ObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixAdGroup;
            }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixKeyword;
            }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixCampaign;
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override long ID
        {
            get
            {
                // A positive native unitId wins over the local field: unitId 0 with id 42 returns
                // 42, while unitId 7 returns 7.
                if (NativeAdGroup.unitId > 0)
                {
                    return (long)NativeAdGroup.unitId;
                }
                else
                {
                    return id;
                }
            }
            set
            {
                using (base.GetPropertyChanger("ID", this.id, value))
                {
                    this.id = value;
                    // Only positive IDs reach the native object, cast to int; a zero or negative
                    // ID stays local and leaves unitIdSpecified as it was.
                    if (id > 0)
                    {
                        NativeAdGroup.unitId = (int)value;
                        NativeAdGroup.unitIdSpecified = true;
                    }
                }
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public PhoenixCampaign ParentCampaign
        {
            get
            {
                return (PhoenixCampaign)this.Parent;
            }
            set
            {
                this.Parent = value;
            }
        }


        public override string Name
        {
            get
            {
                return NativeAdGroup.unitName;

            }
            set
            {
                using (base.GetPropertyChanger("Name", NativeAdGroup.unitName, value))
                {
                    NativeAdGroup.unitName = value;
                }
            }
        }

        public override SearchEngineType SearchEngineID
        {
            get
            {
                return SearchEngineType.Phoenix;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public UnitType NativeAdGroup
        {
            get
            {
                // The base NativeObject holds the wrapped record; this property only casts it to
                // UnitType.
                return (UnitType)NativeObject;
            }
            set
            {
                NativeObject = value;
            }
        }

        /// <summary>
        /// Alias of ParentID, so reads and writes follow the same planId fallback.
        /// </summary>
        [XmlIgnore]
        [ReadOnly(true)]
        public long CampaignId
        {
            get
            {
                return ParentID;
            }
            set
            {
                ParentID = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override long ParentID
        {
            get
            {
                // Same rule as ID: a positive native planId wins over the local parentId.
                if (NativeAdGroup.planId > 0)
                {
                    return (long)NativeAdGroup.planId;
                }
                else
                {
                    return parentId;
                }
            }
            set
            {
                using (base.GetPropertyChanger("ParentId", this.parentId, value))
                {
                    this.parentId = value;
                    if (parentId > 0)
                    {
                        NativeAdGroup.planId = (int)value;
                        NativeAdGroup.planIdSpecified = true;
                    }
                    // If the current Parent's ID differs from the new parentId, the Owner link is
                    // dropped; an unchanged id keeps it.
                    if (Owner != null && Parent.ID != parentId)
                        Owner = null;
                }
            }
        }

        /// <summary>
        /// AdGroup ID.
        /// Mimic ID but return ID directly
        /// </summary>
        [XmlIgnore]
        public long AdGroupId
        {
            get { return this.ID; }
            set { this.ID = value; }
        }

        [XmlIgnore]
        public string AdGroupName
        {
            get { return this.Name; }
            set { this.Name = value; }
        }


        [XmlIgnore]
        public string[] ExcludeWord
        {
            get { return NativeAdGroup.excludeWord; }
            set
            {
                using (base.GetPropertyChanger("ExcludeWord", NativeAdGroup.excludeWord, value))
                {
                    NativeAdGroup.excludeWord = value;
                }
            }
        }
        


        [XmlIgnore]
        public float? MaxPrice
        {
            get
            {
                // maxPriceSpecified decides whether a value exists, so assigning null clears only
                // the flag and leaves the old maxPrice number in the native object.
                if (NativeAdGroup.maxPriceSpecified)
                    return NativeAdGroup.maxPrice;
                else
                    return null;
            }
            set
            {
                using (base.GetPropertyChanger("MaxPrice", NativeAdGroup.maxPrice, value))
                {
                    if (value != null)
                    {
                        NativeAdGroup.maxPrice = (float)value;
                        NativeAdGroup.maxPriceSpecified = true;
                    }
                    else
                    {
                        NativeAdGroup.maxPriceSpecified = false;
                    }
                }
            }
        }

        [XmlIgnore]
        public bool? Pause
        {
            get
            {
                // As with MaxPrice, pauseSpecified marks presence, and assigning null clears only
                // the flag.
                if (NativeAdGroup.pauseSpecified)
                    return NativeAdGroup.pause;
                else
                    return null;
            }
            set
            {
                using (base.GetPropertyChanger("Pause", NativeAdGroup.pause, value))
                {
                    if (value != null)
                    {
                        NativeAdGroup.pause = (bool)value;
                        NativeAdGroup.pauseSpecified = true;
                    }
                    else
                    {
                        NativeAdGroup.pauseSpecified = false;
                    }
                }
            }
        }

        [XmlIgnore]
        public string Status
        {
            get
            {
                return NativeAdGroup.status;
            }
            set
            {
                // The change is reported as "AdGroupStatus", the same name as the reader column,
                // not as "Status".
                using (base.GetPropertyChanger("AdGroupStatus", NativeAdGroup.status, value))
                {
                    NativeAdGroup.status = value;
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Expects the columns LocalStatus, LocalState, LastUpdateTime, id, name, parentId,
        /// TrackingId, ExcludeWord, Pause, AdGroupStatus, MaxPrice, ServerStatus and
        /// HasChangedChild; AccountId is optional.
        /// </summary>
        public static PhoenixAdGroup ConvertReaderToPhoenixAdGroup(IDataReader reader)
        {
            PhoenixAdGroup adGroup = new PhoenixAdGroup();
            adGroup.LocalStatus = (SEMObjectStatus)reader["LocalStatus"];
            adGroup.LocalState = (SEMObjectState)reader["LocalState"];
            adGroup.LastUpdateTime = (DateTime)reader["LastUpdateTime"];
            // id is parsed from its text form, so any numeric column type works, while parentId
            // must already be a boxed long.
            adGroup.ID = long.Parse(reader["id"].ToString());
            adGroup.Name = reader["name"] as string;
            adGroup.ParentID = (long)reader["parentId"];
            // DBNull.ToString() yields an empty string, so a DBNull or empty TrackingId leaves
            // TrackingId unset.
            if (!string.IsNullOrEmpty(reader["TrackingId"].ToString()))
                adGroup.TrackingId = long.Parse(reader["TrackingId"].ToString());
            // The column holds the exclude words as one string, which XmlEncodingUtility turns
            // into an array.
            adGroup.ExcludeWord = XmlEncodingUtility.GetStringArray(reader["ExcludeWord"] as string);
            // A DBNull Pause becomes false rather than null, so every loaded ad group has
            // pauseSpecified set.
            if (reader["Pause"] == DBNull.Value)
                adGroup.Pause = false;
            else
                adGroup.Pause = (bool)reader["Pause"];
            adGroup.Status = reader["AdGroupStatus"] as string;
            // The column is read as a double and narrowed to float; DBNull maps to null, which
            // clears maxPriceSpecified.
            if (reader["MaxPrice"] != DBNull.Value)
                adGroup.MaxPrice = (float)(double)reader["MaxPrice"];
            else
            {
                adGroup.MaxPrice = null;
            }
            adGroup.ServerStatus = (SEMObjectServerStatus)reader["ServerStatus"];
            adGroup.HasChangedChild = (bool)reader["HasChangedChild"];
            // AccountId is read only when the reader has that column, so queries without it still
            // load.
            if (PhoenixUtility.HasColumn(reader, "AccountId"))
            {
                adGroup.AccountId = long.Parse(reader["AccountId"].ToString());
            }
            return adGroup;
        }

        #endregion

        #endregion

        #region Protected/Private members

        #region ISEMObject members

        protected override void OnNewKeywordsCollection()
        {
            base.OnNewKeywordsCollection();
            // Marks the keyword collection that the base has just created as holding Phoenix
            // keywords.
            this.Keywords.ElementType = SEMObjectDetailType.PhoenixKeyword;
        }

        #endregion

        #region ISEMObjectOperation members

        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            PhoenixAdGroup toAdGroup = toObject as PhoenixAdGroup;
            // The target gets its own new UnitType rather than this one, and fields are set
            // through its property setters; ID and ParentID are not set here.
            if (toAdGroup != null && NativeAdGroup != null)
            {
                UnitType unitType = new UnitType();
                toAdGroup.NativeAdGroup = unitType;
                toAdGroup.ExcludeWord = SEMObjectUtils.CloneStringArray(ExcludeWord);

                toAdGroup.MaxPrice = MaxPrice;
                toAdGroup.Name = this.Name;
                toAdGroup.Pause = Pause;
                toAdGroup.Status = Status;
            }
            // Runs even when the target is not a PhoenixAdGroup or this has no native object, so
            // the base copy always takes place.
            return base.CopyTo(toObject, deepCopy);

        }

        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {

            PhoenixAdGroup adg = semObject as PhoenixAdGroup;
            // Duplicates are judged by name alone, ignoring case: "Shoes" and "SHOES" match
            // whatever their IDs.
            if (adg != null && string.Compare(adg.Name, Name, true) == 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region ISEMObject members

        public override IEnumerable<IEnumerable<SEMObjectBase>> GetAllChildrenCollections()
        {
            // Exposes both the generic children and the keywords, so callers walking all
            // collections reach the keywords too.
            return new IEnumerable<SEMObjectBase>[] { Children, Keywords.Cast<SEMObjectBase>() };
        }

        public override string GetPropertyName(string property)
        {
            // Matching ignores case, and "text" is an alias of "name"; any other property falls
            // through to the base lookup.
            switch (property.ToLower())
            {
                case "text":
                case "name":
                    return SR.Property_AdGroup_Name;
                case "maxprice":
                    return SR.Property_AdGroup_MaxPrice;
                default:
                    break;
            }

            return base.GetPropertyName(property);
        }

        public override bool IsServerDeleted
        {
            get
            {
                // Server deletion is read only from the native status string being exactly "1".
                return NativeAdGroup.status == "1";
            }
        }


        #endregion

        #endregion

        public override string ToString()
        {
            // A null MaxPrice prints as an empty string, and string.Concat joins ExcludeWord with
            // no separator, so {"a","b"} shows as ab.
            string adGroupString = string.Format("Unit ID:{0};Name:{1};MaxPrice:{2};Status:{3};ExcludeWord:{4}",
                ID.ToString(),
                Name,
                MaxPrice.ToString(),
                Status,
                string.Concat(ExcludeWord));

            return adGroupString;
        }


    }
} 
