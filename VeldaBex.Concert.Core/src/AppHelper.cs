using System;
using System.Reflection;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// Represents a utility class for <see cref="IApp"/>.
    /// </summary>
    public static class AppHelper
    {
        /// <summary>
        /// Interface type that IsAppType checks candidate types against.
        /// </summary>
        private static Type appInterfaceType = typeof(IApp);

        /// <summary>
        /// Reads the AppInfoAttribute declared directly on the type; returns null when it has none.
        /// </summary>
        public static AppInfoAttribute GetAppInfo(Type type)
        {
            return Attribute.GetCustomAttribute(type, typeof(AppInfoAttribute)) as AppInfoAttribute;
        }

        /// <summary>
        /// Returns Guid.Empty for a type without AppInfoAttribute. A declared Id that is not a
        /// valid Guid string makes the Guid constructor throw.
        /// </summary>
        public static Guid GetAppId(Type type)
        {
            AppInfoAttribute attr = GetAppInfo(type);
            return attr == null ? Guid.Empty : new Guid(attr.Id);
        }

        /// <summary>
        /// True for the IApp interface itself and for any type that implements it; false for null.
        /// </summary>
        public static bool IsAppType(Type type)
        {
            return type != null && appInterfaceType.IsAssignableFrom(type);
        }
    }

    /// <summary>
    /// Provides application information. 
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class AppInfoAttribute : Attribute
    {
        private AppGroupSetting group;

        /// <summary>
        /// Initializes a new instance of the <see cref="AppInfoAttribute"/> class.
        /// </summary>
        /// <param name="id">The application id.</param>
        /// <param name="name">The application name.</param>
        /// <param name="version">The application version.</param>
        /// <param name="author">The application author.</param>
        public AppInfoAttribute(string id, string name, string version, string author)
            : this(id, name, version, author, null, null, null)
        { }

        /// <summary>
        /// The group string may carry an order after a pipe, as in "Tools|3".
        /// </summary>
        public AppInfoAttribute(string id, string name, string version, string author, string group)
            : this(id, name, version, author, group, null, null)
        { }

     
        /// <summary>
        /// Initializes a new instance of the <see cref="AppInfoAttribute"/> class.
        /// </summary>
        /// <param name="id">The application id.</param>
        /// <param name="name">The application name.</param>
        /// <param name="version">The application version.</param>
        /// <param name="author">The application author.</param>
        /// <param name="group">The application group.</param>
        /// <param name="desc">The application description.</param>
        /// <param name="website">The application website.</param>
        public AppInfoAttribute(string id, string name, string version, string author, string group, string desc, string website)
        {
            this.Id = id;
            this.Name = name;
            this.Version = version;
            this.Author = author;

            // Null or empty group leaves Group null, so the app is skipped by
            // AppsCache.GetByGroup.
            if (!string.IsNullOrEmpty(group))
            {
                int index = group.IndexOf('|');
                if (index != -1)
                {
                    // "Tools|3" gives group "Tools" at index 3; a non-numeric suffix such as
                    // "Tools|x" makes int.Parse throw.
                    this.group = new AppGroupSetting(group.Substring(0, index), int.Parse(group.Substring(index + 1)));
                }
                else
                {
                    // With no pipe, the index defaults to int.MaxValue so the app sorts after any
                    // explicitly indexed one.
                    this.group = new AppGroupSetting(group);
                }
            }

            this.Description = desc;
            this.Website = website;
        }

        /// <summary>
        /// Gets or sets the application id.
        /// </summary>
        /// <value>The id.</value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the application name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the application description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the application version.
        /// </summary>
        /// <value>The version.</value>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the application author.
        /// </summary>
        /// <value>The author.</value>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the application website.
        /// </summary>
        /// <value>The website.</value>
        public string Website { get; set; }

        public AppGroupSetting Group
        {
            get { return this.group; }
        }

        /// <summary>
        /// The hash covers Author as well, while Equals ignores it, so two equal attributes with
        /// different authors hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            AppInfoAttribute info = obj as AppInfoAttribute;
            if (info == null)
            {
                return false;
            }
            // Equality compares only Id, Name and Version.
            return info.Id == this.Id && info.Name == this.Name && info.Version == this.Version;
        }

        public override string ToString()
        {
            return String.Format("Id: {0}|Name: {1}|Version: {2}|Author: {3}", Id, Name, Version, Author);
        }
    }

    /// <summary>
    /// Group name plus the sort position of an app within that group.
    /// </summary>
    public class AppGroupSetting
    {
        public AppGroupSetting(string groupName)
            : this(groupName, int.MaxValue)
        { }

        public AppGroupSetting(string groupName, int index)
        {
            this.GroupName = groupName;
            this.Index = index;
        }

        public string GroupName { get; private set; }
        public int Index { get; private set; }

        /// <summary>
        /// Group names match case-insensitively under the invariant culture.
        /// </summary>
        public bool IsGroup(string groupName)
        {
            return String.Compare(GroupName, groupName, StringComparison.InvariantCultureIgnoreCase) == 0;
        }
    }
}
