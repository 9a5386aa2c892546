using System;
using System.ComponentModel;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// A Fenvitor login user. Its parent is an optional FenvitorAgency and its children are
    /// FenvitorAccount objects. UserName/Password log in; DevToken is the api key of the agency.
    /// </summary>
    public class FenvitorUser : SEMUserBase
    {
        private string userName;

        public FenvitorUser()
        {
        }

        public FenvitorUser(long id)
            : base(id)
        {
            ID = id;
        }

        public override long ID
        {
            get;
            set;
        }

        /// <summary>
        /// Setting a name while ID is 0 derives the id from the lower-cased name, as FenvitorAgency
        /// does; an id already set is kept.
        /// </summary>
        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value;
                if (!String.IsNullOrEmpty(value) && this.ID == 0)
                {
                    this.ID = SEMObjectUtils.GetLargeLongHashCode(value.ToLowerInvariant());
                }
            }
        }

        [ReadOnly(true)]
        [TypeConverter("VeldaBex.SearchEngineObjects.Design.PasswordTypeConverter, VeldaBex.SearchEngineObjects.Design")]
        public string Password
        {
            get;
            set;
        }

        public string DevToken
        {
            get;
            set;
        }

        public FenvitorAgency ParentAgency
        {
            get
            {
                return this.Parent as FenvitorAgency;
            }
            set
            {
                this.Parent = value;
            }
        }

        public override string Name
        {
            get { return UserName; }
            set { UserName = value; }
        }

        public override SearchEngineType SearchEngineID
        {
            get { return SearchEngineType.Fenvitor; }
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorUser; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorAccount; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.FenvitorAgency; }
        }

        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            FenvitorUser other = toObject as FenvitorUser;
            if (other != null)
            {
                other.Password = this.Password;
                other.UserName = this.UserName;
                other.DevToken = this.DevToken;
            }
            return base.CopyTo(toObject, deepCopy);
        }

        /// <summary>
        /// Users are never treated as duplicates.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return false;
        }
    }
}
