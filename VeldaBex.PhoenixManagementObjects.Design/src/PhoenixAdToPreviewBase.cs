/*
 * Builds an HTML preview of an ad's title, two descriptions, show URL and link URL by filling four
 * named sections: header, current table, old table and default view. EnsureTemplateSection splits
 * the template into those four parts, and EnsureValueSections seeds the value dictionary with the
 * template header and empty bodies. The abstract BuildTable fills the table sections, BuildDefView
 * formats the default-view section, and ValueSectionToString produces the result. Each field
 * passes through HTMLTranslation.TranslationNamedEntity before it reaches BuildTable. Both
 * dictionaries are created lazily under a lock on the instance and kept for later calls.
 */
using System;
using System.Collections.Generic;

using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;

namespace VeldaBex.PhoenixManagementObjects.Design
{
    public abstract class PhoenixAdToPreviewBase : SEMObjectToPreviewBase
    {
        #region Constant

        /// <summary>
        /// Initial capacity for both dictionaries, one slot per section key.
        /// </summary>
        protected const int SecCount = 4;

        protected const string SecHeader = "SecHeader";

        protected const string SecCurTable = "SecCurTable";

        protected const string SecOldTable = "SecOldTable";

        protected const string SecDefView = "SecDefView";

        /// <summary>
        /// Opening tag wrapped around wildcard matches, closed by "&lt;/font&gt;".
        /// </summary>
        private const string FontKeyword = "<font color='Red'>";

        #endregion

        /// <summary>
        /// A null ad yields an empty current table and a default view with no old version.
        /// Otherwise the old table is built, and the default view offers it, only when
        /// PhoenixObjectUtils.IncludeOldProperty accepts the ad.
        /// </summary>
        public string GetPhoenixObjectHTML(PhoenixAd semObj)
        {
            // BuildTable and BuildDefView index valueSections, so it must exist first.
            EnsureValueSections();

            if (semObj == null)
            {
                BuildTable(false, String.Empty, String.Empty,
                           String.Empty, String.Empty, String.Empty);
                BuildDefView(false, false);
            }
            else
            {
                BuildTable(false, HTMLTranslation.TranslationNamedEntity(semObj.Title),
                           HTMLTranslation.TranslationNamedEntity(semObj.Description1),
                           HTMLTranslation.TranslationNamedEntity(semObj.Description2),
                           HTMLTranslation.TranslationNamedEntity(semObj.ShowUrl),
                           HTMLTranslation.TranslationNamedEntity(semObj.LinkUrl));
                if (PhoenixObjectUtils.IncludeOldProperty(semObj))
                {
                    BuildTable(true, HTMLTranslation.TranslationNamedEntity(semObj.OldTitle),
                           HTMLTranslation.TranslationNamedEntity(semObj.OldDescription1),
                           HTMLTranslation.TranslationNamedEntity(semObj.OldDescription2),
                           HTMLTranslation.TranslationNamedEntity(semObj.OldShowUrl),
                           HTMLTranslation.TranslationNamedEntity(semObj.OldLinkUrl));
                    BuildDefView(true, false);
                }
                else
                {
                    BuildDefView(false, false);
                }
            }

            return ValueSectionToString();
        }

        /// <summary>
        /// isOldTab picks which table the subclass fills; the strings arrive already
        /// entity-encoded.
        /// </summary>
        protected abstract void BuildTable(bool isOldTab, string title, string des1, string des2, string showURL, string linkURL);

        public string GetPhoenixObjectHTML(string title, string des1, string des2, string showURL, string linkURL)
        {
            // This overload builds only the current table, clears the old table and sets the
            // default view without the old version.
            EnsureValueSections();
            // valueSections outlives a call, so any old table written earlier would otherwise
            // still be rendered.
            valueSections[SecOldTable] = String.Empty;

            BuildTable(false,
                       HTMLTranslation.TranslationNamedEntity(title),
                       HTMLTranslation.TranslationNamedEntity(des1),
                       HTMLTranslation.TranslationNamedEntity(des2),
                       HTMLTranslation.TranslationNamedEntity(showURL),
                       HTMLTranslation.TranslationNamedEntity(linkURL));
            BuildDefView(false, false);

            return ValueSectionToString();
        }

