/*
 * Represents a Phoenix search engine user. Its user name, password and token live in an
 * AuthHeader, which NativeObject and NativeUser expose directly. ID is held in a local field and
 * mirrored to the base class when set through ID. Setting UserName while ID is 0 instead derives
 * an id from a hash of the lower-cased name. The constructors install a fresh AuthHeader before
 * assigning any credential, because every credential setter writes into it.
 */
using System.ComponentModel;
using VeldaBex.Concert.SEMObjects;
using com.phoenix.vLatest;

namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    public class PhoenixUser : SEMUserBase
    {
        private long id;

        private AuthHeader nativeUser = new AuthHeader();

        #region Constructors

        public PhoenixUser()
        {
            NativeObject = new AuthHeader();
        }

        public PhoenixUser(long id) : base(id)
        {
            NativeObject = new AuthHeader();
            ID = id;
        }

        /// <summary>
        /// ID is still 0 here, so assigning UserName also derives the id from the name hash, and
        /// that id is stored only in the local field.
        /// </summary>
        public PhoenixUser(string username, string password, string token)
        {
            NativeObject = new AuthHeader();
            UserName = username;
            Password = password;
            Token = token;
        }

        #endregion

        #region SEMObjectBase Members

        public override object NativeObject
        {
            get
            {
                return NativeUser;
            }
            set
            {
                // A value that is not an AuthHeader throws InvalidCastException. A null value is
                // accepted, after which the credential properties throw NullReferenceException.
                NativeUser = (AuthHeader)value;
            }
        }

        public AuthHeader NativeUser
        {
            get
            {
                return nativeUser;
            }
            set
            {
                nativeUser = value;
            }
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.BaiduUser;
            }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.BaiduAccount;
            }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get
            {
                return SEMObjectDetailType.General;
            }
        }

        public override string Name
        {
            get
            {
                return UserName;
            }
            set
            {
                UserName = value;
            }
        }

        public override SearchEngineType SearchEngineID
        {
            get
            {
                return SearchEngineType.Phoenix;
            }
        }

        #endregion

        [Browsable(false)]
        public override long ID
        {
            get
            {
                return id;
            }
            // Writes both the local field and base.ID. The hash path in UserName sets only the
            // field.
            set
            {
                id = value;
                base.ID = value;
            }
        }

        /// <summary>
        /// UserName 属性
        /// </summary>
        public string UserName
        {
            get
            {
                return nativeUser.username;
            }
            set
            {
                nativeUser.username = value;
                // The id is derived only once: after ID is non-zero, renaming the user keeps the
                // old id. Names that differ only in case hash to the same id.
                if (value != null && ID == 0)
                    id = SEMObjectUtils.GetLargeLongHashCode(nativeUser.username.ToLowerInvariant());
            }
        }

        /// <summary>
        /// Password 属性
        /// </summary>
        [ReadOnly(true), TypeConverter("VeldaBex.SearchEngineObjects.Design.PasswordTypeConverter, VeldaBex.SearchEngineObjects.Design")]
        public string Password
        {
            get
            {
                return nativeUser.password;
            }
            set
            {
                nativeUser.password = value;
            }
        }

        /// <summary>
        /// Token 属性
        /// </summary>
        public string Token
        {
            get
            {
                return nativeUser.token;
            }
            set
            {
                nativeUser.token = value;
            }
        }

        public string Question
        {
            get;
            set;
        }

        public string Answer
        {
            get;
            set;
        }

        public bool IDCStatus
        {
            get;
            set;
        }

        #region ISEMObject Members

        #region ISEMObjectDetail<SEMObjectBase> 成员

        /// <summary>
        /// Copies the three AuthHeader credentials onto another PhoenixUser before the base copy
        /// runs. Question, Answer and IDCStatus are not copied by this override. Setting UserName
        /// on the target gives it a hash-derived id if its ID is 0.
        /// </summary>
        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            PhoenixUser other = toObject as PhoenixUser;
            if (other != null)
            {
                other.Password = this.Password;
                other.UserName = this.UserName;
                other.Token = this.Token;
            }
            return base.CopyTo(toObject, deepCopy);
        }

        #endregion


        #region ISEMObjectDetail<SEMObjectBase> 成员


        /// <summary>
        /// Returns false for every object, so this check never reports two users as duplicates.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return false;
        }

        #endregion

        #endregion
    }
}
