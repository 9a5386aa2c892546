/*
 * Bundles the navigator node to style with the theme to style it from. The constructor throws
 * ArgumentNullException if either argument is null, and the private setters keep both values fixed
 * afterwards. Updators can therefore read them without checks.
 */
using System;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.AccountNavigatorApp.Controls;
using VeldaBex.Search.Presentation;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class StyleUpdateContext
    {
        public StyleUpdateContext(NavigatorNode target,Theme theme)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (theme == null)
            {
                throw new ArgumentNullException("theme");
            }

            this.Target = target;
            this.Theme = theme;
        }

        public NavigatorNode Target { get; private set; }
        public Theme Theme { get; private set; }
    }
}
