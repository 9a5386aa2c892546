/*
 * Wraps a Phoenix keyword record (KeywordType) as an order item in the shared SEM object model,
 * under a Phoenix ad group. Most properties read and write the wrapped native object directly.
 * Each setter runs inside GetPropertyChanger with the old and new value, so the base class sees
 * the change. Nullable properties map null to clearing the matching "Specified" flag. IDs use the
 * native record's values once they are positive and fall back to local fields otherwise.
 * ConvertReaderToPhoenixOrderItem rebuilds an item from a data reader row, and CopyTo,
 * IsDuplicateWithObject and GetPropertyName supply the type-specific parts of copying, duplicate
 * checks and property labels.
 */
using System;
using System.Data;
using com.phoenix.v1;
using VeldaBex.SEMObjects;

namespace VeldaBex.PhoenixManagementObjects
{
    /// <summary>
    /// A leaf object: the detail-type overrides below give it no child type and PhoenixAdGroup as
    /// its parent type.
    /// </summary>
    public class PhoenixOrderItem : SEMOrderItemBase
    {
        #region fields
        /// <summary>
        /// Fallback for ParentID, returned only while the native unitId is not positive.
        /// </summary>
        private long parentID;
        /// <summary>
        /// Fallback for ID, returned only while the native keywordId is not positive.
        /// </summary>
        private long id;
        /// <summary>
        /// Stored text exposed through Blob and OldLinkUrl. The reader fills it straight from the
        /// Blob column.
        /// </summary>
        private string blob;
        #endregion

        #region constructors

        /// <summary>
        /// Starts with an empty native keyword, because every property accessor dereferences
        /// NativeKeyword.
        /// </summary>
        public PhoenixOrderItem() : base()
        {
            this.NativeKeyword = new KeywordType();
            Initialize();
        }

        /// <summary>
        /// The ID setter copies a positive id into the native record. For example, 5 leaves
        /// keywordId 5 with keywordIdSpecified true, while 0 only sets the local field.
        /// </summary>
        public PhoenixOrderItem(long id)
            : base(id)
        {
            this.NativeKeyword = new KeywordType();
            this.ID = id;
            Initialize();
        }

        /// <summary>
        /// A zero price, or a price not marked as specified, is treated as "inherit the price". For
        /// example, price 0.5 with priceSpecified true gives AllowInheritPrice false, and any price
        /// with priceSpecified false gives true.
        /// </summary>
        public PhoenixOrderItem(KeywordType orderItem)
            : base()
        {
            this.NativeKeyword = orderItem;
            if (orderItem.price == 0 || orderItem.priceSpecified == false)
            {
                this.AllowInheritPrice = true;
            }
            else
            {
                this.AllowInheritPrice = false;
            }
            Initialize();
        }

        /// <summary>
        /// Unlike the single-argument overload, this one leaves AllowInheritPrice at its default
        /// false whatever the keyword's price is.
        /// </summary>
        public PhoenixOrderItem(KeywordType orderItem, PhoenixAdGroup adGroup)
            : base()
        {
            this.NativeKeyword = orderItem;
            this.ParentAdGroup = adGroup;
            Initialize();
        }

        #endregion

        #region initialize objects

        private void Initialize()
        {
        }

        #endregion

