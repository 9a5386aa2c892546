/*
 * Wraps an account of the Baidu search engine as an SEMAccountBase node under a PhoenixUser in the
 * object tree, fixed to RMB. Identity and display name come from the parent user when one is set.
 * Most values are nullable and backed by a private value plus a "specified" flag, so null means
 * "not set" rather than zero. CopyTo copies these settings into another PhoenixAccount and then
 * hands off to the base copy. The image and filter properties translate LocalState and LocalStatus
 * for display and filtering.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using com.phoenix.vLatest;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixAccount : SEMAccountBase
    {
        private int quota;
        private int rquota;
        private bool budgetSpecified;
        private int[] regionTarget;
        private string[] excludeIp;
        private string[] openDomains;

        private bool balanceSpecified;
        private double payment;
        private bool paymentSpecified;
        private bool budgetTypeSpecified;
        private int budgetType;
        private double cost;
        private bool costSpecified;
        private bool typeSpecified;
        private OfflineTimeType[] budgetOfflineTime;
        private double[] weeklyBugdet;
        /// <summary>
        /// Only RMB has an entry. Name depends on it because Currency always returns RMB.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<Currency, string> CurrencyMapping =
            new System.Collections.Generic.Dictionary<Currency, string> { { Currency.RMB, "RMB" } };

        //Customized Property
        public Image LocalStateExtension
        {
            get
            {
                string state = null;
                return ObjectExtensionUtils.GetImageAndToolTipByState(LocalState, out state);
            }
        }

        public Image LocalStatusExtension
        {
            get
            {
                string status = null;
                return ObjectExtensionUtils.GetImageAndToolTipByLocalStatus(LocalStatus, out status);
            }
        }

        /// <summary>
        /// Reports Original as NewUnchanged, so a filter on NewUnchanged also matches accounts that
        /// were never changed. Every other state is returned as is.
        /// </summary>
        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                if (LocalState == SEMObjectState.Original)
                    return SEMObjectState.NewUnchanged;

                return LocalState;
            }
        }

        /// <summary>
        /// Reports Nodelivery as Deliverable for filtering. Every other status is returned
        /// unchanged.
        /// </summary>
        public SEMObjectStatus LocalStatusFilterBy
        {
            get
            {
                if (LocalStatus == SEMObjectStatus.Nodelivery)
                    return SEMObjectStatus.Deliverable;

                return LocalStatus;
            }

        }

        public PhoenixAccount() { }

        public PhoenixAccount(long id)
            : base(id) { }

        public PhoenixAccount(PhoenixUser user)
        {
            ParentUser = user;
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixAccount; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixCampaign; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixUser; }
        }

        /// <summary>
        /// While a parent user is attached, the user's ID is returned and the stored base ID is
        /// ignored. The setter still writes the base ID, which takes effect once ParentUser is
        /// null.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public override long ID
        {
            get { return ParentUser == null ? base.ID : ParentUser.ID; }
            set { base.ID = value; }
        }

        [XmlIgnore]
        public override string Name
        {
            get
            {
                return ParentUser == null ? string.Empty : ParentUser.Name + "(" + CurrencyMapping[Currency] + ")";
            }
            set { }
        }

        [Browsable(false)]
        [XmlIgnore]
        public PhoenixUser ParentUser
        {
            get { return (PhoenixUser)Parent; }
            set { Parent = value; }
        }

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Baidu; }
        }

        public override Currency Currency
        {
            get { return Currency.RMB; }
        }

        /// <summary>
        /// Defaults to 1 until set. The setter reads value.Value, so it expects a non-null value.
        /// </summary>
        public int? Type
        {
            get { return typeSpecified ? type : 1; }
            set
            {
                type = value.Value;
                typeSpecified = true;
            }
        }

        private int type = 1;

        /// <summary>
        /// Null clears the flag, and the getter then returns null even though the backing value is
        /// kept.
        /// </summary>
        public double? Balance
        {
            get
            {
                if (balanceSpecified)
                    return balance;
                return null;
            }
            set
            {
                if (value == null)
                {
                    balanceSpecified = false;
                    return;
                }
                balance = value.Value;
                balanceSpecified = true;
            }
        }

        private double? balance = null;

        public double? Payment
        {
            get
            {
                return paymentSpecified ? payment : (double?)null;
            }
            set
            {
                if (value == null)
                {
                    paymentSpecified = false;
                    return;
                }

                payment = value.Value;
                paymentSpecified = true;
            }
        }

        public double? Cost
        {
            get
            {
                return costSpecified ? cost : (double?)null;
            }
            set
            {
                if (value == null)
                {
                    costSpecified = false;
                    return;
                }

                cost = value.Value;
                costSpecified = true;
            }
        }

        public double? Budget
        {
            get
            {
                if (budgetSpecified)
                    return budget;

                return null;
            }
            set
            {
                if (value == null)
                {
                    budgetSpecified = false;
                    return;
                }

                budget = value.Value;
                budgetSpecified = true;
            }
        }

        private double? budget = null;

        /// <summary>
        /// Unlike the other nullable properties, an unset budget type reads as 0, not null.
        /// Assigning null clears the flag.
        /// </summary>
        public int? BudgetType
        {
            get
            {
                if (budgetTypeSpecified)
                    return budgetType;

                return 0;
            }
            set
            {
                if (value == null)
                {
                    budgetTypeSpecified = false;
                    return;
                }
                budgetType = value.Value;
                budgetTypeSpecified = true;
            }
        }

        public int[] RegionTarget
        {
            get { return regionTarget; }
            set { regionTarget = value; }
        }

        private string regDomain = string.Empty;
        public string[] ExcludeIp
        {
            get { return excludeIp; }
            set { excludeIp = value; }
        }

        public string[] OpenDomains
        {
            get { return openDomains; }
            set { openDomains = value; }
        }

        public string RegDomain
        {
            get { return regDomain; }
            set { regDomain = value; }
        }

        public OfflineTimeType[] BudgetOfflineTime
        {
            get { return budgetOfflineTime; }
            set { budgetOfflineTime = value; }
        }

        public double[] WeeklyBudget
        {
            get { return weeklyBugdet; }
            set { weeklyBugdet = value; }
        }

        public int Quota
        {
            get { return quota; }
            set { quota = value; }
        }

        public int RQuota
        {
            get { return rquota; }
            set { rquota = value; }
        }

        /// <summary>
        /// Equal to the Quota and RQuota setters. CopyTo uses these methods.
        /// </summary>
        public void SetQuota(int newQuota)
        {
            quota = newQuota;
        }

        public void SetRQuota(int newRQuota)
        {
            rquota = newRQuota;
        }

        /// <summary>
        /// Returns null without calling the base copy when the target is not a PhoenixAccount.
        /// RegionTarget is given the same array instance, while WeeklyBudget, ExcludeIp and
        /// OpenDomains go through SEMObjectUtils helpers.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            PhoenixAccount negativeAccount = toObject as PhoenixAccount;
            if (negativeAccount != null)
            {
                // Type.Value never throws here because the getter falls back to 1.
                negativeAccount.Type = this.Type.Value;
                negativeAccount.Cost = this.Cost;
                negativeAccount.Payment = this.Payment;
                negativeAccount.Budget = this.Budget;
                negativeAccount.BudgetType = this.BudgetType;
                negativeAccount.RegionTarget = this.RegionTarget;
                negativeAccount.Balance = this.Balance;
                negativeAccount.budgetType = budgetType;
                // Offline times are rebuilt entry by entry, and null entries are dropped. For
                // example, three entries with one null give a two-element array. When the source
                // has none, the target keeps whatever it already had.
                if (this.BudgetOfflineTime != null && this.BudgetOfflineTime.Length > 0)
                {
                    System.Collections.Generic.List<OfflineTimeType> tmpList = new System.Collections.Generic.List<OfflineTimeType>(this.BudgetOfflineTime.Length);
                    for (int i = 0; i < this.BudgetOfflineTime.Length; i++)
                    {
                        if (this.BudgetOfflineTime[i] != null)
                        {
                            OfflineTimeType tmp = new OfflineTimeType();
                            tmp.flag = this.BudgetOfflineTime[i].flag;
                            tmp.time = this.BudgetOfflineTime[i].time;
                            tmpList.Add(tmp);
                        }
                    }
                    negativeAccount.BudgetOfflineTime = tmpList.ToArray();
                }
                // Writes the field directly. The RegDomain property setter would do the same.
                negativeAccount.regDomain = this.RegDomain;
                negativeAccount.WeeklyBudget = SEMObjectUtils.CloneArry<double>(this.WeeklyBudget);
                negativeAccount.ExcludeIp = SEMObjectUtils.CloneStringArray(this.ExcludeIp);
                negativeAccount.OpenDomains = SEMObjectUtils.CloneStringArray(this.OpenDomains);
                negativeAccount.SetQuota(this.Quota);
                negativeAccount.SetRQuota(this.RQuota);
                return base.CopyTo(negativeAccount, deepCopy);
            }

            return null;
        }

        /// <summary>
        /// Accounts are never reported as duplicates of another object.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return false;
        }

    }

}
