/*
 * Models an advertising account as an SEMAccountBase whose display name comes from its parent user
 * and whose currency, search engine and object types are fixed. The extension properties turn
 * LocalState and LocalStatus into images and filter values for display. CopyTo transfers the
 * account's own fields before handing off to the base copy. GetDomains exposes AllowDomain as a
 * list. Budget, Balance, Resources, RQuota, AllowDomain and ExcludeIpList are plain stored values
 * with no checks.
 */
using System;
using System.Drawing;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// Account-level object; its parent is a FenvitorUser and its children are campaigns.
    /// </summary>
    public class FenvitorAccount : SEMAccountBase
    {
        #region Extension Members

        public Image LocalStateExtension
        {
            get
            {
                // Only the image is returned; the tooltip the utility produces through the out
                // parameter is discarded.
                string dummyToolTip;
                return ObjectExtensionUtils.GetImageAndToolTipByState(this.LocalState, out dummyToolTip);
            }
        }

        public Image LocalStatusExtension
        {
            get
            {
                string dummyToolTip;
                return ObjectExtensionUtils.GetImageAndToolTipByLocalStatus(this.LocalStatus, out dummyToolTip);
            }
        }

        /// <summary>
        /// Filter value for LocalState: PAUSE is reported as UNKNOWN, so paused and unknown
        /// accounts share one filter value, and every other state passes through unchanged.
        /// </summary>
        public SEMObjectState LocalStateFilterBy
        {
            get
            {
                // 暂停状态的枚举差异定义
                if (LocalState == SEMObjectState.PAUSE)
                {
                    return SEMObjectState.UNKNOWN;
                }
                else
                {
                    return LocalState;
                }
            }
        }

        /// <summary>
        /// Filter value for LocalStatus: PAUSE_NOTREADY is reported as ENABLE, so such accounts
        /// fall under the same filter value as enabled ones, and other statuses pass through.
        /// </summary>
        public SEMObjectStatus LocalStatusFilterBy
        {
            get
            {
                // 不投放状态的枚举差异定义
                if (LocalStatus == SEMObjectStatus.PAUSE_NOTREADY)
                {
                    return SEMObjectStatus.ENABLE;
                }
                else
                {
                    return LocalStatus;
                }
            }
        }

        #endregion

        public FenvitorAccount()
            : base()
        {
        }

        public FenvitorAccount(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Sets only Budget; no id is given, so the base parameterless constructor runs implicitly.
        /// </summary>
        public FenvitorAccount(double budget)
        {
            this.Budget = budget;
        }

        /// <summary>
        ///     预算(Maybe的出现是为了维护其他对象免受直接依赖)
        /// </summary>
        public double? Budget { get; set; }

        /// <summary>
        /// 余额
        /// </summary>
        public double Balance { get; set; }

        /// <summary>
        /// 网站链接
        /// </summary>
        public string Resources { get; set; }

        /// <summary>
        /// 创意质量度
        /// </summary>
        public int RQuota { get; set; }

        #region less generalized property

        /// <summary>
        /// 擎天定向域
        /// </summary>
        public string AllowDomain { get; set; }

        /// <summary>
        /// 擎天过滤ID黑名单
        /// </summary>
        public string[] ExcludeIpList { get; set; }

        /// <summary>
        /// Typed view of Parent. The getter casts explicitly, so a Parent of any type other than
        /// FenvitorUser throws InvalidCastException, while a null Parent returns null.
        /// </summary>
        public FenvitorUser ParentUser
        {
            get
            {
                return (FenvitorUser)this.Parent;
            }
            set
            {
                this.Parent = value;
            }
        }

        #endregion

        /// <summary>
        /// The name always mirrors the parent user's Name, or is empty when there is no parent. The
        /// setter ignores its value, so assigning Name has no effect.
        /// </summary>
        public override string Name
        {
            get
            {
                if (ParentUser != null)
                {
                    return ParentUser.Name;
                }

                return string.Empty;
            }
            set { /* nothing todo */ }
        }

        /// <summary>
        /// Fixed to CNY for every account, with no setter to change it.
        /// </summary>
        public override Currency Currency
        {
            get
            {
                return Currency.CNY;
            }
        }

        public override SearchEngineType SearchEngineID
        {
            get
            {
                return SearchEngineType.Fenvitor;
            }
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorAccount;
            }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FenvitorCampaign;
            }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.FENVITOR_App;
            }
        }

        /// <summary>
        /// Copies the account-specific fields only when the target is a FenvitorAccount; for any
        /// other target only the base copy runs.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            // 有别于基类，需要处理自定义属性
            FenvitorAccount account = toObject as FenvitorAccount;
            if (account != null)
            {
                // These are copied here before the base copy, since they are properties of this class
                // only.
                account.Budget = this.Budget;
                account.Balance = this.Balance;
                account.Resources = this.Resources;
                account.RQuota = this.RQuota;
                account.AllowDomain = this.AllowDomain;
                // ExcludeIpList is an array, so the target receives the same array reference, and
                // changes to its elements show in both accounts.
                account.ExcludeIpList = this.ExcludeIpList;
            }
            return base.CopyTo(toObject, deepCopy);
        }

        /// <summary>
        /// Accounts are never treated as duplicates of any object, whatever is passed in.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return false;
        }

        /// <summary>
        /// 获取用户允许的域名
        /// </summary>
        /// <returns></returns>
        public override string[] GetDomains()
        {
            // Splits on commas without trimming or dropping empty entries: "a.com,b.com" gives two
            // entries, and "a.com, b.com" gives "a.com" and " b.com". A null AllowDomain returns
            // null rather than an empty array.
            return this.AllowDomain == null ? null : this.AllowDomain.Split(',');
        }
    }
}
