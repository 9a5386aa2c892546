/*
 * Renders an ad preview from an HTML template that is named by its resource path and reached
 * through one lazily created shared instance. BuildTable fills either the old or the current table
 * section by formatting that section of the template with the ad's title, descriptions and URLs.
 */
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    internal class PhoenixAdToPPPreview : PhoenixAdToPreviewBase
    {
        private static PhoenixAdToPPPreview instance = null;

        public static PhoenixAdToPPPreview Instance
        {
            get
            {
                // Double-checked locking on the lock object shared with SEMObjectToPreviewBase.
                // The second null test inside the lock stops two threads that both saw null from
                // each creating an instance.
                if (PhoenixAdToPPPreview.instance == null)
                {
                    lock (SEMObjectToPreviewBase.singletonLock)
                    {
                        if (PhoenixAdToPPPreview.instance == null)
                        {
                            PhoenixAdToPPPreview.instance = new PhoenixAdToPPPreview();
                        }
                    }
                }
                return PhoenixAdToPPPreview.instance;
            }
        }

        protected override string TemplateName
        {
            get
            {
                return "VeldaBex.PhoenixManagementObjects.Design.PhoenixObjectToPreview.PhoenixPPTemplate.htm";
            }
        }

        protected override void BuildTable(bool isOldTab, string title, string des1, string des2, string showURL, string linkURL)
        {
            string key = isOldTab ? PhoenixAdToPreviewBase.SecOldTable : PhoenixAdToPreviewBase.SecCurTable;
            // The placeholders are {0} title, {1} des1 and des2 joined with no separator, {2}
            // showURL and {3} linkURL. Only the text passes through TrimEnter and
            // GetIncludeWildcardHTMLPath; the URLs go in as given. If the template section refers
            // to an index above 3, string.Format throws FormatException.
            this.valueSections[key] = string.Format(this.templateSections[key], new object[]
			{
				PhoenixAdToPreviewBase.GetIncludeWildcardHTMLPath(PhoenixSyntaxUtility.TrimEnter(title)),
				PhoenixAdToPreviewBase.GetIncludeWildcardHTMLPath(PhoenixSyntaxUtility.TrimEnter(des1)) + PhoenixAdToPreviewBase.GetIncludeWildcardHTMLPath(PhoenixSyntaxUtility.TrimEnter(des2)),
				showURL,
				linkURL
			});
        }
    }
}
