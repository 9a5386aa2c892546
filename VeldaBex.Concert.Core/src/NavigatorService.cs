using System;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Core
{
    /// <summary>
    /// Finds the navigator apps among the cached apps and activates them on the navigator host.
    /// </summary>
    public sealed class NavigatorService
    {
        private NavigatorService()
        { }

        public INavigatorHost NavigatorHost { get; set; }

        /// <summary>
        /// Null when the app is absent or not a navigator.
        /// </summary>
        public INavigator GetNavigator(Guid id)
        {
            return AppsCache.Get(id) as INavigator;
        }

        public IEnumerable<INavigator> GetNavigators(string group)
        {
            return AppsCache.GetByGroup(group).OfType<INavigator>();
        }

        public void ActivateNavigator(Guid id)
        {
            var navigator = this.GetNavigator(id);
            if (navigator == null)
                throw new ArgumentException(SR.NavigatorNotFoundException(id));
            this.NavigatorHost.ActivateNavigator(navigator);
        }

        public static NavigatorService Default
        {
            get { return NestedSingleton.instance; }
        }

        private static class NestedSingleton
        {
            internal static readonly NavigatorService instance = new NavigatorService();
        }
    }

    /// <summary>
    /// Finds the content apps among the cached apps and activates them on the content host.
    /// </summary>
    public sealed class CustomContentService
    {
        private CustomContentService()
        { }

        public ICustomContentHost ContentHost { get; set; }

        /// <summary>
        /// Null when the app is absent or not a content.
        /// </summary>
        public ICustomContent GetCustomContent(Guid id)
        {
            return AppsCache.Get(id) as ICustomContent;
        }

        public IEnumerable<ICustomContent> GetCustomContents(string group)
        {
            return AppsCache.GetByGroup(group).OfType<ICustomContent>();
        }

        public ICustomContent ActivateContent(Guid id)
        {
            var content = this.GetCustomContent(id);
            if (content == null)
                throw new ArgumentException(SR.CustomContentNotFoundException(id));
            this.ContentHost.ActivateContent(content);
            return content;
        }

        public static CustomContentService Default
        {
            get { return NestedSingleton.instance; }
        }

        private static class NestedSingleton
        {
            internal static readonly CustomContentService instance = new CustomContentService();
        }
    }
}
