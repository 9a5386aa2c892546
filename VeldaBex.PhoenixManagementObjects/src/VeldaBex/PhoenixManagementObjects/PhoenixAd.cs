/*
 * Adapts a com.phoenix.v1 IdeaType to the SEM object model as an ad under a PhoenixAdGroup. Most
 * properties read and write the wrapped NativeAd directly, each setter going through
 * GetPropertyChanger. ID and ParentID also keep local copies, which the native ideaId and unitId
 * override once they are positive. A separate Blob string holds five ad fields joined by
 * blobSplitter: CreateBlob builds it, BlobParts splits it lazily, and the Old* properties read its
 * pieces. ConvertReaderToPhoenixAd loads an ad from a data row, and CopyTo, IsDuplicateWithObject
 * and GetPropertyName supply per-type behaviour to the base class.
 */
namespace VeldaBex.PhoenixManagementObjects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;

    using VeldaBex.SEMObjects;

    using com.phoenix.v1;

    using IdeaType = com.phoenix.v1.IdeaType;

    public class PhoenixAd : SEMAdBase
    {
        #region constructor

        /// <summary>
        /// Both constructors that take no IdeaType create an empty one. NativeAd is therefore
        /// non-null unless null is passed in, and the getters dereference it without checks.
        /// </summary>
        public PhoenixAd()
        {
            NativeAd = new IdeaType();
        }

        public PhoenixAd(long id)
            : base(id)
        {
            NativeAd = new IdeaType();
            this.ID = id;
        }

        public PhoenixAd(IdeaType ad)
        {
            NativeAd = ad;
        }

        public PhoenixAd(IdeaType ad, PhoenixAdGroup adGroup)
        {
            NativeAd = ad;
            this.ParentAdGroup = adGroup;
        }

        #endregion ////

        #region Properties

        public override SEMObjectDetailType ObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixAd;
            }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.Undifine;
            }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixAdGroup;
            }
        }

        /// <summary>
        /// Stored in the base NativeObject. The getter casts, so NativeObject must hold an
        /// IdeaType.
        /// </summary>
        [Browsable(false)]
        public IdeaType NativeAd
        {
            get
            {
                return (IdeaType)this.NativeObject;
            }
            set
            {
                this.NativeObject = value;
            }
        }

        /// <summary>
        /// Returns the native unitId when it is positive and the local parentId otherwise; with
        /// unitId 7 and parentId 3 it returns 7.
        /// </summary>
        [Browsable(false)]
        public override long ParentID
        {
            get
            {
                if (this.NativeAd.unitId > 0)
                {
                    return this.NativeAd.unitId;
                }

                return this.parentId;
            }

            set
            {
                using (this.GetPropertyChanger("ParentId", this.parentId, value))
                {
                    this.parentId = value;
                    // Only positive values reach the native object, narrowed to int and with
                    // unitIdSpecified set. Zero or a negative value stays local and leaves any
                    // earlier native unitId in place, which the getter still prefers.
                    if (this.parentId > 0)
                    {
                        this.NativeAd.unitId = (int)value;
                        this.NativeAd.unitIdSpecified = true;
                    }

                    // When an Owner is attached and the current Parent's ID no longer matches the
                    // new parent id, Owner is cleared.
                    if (this.Owner != null && this.Parent.ID != parentId)
                    {
                        this.Owner = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme as ParentID, over ideaId. If the native ideaId is 42 and ID is then set to
        /// 0, the native field is left alone and ID still reads 42.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public override long ID
        {
            get
            {
                if (this.NativeAd.ideaId > 0)
                {
                    return this.NativeAd.ideaId;
                }

                return this.id;
            }

            set
            {
                using (this.GetPropertyChanger("ID", id, value))
                {
                    this.id = value;
                    if (this.id > 0)
                    {
                        this.NativeAd.ideaId = (int)value;
                        this.NativeAd.ideaIdSpecified = true;
                    }
                }
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public PhoenixAdGroup ParentAdGroup
        {
            get
            {
                return (PhoenixAdGroup)this.Parent;
            }
            set
            {
                this.Parent = value;
            }
        }

        /// <summary>
        /// Name is another name for Title, so renaming the ad changes its title and reports the
        /// change as Title.
        /// </summary>
        [XmlIgnore]
        public override string Name
        {
            get
            {
                return this.Title;
            }

            set
            {
                this.Title = value;
            }
        }

        public override SearchEngineType SearchEngineID
        {
            get
            {
                return SearchEngineType.PhoenixV1;
            }
        }

        /// <summary>
        /// Another name for ParentID, including its native write and Owner reset.
        /// </summary>
        [XmlIgnore]
        public long AdGroupID
        {
            get
            {
                return this.ParentID;
            }
            set
            {
                this.ParentID = value;
            }
        }

        [XmlIgnore]
        public string Description1
        {
            get
            {
                return this.NativeAd.description1;
            }
            set
            {
                using (
                    this.GetPropertyChanger("Description1", this.NativeAd.description1, value))
                {
                    this.NativeAd.description1 = value;
                }
            }
        }

        [XmlIgnore]
        public string Description2
        {
            get
            {
                return this.NativeAd.description2;
            }
            set
            {
                using (
                    this.GetPropertyChanger("Description2", this.NativeAd.description2, value))
                {
                    this.NativeAd.description2 = value;
                }
            }
        }

        [XmlIgnore]
        public string LinkUrl
        {
            get
            {
                return this.NativeAd.linkUrl;
            }
            set
            {
                using (this.GetPropertyChanger("LinkUrl", this.NativeAd.linkUrl, value))
                {
                    this.NativeAd.linkUrl = value;
                }
            }
        }

        /// <summary>
        /// False only when Status equals one of the two listed strings; any other value, null
        /// included, counts as active.
        /// </summary>
        [XmlIgnore]
        public bool IsActive
        {
            get
            {
                return this.Status != "未激活" && this.Status != "待激活";
            }
        }

        /// <summary>
        /// Reads null when pauseSpecified is false. Setting null clears only the flag and leaves
        /// the native pause value as it was.
        /// </summary>
        [XmlIgnore]
        public bool? Pause
        {
            get
            {
                if (this.NativeAd.pauseSpecified)
                {
                    return this.NativeAd.pause;
                }

                return null;
            }

            set
            {
                using (this.GetPropertyChanger("Pause", this.NativeAd.pause, value))
                {
                    if (value.HasValue)
                    {
                        this.NativeAd.pause = value.Value;
                        this.NativeAd.pauseSpecified = true;
                    }
                    else
                    {
                        this.NativeAd.pauseSpecified = false;
                    }
                }
            }
        }

        [XmlIgnore]
        public string ShowUrl
        {
            get
            {
                return this.NativeAd.showUrl;
            }
            set
            {
                using (this.GetPropertyChanger("ShowUrl", this.NativeAd.showUrl, value))
                {
                    this.NativeAd.showUrl = value;
                }
            }
        }

        [XmlIgnore]
        public string Status
        {
            get
            {
                return this.NativeAd.status;
            }
            // The change is reported under the name AdStatus, which is also the column the row
            // loader reads.
            set
            {
                using (this.GetPropertyChanger("AdStatus", this.NativeAd.status, value))
                {
                    this.NativeAd.status = value;
                }
            }
        }

        [XmlIgnore]
        public string Title
        {
            get
            {
                return this.NativeAd.title;
            }
            set
            {
                using (this.GetPropertyChanger("Title", this.NativeAd.title, value))
                {
                    this.NativeAd.title = value;
                }
            }
        }

        /// <summary>
        ///     表示此创意对象内所有字段连接而成的字符串。
        /// </summary>
        [XmlIgnore]
        public string Blob
        {
            get
            {
                return this.blob;
            }
            set
            {
                using (this.GetPropertyChanger("Blob", this.blob, value))
                {
                    this.blob = value;
                    this.blobParts = null;
                }
            }
        }

        /// <summary>
        /// Cached split of Blob, built once under a lock. The cache is reset when Blob is set
        /// through its property, so a new blob is split again on the next read.
        /// </summary>
        private string[] BlobParts
        {
            get
            {
                if (this.blobParts == null)
                {
                    // A null Blob returns null and caches nothing.
                    if (this.Blob == null)
                    {
                        return null;
                    }

                    lock (this)
                    {
                        if (this.blobParts == null)
                        {
                            this.blobParts = this.Blob.Split(blobSplitter);
                        }
                    }
                }

                return this.blobParts;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Joins description1, description2, linkUrl, showUrl and title in that order, with
        /// blobSplitter between them, so the result splits into five parts. A null field appends
        /// nothing. An idea with description1 "a", title "t" and the rest null gives "a", four
        /// separators, "t", which splits to "a", "", "", "", "t". A null idea gives null.
        /// </summary>
        public static string CreateBlob(IdeaType ad)
        {
            if (ad == null)
            {
                return null;
            }

            var blobStringBuilder = new StringBuilder(1024);
            blobStringBuilder.Append(ad.description1)
                .Append(blobSplitter)
                .Append(ad.description2)
                .Append(blobSplitter)
                .Append(ad.linkUrl)
                .Append(blobSplitter)
                .Append(ad.showUrl)
                .Append(blobSplitter)
                .Append(ad.title);

            return blobStringBuilder.ToString();
        }

        /// <summary>
        /// Returns part 0 of Blob, the description1 held when the blob was built, which can differ
        /// from Description1 after edits. This getter and the next four Old* getters index parts 0
        /// to 4, so Blob must split into at least five parts, as a CreateBlob result does.
        /// </summary>
        [XmlIgnore]
        public string OldDescription1
        {
            get
            {
                if (this.Blob == null)
                {
                    return null;
                }

                return this.BlobParts[0];
            }
        }

        [XmlIgnore]
        public string OldDescription2
        {
            get
            {
                if (this.Blob == null)
                {
                    return null;
                }

                return this.BlobParts[1];
            }
        }

        [XmlIgnore]
        public string OldLinkUrl
        {
            get
            {
                if (this.Blob == null)
                {
                    return null;
                }

                return this.BlobParts[2];
            }
        }

        [XmlIgnore]
        public string OldShowUrl
        {
            get
            {
                if (this.Blob == null)
                {
                    return null;
                }

                return this.BlobParts[3];
            }
        }

        [XmlIgnore]
        public string OldTitle
        {
            get
            {
                if (this.Blob == null)
                {
                    return null;
                }

                // Title is the fifth and last blob part.
                return this.BlobParts[4];
            }
        }

        /// <summary>
        /// The reader must be on a row that has the columns read here. Id and ParentId are unboxed
        /// straight to long, so they must be 64-bit integers. Both go through their setters, so
        /// positive values are also written into the new IdeaType.
        /// </summary>
        public static PhoenixAd ConvertReaderToPhoenixAd(IDataReader reader)
        {
            var phoenixad = new PhoenixAd();
            phoenixad.LocalStatus = (SEMObjectStatus)reader["LocalStatus"];
            phoenixad.LocalState = (SEMObjectState)reader["LocalState"];
            phoenixad.LastUpdateTime = (DateTime)reader["LastUpdateTime"];
            phoenixad.ID = (long)reader["Id"];
            phoenixad.ParentID = (long)reader["ParentId"];
            // Each null text column becomes an empty string rather than null.
            if (reader["description1"] == DBNull.Value)
            {
                phoenixad.Description1 = string.Empty;
            }
            else
            {
                phoenixad.Description1 = reader["description1"] as string;
            }

            if (reader["description2"] == DBNull.Value)
            {
                phoenixad.Description2 = string.Empty;
            }
            else
            {
                phoenixad.Description2 = reader["description2"] as string;
            }

            if (reader["linkUrl"] == DBNull.Value)
            {
                phoenixad.LinkUrl = string.Empty;
            }
            else
            {
                phoenixad.LinkUrl = reader["linkUrl"] as string;
            }

            if (reader["showUrl"] == DBNull.Value)
            {
                phoenixad.ShowUrl = string.Empty;
            }
            else
            {
                phoenixad.ShowUrl = reader["showUrl"] as string;
            }

            if (reader["Title"] == DBNull.Value)
            {
                phoenixad.Title = string.Empty;
            }
            else
            {
                phoenixad.Title = reader["Title"] as string;
            }

            // DBNull converts to an empty string, so the parse runs only for non-empty values; a
            // non-numeric value makes long.Parse throw.
            if (!string.IsNullOrEmpty(reader["TrackingId"].ToString()))
            {
                phoenixad.TrackingId = long.Parse(reader["TrackingId"].ToString());
            }

            // A null Pause column gives false, not null, so every loaded ad has pauseSpecified
            // set.
            if (reader["Pause"] == DBNull.Value)
            {
                phoenixad.Pause = false;
            }
            else
            {
                phoenixad.Pause = (bool)reader["Pause"];
            }
            
            phoenixad.Status = reader["AdStatus"] as string;
            phoenixad.ServerStatus = (SEMObjectServerStatus)reader["ServerStatus"];
            // Writes the field directly, so no change is raised. blobParts is still null on the
            // new ad, so the split happens on first use.
            phoenixad.blob = reader["Blob"] as string;
            phoenixad.HasChangedChild = (bool)reader["HasChangedChild"];
            // The column names are scanned, so rows without an AccountId column skip the field.
            if (PhoenixUtility.HasColumn(reader, "AccountId"))
            {
                phoenixad.AccountId = long.Parse(reader["AccountId"].ToString());
            }

            return phoenixad;
        }

        #endregion Methods

        #region Override

        /// <summary>
        /// When the source has a NativeAd, the target gets a fresh IdeaType, so the two ads never
        /// share one native object. The text, pause and status values then go through the target's
        /// setters. The base copy runs even when toObject is not a PhoenixAd, unlike the account
        /// version.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            var toAd = toObject as PhoenixAd;
            if (toAd != null)
            {
                if (this.NativeAd != null)
                {
                    var newNativeAd = new IdeaType();
                    toAd.NativeAd = newNativeAd;
                    toAd.Description1 = this.Description1;
                    toAd.Description2 = this.Description2;
                    toAd.LinkUrl = this.LinkUrl;
                    toAd.ShowUrl = this.ShowUrl;
                    toAd.Title = this.Title;
                    toAd.Pause = this.Pause;
                    toAd.Status = this.Status;
                }
            }

            return base.CopyTo(toObject, deepCopy);
        }

        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            var ad = semObject as PhoenixAd;
            return ad != null
                   && ad.Title == this.Title && ad.Name == this.Name && ad.Description1 == this.Description1
                   && ad.Description2 == this.Description2 && ad.ShowUrl == this.ShowUrl
                   && string.Equals(ad.LinkUrl, this.LinkUrl, StringComparison.OrdinalIgnoreCase)
                   && ad.LocalStatus != SEMObjectStatus.Deleted;
        }

        /// <summary>
        /// property is lowercased first, so "ShowUrl" and "showurl" map the same way; it must not
        /// be null. Names not listed fall through to the base lookup.
        /// </summary>
        public override string GetPropertyName(string property)
        {
            switch (property.ToLower())
            {
                case "name":
                    return SR.Property_Ad_Name;
                case "title":
                    return SR.Property_Ad_Title;
                case "description1":
                    return SR.Property_Ad_Description1;
                case "description2":
                    return SR.Property_Ad_Description2;
                case "showurl":
                    return SR.Property_Ad_ShowUrl;
                case "linkurl":
                    return SR.Property_Ad_LinkUrl;
            }

            return base.GetPropertyName(property);
        }

        /// <summary>
        /// Depends only on the server-side status; LocalStatus plays no part.
        /// </summary>
        public override bool IsServerDeleted
        {
            get
            {
                return this.ServerStatus == SEMObjectServerStatus.Deleted;
            }
        }

        /// <summary>
        /// Formats ID, the text fields and Status as label:value pairs, each ended by a semicolon.
        /// </summary>
        public override string ToString()
        {
            var temp = string.Format(
                "Ad ID:{0};Title:{1};Des1:{2};Des2:{3};LinkUrl:{4};DisplayUrl:{5};Status:{6};",
                this.ID.ToString(),
                this.Title,
                this.Description1,
                this.Description2,
                this.LinkUrl,
                this.ShowUrl,
                this.Status);
            return temp;
        }
        #endregion

        #region fields

        /// <summary>
        /// Separator between Blob parts; CreateBlob and BlobParts must use the same character.
        /// </summary>
        private const char blobSplitter = '\u0007';

        /// <summary>
        /// Local fallback for ParentID when the native unitId is not positive.
        /// </summary>
        private long parentId;

        /// <summary>
        /// Local fallback for ID when the native ideaId is not positive.
        /// </summary>
        private long id;

        private string blob;

        /// <summary>
        ///     将 Blob 属性按 blobSplitter 拆分后的结果
        /// </summary>
        private string[] blobParts;

        #endregion
    }
}
