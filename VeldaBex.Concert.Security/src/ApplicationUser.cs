using System;
using System.Linq;
using System.ComponentModel;

using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.Concert.Security
{
    /// <summary>
    /// Represents the information needed to identify a unique user.
    /// </summary>
    public class ApplicationUser
    {
        #region Private Variables
        private long id;
        private UserType userType;
        private string userName;
        private string password;
        private string email;
        private string realName;
        private UserLevel userLevel;
        private ApplicationUser superiorUser;
        private ApplicationUserPropertyChangedEventHandler eh_PropertyChanged;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationUser"/> class.
        /// </summary>
        public ApplicationUser() : this(long.MinValue, null, null, null, null, UserType.Customer, UserLevel.Member, null) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationUser"/> class.
        /// </summary>
        /// <param name="id">The unique identifier of the user.</param>
        public ApplicationUser(long id) : this(id, null, null, null, null, UserType.Customer, UserLevel.Member, null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationUser"/> class.
        /// </summary>
        /// <param name="id">The unique identifier of the user.</param>
        /// <param name="userName">The user name of the user.</param>
        /// <param name="password">The password of the user.</param>
        /// <param name="userType">The type of the user.</param>
        /// <param name="userLevel">The level of the user.</param>
        public ApplicationUser(long id, string userName, string password, UserType userType, UserLevel userLevel) : this(id, userName, password, null, null, userType, userLevel, null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationUser"/> class.
        /// </summary>
        /// <param name="id">The unique identifier of the user.</param>
        /// <param name="userName">The user name of the user.</param>
        /// <param name="password">The password of the user.</param>
        /// <param name="userType">The type of the user. </param>
        /// <param name="userLevel">The level of the user. </param>
        /// <param name="superiorUser">The superior user of the user.</param>
        public ApplicationUser(long id, string userName, string password, UserType userType, UserLevel userLevel, ApplicationUser superiorUser) : this(id, userName, password, null, null, userType, userLevel, superiorUser) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationUser"/> class.
        /// </summary>
        /// <param name="id">The unique identifier of the user.</param>
        /// <param name="userName">The user name of the user.</param>
        /// <param name="password">The password of the user.</param>
        /// <param name="name">The name of the user.</param>
        /// <param name="email">The email of the user.</param>
        /// <param name="userType">The type of the user. </param>
        /// <param name="userLevel">The level of the user. </param>
        public ApplicationUser(long id, string userName, string password, string name, string email, UserType userType, UserLevel userLevel) : this(id,userName,password,name,email,userType,userLevel,null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationUser"/> class.
        /// </summary>
        /// <param name="id">The unique identifier of the user.</param>
        /// <param name="userName">The user name of the user.</param>
        /// <param name="password">The password of the user.</param>
        /// <param name="name">The name of the user.</param>
        /// <param name="email">The email of the user.</param>
        /// <param name="userType">The type of the user. </param>
        /// <param name="userLevel">The level of the user. </param>
        /// <param name="superiorUser">The superior user of the user.</param>
        /// <exception cref="InvalidEnumArgumentException">The userType or userLevel parameter is invalid.</exception>
        public ApplicationUser(long id, string userName, string password, string name, string email, UserType userType, UserLevel userLevel, ApplicationUser superiorUser)
        {
            // Every constructor chains into this one, so invalid enum values are always rejected
            // when an instance is created, and null strings are stored as empty.
            if (!Enum.IsDefined(typeof(UserType), userType))
            {
                throw new InvalidEnumArgumentException("UserType", (int)userType, typeof(UserType));
            }
            if (!Enum.IsDefined(typeof(UserLevel), userLevel))
            {
                throw new InvalidEnumArgumentException("UserLevel", (int)userLevel, typeof(UserLevel));
            }
            this.id = id;
            this.userName = userName ?? string.Empty;
            this.password = password ?? string.Empty;
            this.realName = name ?? string.Empty;
            this.email = email ?? string.Empty;
            this.userType = userType;
            this.userLevel = userLevel;
            this.superiorUser = superiorUser;
        }

        /// <summary>
        /// Gets or sets the unique identifier of the user.
        /// </summary>
        /// <value>The unique identifier of the user. Default value is <seealso cref="long.MinValue"/>.</value>
        [DefaultValue(long.MinValue)]
        [Category("Data")]
        [Description("Indicates the id of the current user.")]
        public long Id
        {
            get { return id; }
            set 
            {
                if (id != value)
                {
                    id = value;
                    this.InvokeOnPropertyChanged(ApplicationUserProperties.Id, id);
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the user.
        /// </summary>
        /// <value>The type of the user. Default value is <seealso cref="UserType.Customer"/>.</value>
        /// <exception cref="InvalidEnumArgumentException">The specified value is not a valid value.</exception>
        [Category("Data")]
        [Description("Indicates the type of the current user.")]
        [DefaultValue(UserType.Customer)]
        public UserType UserType
        {
            get { return userType; }
            set
            {
                if (Enum.IsDefined(typeof(UserType), value))
                {
                    if (userType != value)
                    {
                        userType = value;
                        this.InvokeOnPropertyChanged(ApplicationUserProperties.UserType, userType);
                    }
                }
                else
                {
                    throw new InvalidEnumArgumentException("UserType", (int)value, typeof(UserType));
                }
            }
        }

        /// <summary>
        /// Gets or sets the user name used to login.
        /// </summary>
        /// <value>The user name of the user.Default value is an empty string. </value>
        [Category("Data")]
        [Description("Indicates the user name used to login.")]
        [DefaultValue("")]
        public string UserName
        {
            get { return userName; }
            set 
            {
                string val = value ?? string.Empty;
                if (userName != val)
                {
                    userName = val;
                    this.InvokeOnPropertyChanged(ApplicationUserProperties.UserName, userName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the password used to login.
        /// </summary>
        /// <value>The password of the user.Default value is an empty string. </value>
        [Category("Data")]
        [Description("Indicates the password used to login.")]
        [DefaultValue("")]
        public string Password
        {
            get { return password; }
            set 
            {
                string val = value ?? string.Empty;
                if (password != val)
                {
                    password = val;
                    this.InvokeOnPropertyChanged(ApplicationUserProperties.Password, password);
                }
            }
        }

        /// <summary>
        /// Gets or sets the email of the user.
        /// </summary>
        /// <value>The email of the user.Default value is an empty string. </value>
        [Category("Data")]
        [Description("Indicates the email of the current user.")]
        [DefaultValue("")]
        public string Email
        {
            get { return email; }
            set 
            {
                string val = value ?? string.Empty;
                if (email != val)
                {
                    email = val;
                    this.InvokeOnPropertyChanged(ApplicationUserProperties.Email, email);
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.Default value is an empty string. </value>
        [Category("Data")]
        [Description("Indicates the name of the current user.")]
        [DefaultValue("")]
        public string RealName
        {
            get { return realName; }
            set 
            {
                string val = value ?? string.Empty;
                if (realName != val)
                {
                    realName = val;
                    this.InvokeOnPropertyChanged(ApplicationUserProperties.RealName, realName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the level of the user.
        /// </summary>
        /// <value>The level of the user. Default value is <seealso cref="UserLevel.Member"/> </value>
        /// <exception cref="InvalidEnumArgumentException">The specified value is not a valid value.</exception>
        [DefaultValue(UserLevel.Member)]
        [Description("Indicates the level of the current user.")]
        [Category("Data")]
        public UserLevel UserLevel
        {
            get { return userLevel; }
            set 
            {
                if (Enum.IsDefined(typeof(UserLevel), value))
                {
                    if (userLevel != value)
                    {
                        userLevel = value;
                        this.InvokeOnPropertyChanged(ApplicationUserProperties.UserLevel, userLevel);
                    }
                }
                else
                {
                    throw new InvalidEnumArgumentException("UserLevel", (int) value, typeof(UserLevel));
                }
            }
        }

        /// <summary>
        /// Gets or sets the superior user of the user.
        /// </summary>
        /// <value>The superior user of the user.Default value is null. </value>
        [Description("Indicates the superior user of the current user.")]
        [Category("Data")]
        [DefaultValue((string)null)]
        public ApplicationUser SuperiorUser
        {
            get { return superiorUser; }
            set 
            {
                // object.Equals compares references unless ApplicationUser overrides Equals, which
                // it does not here.
                if (!object.Equals(superiorUser, value))
                {
                    superiorUser = value;
                    this.InvokeOnPropertyChanged(ApplicationUserProperties.SuperiorUser, superiorUser);
                }
            }
        }

        /// <summary>
        /// This lock belongs to the instance, unlike the static one used by SecurityHost.
        /// </summary>
        private object ek_PropertyChanged = new object();

        /// <summary>
        /// Raised when property is changed.
        /// </summary>
        [Category("Property Changed")]
        [Description("Event raised when property is changed.")]
        public event ApplicationUserPropertyChangedEventHandler PropertyChanged
        {
            add
            {
                lock (ek_PropertyChanged)
                {
                    eh_PropertyChanged += value;
                }
            }
            remove
            {
                lock (ek_PropertyChanged)
                {
                    eh_PropertyChanged -= value;
                }
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected virtual void OnPropertyChanged(ApplicationUserPropertyChangedEventArgs e)
        {
            ApplicationUserPropertyChangedEventHandler eh = this.eh_PropertyChanged;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        private void InvokeOnPropertyChanged(ApplicationUserProperties property, object value)
        {
            this.OnPropertyChanged(new ApplicationUserPropertyChangedEventArgs(property, value));
        }

        /// <summary>
        /// Creates an Application User from a User Definition.
        /// </summary>
        /// <param name="user">The User Definition to initialize the Application User.</param>
        /// <returns>The Application User.</returns>
        public static ApplicationUser FromUserDefinition(UserDefinition user)
        {
            // Throws NullReferenceException if user is null. The superior user is not carried over
            // and stays null.
            return new ApplicationUser(user.Id, user.Name, user.Password, user.RealName, user.Email,
                                       user.Type, user.Level);
        }
    }
}
