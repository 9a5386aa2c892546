/*
 * Renders an ad into one section of an embedded HTML template. The base class supplies the
 * sections, the template text and the helper formatters. A single shared instance is created on
 * first use, guarded by the base's singletonLock.
 */
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    internal class PhoenixAdToPPIMPreview : PhoenixAdToPreviewBase
    {
        protected override void BuildTable(bool isOldTab, string title, string des1, string des2, string showURL, string linkURL)
        {
            // isOldTab selects which section key is filled. The result overwrites whatever
            // valueSections held under that key.
            string img = isOldTab ? SecOldTable : SecCurTable;

            // The arguments fill placeholders {0} to {3} in this order: title, des1, showURL,
            // linkURL. Title and des1 first go through TrimEnter, then GetIncludeWildcardHTMLPath.
            valueSections[img] = string.Format(
                templateSections[img],
                PhoenixAdToPreviewBase.GetIncludeWildcardHTMLPath(PhoenixSyntaxUtility.TrimEnter(title)),
                PhoenixAdToPreviewBase.GetIncludeWildcardHTMLPath(PhoenixSyntaxUtility.TrimEnter(des1)),
                showURL, 
                linkURL);
        }

        protected override string TemplateName
        {
            get
            {
                return @"VeldaBex.PhoenixManagementObjects.Design.PhoenixObjectToPreview.PhoenixPPIMTemplate.htm";
            }
        }

        private static PhoenixAdToPPIMPreview instance = null;

        public static PhoenixAdToPPIMPreview Instance
        {
            get
            {
                // Double-checked locking means the lock is only taken while no instance exists
                // yet. The second check stops two racing threads from both creating one.
                if (instance == null)
                {
                    lock (singletonLock)
                    {
                        if (instance == null)
                        {
                            instance = new PhoenixAdToPPIMPreview();
                        }
                    }
                }
                return instance;
            }
        }
    }
}
