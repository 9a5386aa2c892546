/*
 * Works out which URL changes a set of keywords allows. The constructor narrows the allowed change
 * types once, and the match checks then filter single objects against a requested change.
 */
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjects;
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    internal class ChangeUrlController : IAdvancedChangeUrlExternalController
    {
        /// <summary>
        /// Starts with every change type allowed; the constructor only clears flags.
        /// </summary>
        UrlChangeType changeType = UrlChangeType.All;

        public ChangeUrlController(IEnumerable<FenvitorKeyword> keywords)
        {
            if (keywords == null)
            {
                // A null list allows no change at all.
                changeType = UrlChangeType.None;
                return;
            }
            else if (!keywords.Any(p => !p.IsTracking))
            {
                // Reached when no keyword is non-tracking, including an empty list, so only Delete
                // is cleared.
                changeType &= ~UrlChangeType.Delete;
            }
        }

        public UrlChangeType AcceptableChangeType
        {
            get
            {
                return changeType;
            }
        }


        public bool IsObjectMatched(FenvitorKeyword keyword, IUrlChangeConfig config)
        {
            if (keyword != null && config != null)
            {
                // Only an exact Delete request is refused for tracking keywords; a ChangeType
                // combining Delete with other flags still matches.
                if (keyword.IsTracking && config.ChangeType == UrlChangeType.Delete)
                {
                    return false;
                }

                return true;
            }
            // A null keyword or config never matches.
            return false;
        }

        bool IAdvancedChangeUrlExternalController.IsObjectMatched(SEMObjectBase obj, IUrlChangeConfig config)
        {
            // Objects that are not FenvitorKeyword become null and are never matched.
            var keyword = obj as FenvitorKeyword;
            return this.IsObjectMatched(keyword, config);
        }
    }
}
