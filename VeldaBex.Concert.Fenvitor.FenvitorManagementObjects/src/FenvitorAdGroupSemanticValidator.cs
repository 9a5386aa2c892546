/*
 * Runs semantic checks for FenvitorAdGroup. The whole-object TryValidate counts the group's live
 * keywords and ads and reports one error for each count over its limit. The per-property overload
 * always succeeds with a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// 语义检错
    /// </summary>
    public sealed class FenvitorAdGroupSemanticValidator : SEMObjectBaseValidator
    {
        public override bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            FenvitorAdGroup semObject = semComponent as FenvitorAdGroup;
            if (semObject == null)
            {
                //The parameter should be FenvitorAdGroup instance.
                throw new ArgumentException();
            }

            List<SEMObjectValidationResult> errors = new List<SEMObjectValidationResult>(10);
            
            //若果该对象已经删除则不做验证了
            if (semObject.LocalStatus != SEMObjectStatus.MarkForDelete)
            {
                // Children marked for delete are not counted. A group with 5000 live keywords
                // passes however many deleted ones it also holds, while 5001 live keywords fails.
                int keywordsCount = semObject.Keywords.Count(item => item.LocalStatus != SEMObjectStatus.MarkForDelete);
                if (keywordsCount > 5000)
                {
                    errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                        null,
                        SEMObjectErrorType.AdGroupKeywordCountTooMany));
                }

                // Ads follow the same rule with a limit of 50: 50 live ads pass and 51 fail.
                int adsCount = semObject.Ads.Count(ad => ad.LocalStatus != SEMObjectStatus.MarkForDelete);
                if (adsCount > 50)
                {
                    errors.Add(SEMObjectValidationUtility.GenerateValidationError(semObject,
                        null,
                        SEMObjectErrorType.AdGroupAdCountTooMany));
                }
            }

            // Both errors can be reported together, and a group that is itself marked for delete
            // always passes.
            if (errors.Count > 0)
            {
                result = errors;
                return false;
            }

            result = null;
            return true;
        }

        public override bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }
    }
}
