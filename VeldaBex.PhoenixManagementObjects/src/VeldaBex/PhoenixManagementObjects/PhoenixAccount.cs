/*
 * Models one account in the SEM object tree. It sits under a PhoenixUser, has plans as children
 * and reports PhoenixV1 as its search engine. Its editable values (budget, region and IP lists,
 * two quotas and the review flag) live in private fields, and each setter wraps its assignment in
 * GetPropertyChanger with the old and new value. ConvertReaderToPhoenixAccount rebuilds an account
 * from a data reader row, turning DBNull columns into null or default values. CopyTo pushes these
 * fields onto another account and then runs the base copy.
 */
namespace VeldaBex.PhoenixManagementObjects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Xml.Serialization;

    using VeldaBex.SEMObjects;

    using com.phoenix.v1;

    public class PhoenixAccount : SEMAccountBase
    {
        #region Constructors and Destructors

        public PhoenixAccount()
            : base()
        {
        }

        public PhoenixAccount(long id)
            : base(id)
        {
        }

        public PhoenixAccount(PhoenixUser user)
        {
            this.ParentUser = user;
        }

        /// <summary>
        /// Sets both ID and AccountId to the same number, so an account's AccountId equals its own
        /// ID. The row loader keeps the same rule as its last step.
        /// </summary>
        public PhoenixAccount(PhoenixUser user, long id)
            : this(user)
        {
            this.ID = id;
            this.AccountId = id;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The three detail-type overrides fix the account's place in the hierarchy: a PhoenixUser
        /// parent and PhoenixPlan children.
        /// </summary>
        public override SEMObjectDetailType ObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixAccount;
            }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixPlan;
            }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.PhoenixUser;
            }
        }

        /// <summary>
        /// Hidden from property grids and from XML serialization; the value itself is stored by the
        /// base class.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public override long ID
        {
            get
            {
                return base.ID;
            }

            set
            {
                base.ID = value;
            }
        }

        /// <summary>
        /// When no name of its own has been set, the account shows its parent user's name, or an
        /// empty string when it has no parent. Assigning null brings back that fallback. Unlike the
        /// other setters, this one does not go through GetPropertyChanger.
        /// </summary>
        [XmlIgnore]
        public override string Name
        {
            get
            {
                if (this.name != null)
                {
                    return this.name;
                }

                return this.ParentUser != null ? this.ParentUser.Name : string.Empty;
            }

            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Typed view over the base Parent. The getter uses a direct cast, so a Parent of any other
        /// type throws InvalidCastException.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public PhoenixUser ParentUser
        {
            get
            {
                return (PhoenixUser)this.Parent;
            }

            set
            {
                this.Parent = value;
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
        /// Nullable view over budget plus budgetSpecified. Setting null only clears the flag and
        /// leaves the last number in budget: after setting 12.5 and then null, Budget reads null
        /// while the hidden field still holds 12.5.
        /// </summary>
        public float? Budget
        {
            get
            {
                if (this.budgetSpecified)
                {
                    return this.budget;
                }

                return null;
            }

            set
            {
                using (this.GetPropertyChanger("Budget", this.budget, value))
                {
                    if (value.HasValue)
                    {
                        this.budget = value.Value;
                        this.budgetSpecified = true;
                    }
                    else
                    {
                        this.budgetSpecified = false;
                    }
                }
            }
        }

        public bool ReviewedServerSideChange
        {
            get
            {
                return this.reviewedServerSideChange;
            }

            set
            {
                using (
                    this.GetPropertyChanger(
                        "ReviewedServerSideChange", this.reviewedServerSideChange, value))
                {
                    this.reviewedServerSideChange = value;
                }
            }
        }

        public string[] RegionTarget
        {
            get
            {
                return this.regionTarget;
            }

            set
            {
                using (this.GetPropertyChanger("RegionTarget", this.regionTarget, value))
                {
                    this.regionTarget = value;
                }
            }
        }

        public string[] ExcludeIp
        {
            get
            {
                return this.excludeIp;
            }

            set
            {
                using (this.GetPropertyChanger("ExcludeIp", this.excludeIp, value))
                {
                    this.excludeIp = value;
                }
            }
        }

        /// <summary>
        /// Read-only here; SetQuota changes it, so the change still passes through
        /// GetPropertyChanger.
        /// </summary>
        public int Quota
        {
            get
            {
                return this.quota;
            }
        }

        public int RQuota
        {
            get
            {
                return this.rquota;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Changes Quota through the property-change scope with the old and new value; both the row
        /// loader and CopyTo call it.
        /// </summary>
        public void SetQuota(int newQuota)
        {
            using (this.GetPropertyChanger("Quota", this.quota, newQuota))
            {
                this.quota = newQuota;
            }
        }

        public void SetRQuota(int newRQuota)
        {
            using (this.GetPropertyChanger("RQuota", this.rquota, newRQuota))
            {
                this.rquota = newRQuota;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds an account from the reader's current row, which must expose every column read
        /// here. Id and ParentId are parsed from their string form, so either integer column type
        /// works. A Quota, RQuota or HasChangedChild column holding DBNull makes the unboxing cast
        /// throw.
        /// </summary>
        public static PhoenixAccount ConvertReaderToPhoenixAccount(IDataReader reader)
        {
            var account = new PhoenixAccount();
            account.ID = long.Parse(reader["Id"].ToString());
            account.LocalStatus = (SEMObjectStatus)reader["LocalStatus"];
            account.LocalState = (SEMObjectState)reader["LocalState"];
            account.LastUpdateTime = (DateTime)reader["LastUpdateTime"];
            // A null Budget column gives a null Budget. Otherwise the stored double is narrowed to
            // float.
            if (reader["Budget"] != DBNull.Value)
            {
                account.Budget = (float)(double)reader["Budget"];
            }
            else
            {
                account.Budget = null;
            }

            // A null Name column leaves name unset, so Name falls back to the parent user's name.
            if (reader["Name"] != DBNull.Value)
            {
                account.Name = reader["Name"] as string;
            }

            // RegionTarget and ExcludeIp are stored as single strings and turned back into arrays
            // by XmlEncodingUtility.GetStringArray.
            account.RegionTarget = XmlEncodingUtility.GetStringArray(reader["RegionTarget"] as string);
            account.ExcludeIp = XmlEncodingUtility.GetStringArray(reader["ExcludeIp"] as string);
            account.SetQuota((int)reader["Quota"]);
            account.SetRQuota((int)reader["RQuota"]);
            if (reader["LastDownloadDate"] != DBNull.Value)
            {
                account.LastDownloadDate = (DateTime)reader["LastDownloadDate"];
            }
            else
            {
                account.LastDownloadDate = null;
            }

            account.ParentID = long.Parse(reader["ParentId"].ToString());
            account.ServerStatus = (SEMObjectServerStatus)reader["ServerStatus"];
            // A null column gives true, the same default as the field initializer.
            if (reader["ReviewedServerSideChange"] != DBNull.Value)
            {
                account.ReviewedServerSideChange = (bool)reader["ReviewedServerSideChange"];
            }
            else
            {
                account.ReviewedServerSideChange = true;
            }

            account.HasChangedChild = (bool)reader["HasChangedChild"];
            // Keeps AccountId equal to ID, as the (user, id) constructor does.
            account.AccountId = account.ID;
            return account;
        }

        #endregion

        #region Override

        /// <summary>
        /// Copies the account-specific fields onto toObject and then returns the result of the base
        /// copy. If toObject is not a PhoenixAccount, nothing is copied, the base copy is skipped
        /// and null comes back.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            var toAccount = toObject as PhoenixAccount;
            if (toAccount != null)
            {
                toAccount.Budget = this.Budget;
                // The arrays go through SEMObjectUtils.CloneStringArray instead of being assigned
                // directly.
                toAccount.RegionTarget = SEMObjectUtils.CloneStringArray(this.RegionTarget);
                toAccount.ExcludeIp = SEMObjectUtils.CloneStringArray(this.ExcludeIp);
                toAccount.SetQuota(this.Quota);
                toAccount.SetRQuota(this.RQuota);
                toAccount.LastDownloadDate = this.LastDownloadDate;
                toAccount.ReviewedServerSideChange = this.ReviewedServerSideChange;
                return base.CopyTo(toAccount, deepCopy);
            }

            return null;
        }

        /// <summary>
        /// Accounts are never reported as duplicates of any other object.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return false;
        }
        #endregion

        #region Fields

        private int quota;

        private int rquota;

        private float budget;

        /// <summary>
        /// When false, Budget reads null whatever the budget field holds.
        /// </summary>
        private bool budgetSpecified;

        private string[] regionTarget;

        private string[] excludeIp;

        private string name;

        /// <summary>
        /// Starts as true, matching the row loader's default for a null column.
        /// </summary>
        private bool reviewedServerSideChange = true;

        #endregion
    }
}
