/*
 * Represents a Phoenix user as an SEM object wrapping an AuthHeader that carries username,
 * password, target and API token. Setters write through to the header inside a property-change
 * scope, and setting UserName also derives the object ID from the lowercased name. Users come from
 * constructors or from a data reader row, and the hash code is fixed at construction rather than
 * taken from the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VeldaBex.Shared;
using VeldaBex.SEMObjects;
using com.phoenix.v1;
using System.Xml.Serialization;

namespace VeldaBex.PhoenixManagementObjects
{
    public class PhoenixUser : SEMUserBase
    {
        /// <summary>
        /// Token returns one of these two constants depending on PhoenixSandBoxSwitcher.UseSandBox.
        /// </summary>
        private const string InternalToken = "YOUR_INTERNAL_TOKEN";
        private const string SandBoxToken = "YOUR_SANDBOX_TOKEN";
        int hashCode;
        private AuthHeader nativeUser = new AuthHeader();

        /// <summary>
        /// Each constructor stamps the header token at construction, so toggling the sandbox switch
        /// later does not change the token already stored in nativeUser.
        /// </summary>
        public PhoenixUser()
        {
            // Being a top level object. Ok to initialize NativeUser here
            nativeUser = new AuthHeader();
            nativeUser.token = Token;
            hashCode = GlobalAutoIncrement.AutoIncrementInt;
        }

        public PhoenixUser(long id)
            : base(id)
        {
            // Being a top level object. Ok to initialize NativeUser here
            nativeUser = new AuthHeader();
            nativeUser.token = Token;
            this.ID = id;
            hashCode = GlobalAutoIncrement.AutoIncrementInt;
        }

        public PhoenixUser(string username, string password)
        {
            // Being a top level object. Ok to initialize NativeUser here
            nativeUser = new AuthHeader();
            nativeUser.token = Token;
            // Going through the UserName setter makes ID the hash of the lowercased name.
            this.UserName = username;
            this.Password = password;
            hashCode = GlobalAutoIncrement.AutoIncrementInt;
        }

        public override object NativeObject
        {
            get { return this.NativeUser; }
            set { this.NativeUser = (AuthHeader)value; }
        }

        public AuthHeader NativeUser
        {
            get { return nativeUser; }
            set { nativeUser = value; }
        }

        public override SEMObjectDetailType ObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixUser; }
        }

        public override SEMObjectDetailType ChildObjectDetailType
        {
            get { return SEMObjectDetailType.PhoenixAccount; }
        }

        public override SEMObjectDetailType ParentObjectDetailType
        {
            get { return SEMObjectDetailType.Null; }
        }

        /// <summary>
        /// Name is an alias for UserName, so setting it also recomputes ID.
        /// </summary>
        public override string Name
        {
            get { return this.UserName; }
            set { this.UserName = value; }
        }

        public string Target
        {
            get
            {
                return nativeUser.target;
            }
            set
            {
                // The old value is passed to the change scope before the header is updated inside
                // it.
                using (GetPropertyChanger("Target", nativeUser.target, value))
                {
                    nativeUser.target = value;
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

        public string UserName
        {
            get
            {
                return nativeUser.username;
            }
            set
            {
                using (GetPropertyChanger("UserName", nativeUser.username, value))
                {
                    nativeUser.username = value;
                    // ID is derived case-insensitively, so "Bob" and "bob" get the same ID; a null
                    // name clears the header field but leaves ID as it was.
                    if (value != null)
                    {
                        this.ID = SEMObjectUtils.GetLargeLongHashCode(nativeUser.username.ToLower());
                    }
                }
            }
        }

        [System.ComponentModel.TypeConverter("VeldaBex.SearchEngineObjects.Design.PasswordTypeConverter, VeldaBex.SearchEngineObjects.Design")]
        public string Password
        {
            get
            {
                return nativeUser.password;
            }
            set
            {
                using (GetPropertyChanger("Password", nativeUser.password, value))
                {
                    nativeUser.password = value;
                }
            }
        }

        /// <summary>
        /// Reflects the sandbox switch at the moment it is read, unlike the token already stored in
        /// NativeUser.
        /// </summary>
        public string Token
        {
            get
            {
                if (PhoenixSandBoxSwitcher.UseSandBox)
                    return SandBoxToken;
                else
                    return InternalToken;
            }
        }

        public static PhoenixUser ConvertReaderToPhoenixUser(IDataReader reader)
        {
            PhoenixUser user = new PhoenixUser();

            // The UserName assignment below recomputes ID from the name, so this Id column value
            // remains only when UserName is null.
            user.ID = long.Parse(reader["Id"].ToString());
            user.LocalStatus = (SEMObjectStatus)reader["LocalStatus"];
            user.LocalState = (SEMObjectState)reader["LocalState"];
            user.LastUpdateTime = (DateTime)reader["LastUpdateTime"];
            user.UserName = reader["UserName"] as string;
            user.Password = reader["Password"] as string;
            user.ServerStatus = (SEMObjectServerStatus)reader["ServerStatus"];
            user.HasChangedChild = (bool)reader["HasChangedChild"];
            // AccountId is read only if the row has that column; otherwise it keeps its default.
            if (PhoenixUtility.HasColumn(reader, "AccountId"))
            {
                user.AccountId = long.Parse(reader["AccountId"].ToString());
            }
            return user;
        }

        public override SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            PhoenixUser toUser = toObject as PhoenixUser;
            if (toUser != null)
            {
                // Assigning UserName on the target also resets the target's ID to the name hash
                // before base.CopyTo runs.
                toUser.Password = Password;
                toUser.UserName = UserName;
            }

            return base.CopyTo(toObject, deepCopy);
        }


        /// <summary>
        /// No Phoenix user is ever reported as a duplicate of another object.
        /// </summary>
        public override bool IsDuplicateWithObject(SEMObjectBase semObject)
        {
            return false;
        }

        /// <summary>
        /// Returns the value taken at construction, so the hash stays the same when UserName, ID or
        /// other fields change.
        /// </summary>
        public override int GetHashCode()
        {
            return hashCode;
        }
    }
}
