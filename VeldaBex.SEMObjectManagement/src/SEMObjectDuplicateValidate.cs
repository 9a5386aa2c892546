/*
 * Rejects an existing SEM object whose name matches, ignoring case, the name of a sibling of the
 * same kind under the same parent. Validate calls TryValidate and turns a failed result into a
 * SEMObjectValidationException, while the property-level check always passes.
 */
namespace VeldaBex.SEMObjectManagement
{
    using VeldaBex.SEMObjects;
    using System.Collections.Generic;
    using System.Linq;

    class SEMObjectDuplicateValidate : ISEMObjectValidation
    {
        public SEMObjectDuplicateValidate()
        {
        }

        public void Validate(SEMObjectComponent semComponent)
        {
            IEnumerable<SEMObjectValidationResult> results;
            if (!TryValidate(semComponent, out results))
            {
                throw new SEMObjectValidationException(results);
            }
        }

        public void Validate(SEMObjectComponent semComponent, string propertyName, object propertyValue)
        {
            IEnumerable<SEMObjectValidationResult> results;
            if (!TryValidate(semComponent, propertyName, propertyValue, out results))
            {
                throw new SEMObjectValidationException(results);
            }
        }

        public bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;

            List<SEMObjectValidationResult> results = new List<SEMObjectValidationResult>();

            SEMObjectBase obj = semComponent as SEMObjectBase;
            ISEMObjectCacheService cacheService = SEMObjectServicesContainer.GeneralServiceContainer.GetService(typeof(ISEMObjectCacheService)) as ISEMObjectCacheService;
            // New objects, and objects marked deleted locally or on the server, are not checked,
            // so they can never fail this validation.
            if (obj != null && obj.LocalStatus != SEMObjectStatus.New && obj.LocalStatus != SEMObjectStatus.Delete && obj.ServerStatus != SEMObjectServerStatus.Deleted)
            {
                SEMObjectBase parent = obj.Parent;
                string objName = obj.Name;

                IEnumerable<SEMObjectBase> children = GetChildrenByType(parent, obj.ObjectType);
                foreach (SEMObjectBase child in children)
                {
                    // A sibling counts as a duplicate only if it is not deleted, has a different
                    // ID and has an equal name under current-culture case-insensitive comparison,
                    // such as "Shoes" and "shoes". The loop stops at the first hit, so at most one
                    // error is reported.
                    if (child.LocalStatus != SEMObjectStatus.Delete && child.ServerStatus != SEMObjectServerStatus.Deleted && child.ID != obj.ID && child.Name.Equals(objName, System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        results.Add(new SEMObjectValidationError(GetErrorMessage(obj.ObjectDetailType), semComponent));
                        break;
                    }
                }
            }

            // On success, result stays null rather than an empty sequence.
            if (results.Count > 0)
            {
                result = results;
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Keywords and ads are read from the ad group's Keywords and Ads collections, so the
        /// parent must be an SEMAdGroupBase or the cast throws; every other type uses the parent's
        /// Children.
        /// </summary>
        private IEnumerable<SEMObjectBase> GetChildrenByType(SEMObjectBase parent, SEMObjectType objType)
        {
            switch (objType)
            {
                case SEMObjectType.Keyword:
                    return ((SEMAdGroupBase)parent).Keywords.Cast<SEMObjectBase>();
                case SEMObjectType.Ad:
                    return ((SEMAdGroupBase)parent).Ads.Cast<SEMObjectBase>();
                default:
                    break;
            }

            return parent.Children;
        }

        /// <summary>
        /// Property-level checks always succeed, so the property overload of Validate never throws.
        /// </summary>
        public bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }

        private string GetErrorMessage(SEMObjectDetailType objectType)
        {
            string errorMessage = string.Empty;
            // Only campaigns, ad groups and keywords have a message; any other type, ads included,
            // gets an empty string.
            switch (objectType)
            {
                case SEMObjectDetailType.PhoenixCampaign:
                    errorMessage = SR.PhoenixCampaignDuplicateValidationError;
                    break;
                 case SEMObjectDetailType.PhoenixAdGroup:
                    errorMessage = SR.PhoenixAdGroupDuplicateValidationError;
                    break;
                 case SEMObjectDetailType.PhoenixKeyword:
                    errorMessage = SR.PhoenixKeyowrdDuplicateValidationError;
                    break;            
                default:
                    break;
            }

            return errorMessage;
        }

    }
}