        protected void EnsureValueSections()
        {
            if (valueSections == null)
            {
                // The second null test inside the lock keeps two racing threads from both building
                // the dictionary.
                lock (this)
                {
                    if (valueSections == null)
                    {
                        valueSections = new Dictionary<string, string>(SecCount);
                        // The header is copied from the template as is, and nothing in this class
                        // rewrites it.
                        valueSections.Add(SecHeader, TemplateSections[SecHeader]);
                        valueSections.Add(SecCurTable, String.Empty);
                        valueSections.Add(SecOldTable, String.Empty);
                        valueSections.Add(SecDefView, String.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Placeholder {0} receives "Old" when defaultShowOld is set, and {1} receives "true" or
        /// "false" for includeOld. Every call in this class passes false for defaultShowOld, so {0}
        /// is always empty here.
        /// </summary>
        private void BuildDefView(bool includeOld, bool defaultShowOld)
        {
            valueSections[SecDefView]
                = String.Format(templateSections[SecDefView],
                                defaultShowOld ? "Old" : String.Empty,
                                includeOld ? "true" : "false"
                    );
        }

        protected override int PropertyValueCount
        {
            // One value each for title, description 1, description 2, show URL and link URL.
            get { return 5; }
        }

        public override string GetSEMObjectPreviousHTML(SEMObjectBase semObj)
        {
            // The as-cast turns any object that is not a PhoenixAd into null, which gives the
            // empty preview.
            return GetPhoenixObjectHTML(semObj as PhoenixAd);
        }

        public override string GetSEMObjectPreviousHTML(params string[] propertyValues)
        {
            EnsurePropertyValues(propertyValues);

            int index = 0;

            // Arguments are evaluated left to right, so items 0 to 4 map in order to title, des1,
            // des2, showURL and linkURL.
            return GetPhoenixObjectHTML(allowabledPropertyValues[index++],
                                            allowabledPropertyValues[index++],
                                            allowabledPropertyValues[index++],
                                            allowabledPropertyValues[index++],
                                            allowabledPropertyValues[index++]);
        }

        protected override void EnsureTemplateSection()
        {
            if (templateSections == null)
            {
                lock (this)
                {
                    if (templateSections == null)
                    {
                        templateSections = new Dictionary<string, string>(SecCount);

                        // Needs at least four parts, in the order header, current table, old
                        // table, default view.
                        string[] secs = GetSplitedTemplateSections();
                        int index = 0;
                        templateSections.Add(SecHeader, secs[index++]);
                        templateSections.Add(SecCurTable, secs[index++]);
                        templateSections.Add(SecOldTable, secs[index++]);
                        templateSections.Add(SecDefView, secs[index++]);
                    }
                }
            }
        }

        protected static string GetIncludeWildcardHTMLPath(string value)
        {
            return PhoenixSyntaxUtility.ReplaceWildcard(value, FontKeyword, "</font>", true);
        }

        /// <summary>
        /// Returns at most two pieces, and an empty array for null or empty input. For example,
        /// "ab|cdefgh|z" with mark "|" and max 4 gives ["ab", "cdef"]. "abcdef|xy" with max 4 takes
        /// the first branch and gives ["abcd", "f"].
        /// </summary>
        protected static string[] PhrasingString(string value, string sectionMark, int maxSectionLength)
        {
            if (String.IsNullOrEmpty(value))
            {
                return new string[] { };
            }

            // With a limit of 3, everything after the second mark stays in a third element that is
            // never returned.
            string[] sections = value.Split(new string[] {sectionMark}, 3, StringSplitOptions.None);
            string section = sections[0];
            if (section.Length > maxSectionLength)
            {
                // Only the first piece is looked at here; the second piece starts at index
                // maxSectionLength + 1.
                return new string[]
                           {
                               section.Substring(0, maxSectionLength), 
                               section.Substring(maxSectionLength + 1)
                           };
            }
            else
            {
                if(sections.Length == 1)
                {
                    return sections;    
                }

                section = sections[1];
                // The second piece is cut to maxSectionLength characters; the first is already
                // within the limit.
                section = section.Length > maxSectionLength ? section.Substring(0, maxSectionLength) : section;
                return new string[] { sections[0], section };
            }
        }
    }
}
