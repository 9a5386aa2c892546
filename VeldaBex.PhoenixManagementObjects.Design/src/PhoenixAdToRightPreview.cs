/*
 * Fills the right-hand-column ad preview into an HTML template through one lazily created shared
 * instance; the base class holds the template sections and the filled values that BuildTable
 * writes.
 */
using System;
using System.Windows.Forms;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    internal class PhoenixAdToRightPreview : PhoenixAdToPreviewBase
    {
        private static PhoenixAdToRightPreview instance;

        public static PhoenixAdToRightPreview Instance
        {
            get
            {
                if (instance == null)
                {
                    // Double-checked locking on the inherited singletonLock keeps concurrent first
                    // callers from creating two instances.
                    lock (singletonLock)
                    {
                        if (instance == null)
                        {
                            instance = new PhoenixAdToRightPreview();
                        }
                    }
                }
                return PhoenixAdToRightPreview.instance;
            }
        }

        protected override string TemplateName
        {
            get
            {
                return typeof(PhoenixAdToRightPreview).Namespace + ".PhoenixObjectToPreview.PhoenixRightTemplate.htm";
            }
        }

        protected override void BuildTable(bool isOldTab, string title, string des1, string des2, string showURL, string linkURL)
        {

            // The flag picks whether the old or the current table section is filled, so both can
            // be shown side by side.
            string tableKey = isOldTab ?
                SecOldTable : SecCurTable;
            // Titles are cut to 28 bytes of the Phoenix encoding for the narrow right-hand column.
            title = PhoenixUtility.SubStringByPhoenixEncoding(title, 28);
            // Placeholders receive title, first description with each "^" turned into a line
            // break, shown URL, then link URL, in that order.
            valueSections[tableKey] = string.Format(templateSections[tableKey],
                PhoenixAdToPreviewBase.GetIncludeWildcardHTMLPath(title),
                PhoenixAdToPreviewBase.GetIncludeWildcardHTMLPath(
                des1.Replace("^", "<br />")),
                     showURL, linkURL);
        }
    }
}