        #region object detail type

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixOrderItem; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.None; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixAdGroup; }
        }

        #endregion

        #region object relation members

        /// <summary>
        /// A positive native unitId takes precedence; otherwise the local parentID is returned. The
        /// setter always stores the local value but writes unitId (narrowed to int) only for
        /// positive values, so setting 0 leaves an earlier unitId in place and the getter keeps
        /// returning it. If an owner is attached and its parent's ID no longer equals unitId, Owner
        /// is cleared.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override long ParentID
        {
            get
            {
                long value = 0;
                if (NativeKeyword.unitId > 0)
                {
                    value = NativeKeyword.unitId;
                }
                else
                {
                    value = parentID;
                }
                return value;
            }
            set
            {
                using (GetPropertyChanger("ParentId", parentID, value))
                {
                    this.parentID = value;
                    if (this.parentID > 0)
                    {
                        NativeKeyword.unitId = (int)value;
                        NativeKeyword.unitIdSpecified = true;
                    }
                    if (this.Owner != null)
                    {
                        if (Parent.ID != this.NativeKeyword.unitId)
                            Owner = null;
                    }
                }
            }
        }

        /// <summary>
        /// Typed view of the base class's NativeObject. The cast expects NativeObject to hold a
        /// KeywordType.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public KeywordType NativeKeyword
        {
            get { return (KeywordType)this.NativeObject; }
            set { this.NativeObject = value; }
        }


        /// <summary>
        /// Follows the same scheme as ParentID, applied to keywordId. A positive keywordId wins,
        /// otherwise the local id is used. Only a positive value is written to the native record
        /// and marked specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public override long ID
        {
            get
            {
                long value = 0;
                if (NativeKeyword.keywordId > 0)
                {
                    value = NativeKeyword.keywordId;
                }
                else
                {
                    value = id;
                }
                return value;
            }
            set
            {
                using (GetPropertyChanger("ID", id, value))
                {
                    this.id = value;
                    if (this.id > 0)
                    {
                        NativeKeyword.keywordId = (int)value;
                        NativeKeyword.keywordIdSpecified = true;
                    }
                }
            }
        }


        /// <summary>
        /// An alias of ParentID, so it follows the same unitId-first rule.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.ReadOnly(true)]
        public virtual long AdGroupId
        {
            get { return this.ParentID; }
            set { this.ParentID = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public PhoenixAdGroup ParentAdGroup
        {
            get { return (PhoenixAdGroup)this.Parent; }
            set { this.Parent = value; }
        }

        #endregion

        #region object common attributes


        /// <summary>
        /// Name and Text are both aliases of Keyword. All three read and write the native keyword
        /// text and report changes under the name "Keyword".
        /// </summary>
        public override string Name
        {
            get { return this.Keyword; }
            set { this.Keyword = value; }
        }

        #endregion

        #region object native attributes

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Phoenix; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string LinkUrl
        {
            get { return NativeKeyword.linkUrl; }
            set
            {
                using (GetPropertyChanger("LinkUrl", NativeKeyword.linkUrl, value))
                {
                    this.NativeKeyword.linkUrl = value;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Text
        {
            get { return this.Keyword; }
            set { this.Keyword = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Keyword
        {
            get { return this.NativeKeyword.keyword; }
            set
            {
                using (GetPropertyChanger("Keyword", NativeKeyword.keyword, value))
                {
                    this.NativeKeyword.keyword = value;
                }
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public long OrderItemId
        {
            get { return this.ID; }
            set { this.ID = value; }
        }

        /// <summary>
        /// Returns null whenever matchTypeSpecified is false, whatever matchType holds. Setting
        /// null only clears the flag and leaves the old enum value in the native object. Pause and
        /// Price follow the same pattern.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public KeywordTypeMatchType? MatchType
        {
            get
            {
                if (NativeKeyword.matchTypeSpecified)
                {
                    return NativeKeyword.matchType;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                using (GetPropertyChanger("MatchType", NativeKeyword.matchType, value))
                {
                    if (value.HasValue)
                    {
                        this.NativeKeyword.matchType = value.Value;
                        this.NativeKeyword.matchTypeSpecified = true;
                    }
                    else
                    {
                        this.NativeKeyword.matchTypeSpecified = false;
                    }
                }
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public bool? Pause
        {
            get
            {
                if (NativeKeyword.pauseSpecified)
                {
                    return NativeKeyword.pause;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                using (GetPropertyChanger("Pause", NativeKeyword.pause, value))
                {
                    if (value.HasValue)
                    {
                        this.NativeKeyword.pause = value.Value;
                        this.NativeKeyword.pauseSpecified = true;
                    }
                    else
                    {
                        this.NativeKeyword.pauseSpecified = false;
                    }
                }
            }
        }

        /// <summary>
        /// The single-argument constructor reads price and priceSpecified directly to decide
        /// AllowInheritPrice, separately from this property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public float? Price
        {
            get
            {
                if (NativeKeyword.priceSpecified)
                {
                    return NativeKeyword.price;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                using (GetPropertyChanger("Price", NativeKeyword.price, value))
                {
                    if (value.HasValue)
                    {
                        this.NativeKeyword.price = value.Value;
                        this.NativeKeyword.priceSpecified = true;
                    }
                    else
                    {
                        this.NativeKeyword.priceSpecified = false;
                    }
                }
            }
        }

        /// <summary>
        /// The change is reported as "KeywordStatus", the same name as the column the reader loads
        /// it from.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Status
        {
            get
            {
                return this.NativeKeyword.status;
            }
            set
            {
                using (GetPropertyChanger("KeywordStatus", NativeKeyword.status, value))
                {
                    this.NativeKeyword.status = value;
                }
            }
        }

        /// <summary>
        /// True unless Status equals one of the two listed status strings. A null or any other
        /// status counts as active.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsActive
        {
            get { return (this.Status != "未激活" && this.Status != "待激活"); }
        }

        /// <summary>
        /// Not kept in the native keyword. It is set by the single-argument constructor or from the
        /// AllowInheritPrice column. The syntax validator reads it to allow a missing price on
        /// newly added items.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AllowInheritPrice
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Blob
        {
            get { return this.blob; }
            set
            {
                using (GetPropertyChanger("Blob", this.blob, value))
                {
                    this.blob = value;
                }
            }
        }

        /// <summary>
        /// Builds a blob value from a keyword: its linkUrl, or null when the keyword is null.
        /// </summary>
        public static string CreateBlob(KeywordType keyword)
        {
            if (keyword == null)
            {
                return null;
            }

            return keyword.linkUrl;
        }

        #endregion

        #region additional object attributes

        [System.Xml.Serialization.XmlIgnore]
        public string OldLinkUrl
        {
            get { return Blob; }
        }

        #endregion

        #region convert reader

        /// <summary>
        /// Builds an item from the reader's current row, starting from the parameterless
        /// constructor so that a native keyword exists. Every listed column must be present except
        /// AccountId, which is read only when PhoenixUtility.HasColumn finds it.
        /// </summary>
        public static PhoenixOrderItem ConvertReaderToPhoenixOrderItem(IDataReader reader)
        {
            PhoenixOrderItem orderItem = new PhoenixOrderItem();
            orderItem.LocalStatus = (SEMObjectStatus)reader["LocalStatus"];
            orderItem.LocalState = (SEMObjectState)reader["LocalState"];
            orderItem.LastUpdateTime = (DateTime)reader["LastUpdateTime"];
            // id is parsed from its text form, so any integer-typed column works. parentId is
            // unboxed directly and must already be a 64-bit integer.
            orderItem.ID = long.Parse(reader["id"].ToString());
            orderItem.ParentID = (long)reader["parentId"];
            // DBNull converts to an empty string here, so a null TrackingId leaves the property
            // unset.
            if (!string.IsNullOrEmpty(reader["TrackingId"].ToString()))
            {
                orderItem.TrackingId = long.Parse(reader["TrackingId"].ToString());
            }
            // A null Pause is stored as false with pauseSpecified set, not as null.
            if (reader["Pause"] == System.DBNull.Value)
            {
                orderItem.Pause = false;
            }
            else
            {
                orderItem.Pause = (bool)reader["Pause"];
            }

            orderItem.Status = reader["KeywordStatus"] as string;
            // Null LinkUrl and Keyword become empty strings rather than null.
            if (reader["LinkUrl"] == System.DBNull.Value)
            {
                orderItem.LinkUrl = string.Empty;
            }
            else
            {
                orderItem.LinkUrl = reader["LinkUrl"] as string;
            }
            if (reader["Keyword"] == System.DBNull.Value)
            {
                orderItem.Keyword = string.Empty;
            }
            else
            {
                orderItem.Keyword = reader["Keyword"] as string;
            }
            // Price is read as a double and narrowed to float, so 1.25 becomes 1.25f. A null price
            // clears priceSpecified.
            if (reader["Price"] != System.DBNull.Value)
            {
                orderItem.Price = (float)(double)reader["Price"];
            }
            else
            {
                orderItem.Price = null;
            }
            if (reader["AllowInheritPrice"] != System.DBNull.Value)
            {
                orderItem.AllowInheritPrice = (bool)reader["AllowInheritPrice"];
            }
            else
            {
                orderItem.AllowInheritPrice = false;
            }
            // A null MatchType defaults to AbroadMatch, so items loaded this way always have a
            // specified match type.
            if (reader["MatchType"] == DBNull.Value)
            {
                orderItem.MatchType = KeywordTypeMatchType.AbroadMatch;
            }
            else
            {
                orderItem.MatchType = (KeywordTypeMatchType)reader["MatchType"];
            }
            orderItem.ServerStatus = (SEMObjectServerStatus)reader["ServerStatus"];
            // Assigned to the field rather than the property, so no change is reported for Blob.
            orderItem.blob = reader["Blob"] as string;
            orderItem.HasChangedChild = (bool)reader["HasChangedChild"];
            if (PhoenixUtility.HasColumn(reader, "AccountId"))
            {
                orderItem.AccountId = long.Parse(reader["AccountId"].ToString());
            }
            return orderItem;
        }

        #endregion

        #region object common member function

        /// <summary>
        /// For a PhoenixOrderItem destination, it gives the destination a fresh KeywordType and
        /// copies six keyword fields through the setters, so each change is reported on the
        /// destination. IDs and AllowInheritPrice are not copied in this override. The base CopyTo
        /// then runs for every destination type.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            PhoenixOrderItem phoenixDestOrderItem = toObject as PhoenixOrderItem;
            if (phoenixDestOrderItem != null)
            {
                if (this.NativeKeyword != null)
                {
                    KeywordType nativeOrderItemDest = new KeywordType();
                    phoenixDestOrderItem.NativeKeyword = nativeOrderItemDest;
                    phoenixDestOrderItem.LinkUrl = this.LinkUrl;
                    phoenixDestOrderItem.MatchType = this.MatchType;
                    phoenixDestOrderItem.Keyword = this.Keyword;
                    phoenixDestOrderItem.Price = this.Price;
                    phoenixDestOrderItem.Pause = this.Pause;
                    phoenixDestOrderItem.Status = this.Status;

                }
            }
            return base.CopyTo(toObject, deepCopy);
        }

        /// <summary>
        /// A duplicate is another PhoenixOrderItem whose keyword matches case-insensitively and
        /// that is not locally deleted. For example, "Shoes" and "SHOES" match. This item's own
        /// status is not checked.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            PhoenixOrderItem orderItem = semObject as PhoenixOrderItem;
            if (orderItem != null && String.Compare(orderItem.Keyword, this.Keyword, true) == 0 && orderItem.LocalStatus!=SEMObjectStatus.Deleted)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matching is case-insensitive, and "text" and "name" share one label. Other names go to
        /// the base class.
        /// </summary>
        public override string GetPropertyName(string property)
        {
            switch (property.ToLower())
            {
                case "linkurl":
                    return SR.Property_OrderItem_LinkURL;
                case "text":
                case "name":
                    return SR.Property_OrderItem_Name;
            }
            return base.GetPropertyName(property);
        }

        public override bool IsServerDeleted
        {
            get
            {
                return this.ServerStatus == SEMObjectServerStatus.Deleted;
            }
        }

        /// <summary>
        /// A null MatchType or Price formats as empty text through Nullable.ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Keyword ID:{0};Name:{1};MatchType:{2};LinkUrl:{3};Price:{4};Status:{5};AllowInherite:{6}", this.ID.ToString(), this.Keyword, this.MatchType.ToString(), this.LinkUrl, this.Price.ToString(), this.Status, this.AllowInheritPrice.ToString());
        }
        #endregion
    }

}
