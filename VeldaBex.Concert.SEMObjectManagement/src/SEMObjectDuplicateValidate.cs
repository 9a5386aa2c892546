/*
 * Checks that an SEM object has no duplicate among its siblings. TryValidate gets the other
 * objects of the same detail type under the same parent from DuplicateObjectsCache and records a
 * Name error on the first one that IsDuplicateWithObject matches; Validate calls it and throws on
 * failure. The cache fetches through the static DuplicateObjectsGetter delegate, which must be
 * assigned before the first lookup, and stores each list in a static dictionary under a lock until
 * ResetDuplicateCache clears it. EnableCache and DisableCache set the flags on both classes.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Concert.SEMObjects;


namespace VeldaBex.Concert.SEMObjectManagement
{
    public class SEMObjectDuplicateValidate : ISEMObjectValidation
    {
        private static bool enableCache = true;

        /// <summary>
        /// Turning off the flag does not clear stored entries; later lookups fetch again and
        /// overwrite them.
        /// </summary>
        public static void DisableCache()
        {
            enableCache = false;
            DuplicateObjectsCache.enableCache = false;
        }
        
        public static void EnableCache()
        {
            enableCache = true;
            DuplicateObjectsCache.enableCache = true;
        }
        
        public void Validate(SEMObjectComponent semComponent)
        {
            IEnumerable<SEMObjectValidationResult> results;
            // The results that made TryValidate fail are passed on to the exception.
            if (!TryValidate(semComponent, out results))
            {
                throw new SEMObjectValidationException(results, null);
            }
        }

        public void Validate(SEMObjectComponent semComponent, string propertyName, object propertyValue)
        {
            IEnumerable<SEMObjectValidationResult> results;
            if (!TryValidate(semComponent, propertyName, propertyValue, out results))
            {
                throw new SEMObjectValidationException(results, null);
            }
        }

        public bool TryValidate(SEMObjectComponent semComponent, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            List<SEMObjectValidationResult> results = new List<SEMObjectValidationResult>();
            // Components that are not SEMObjectBase, and objects marked ToOnlyLocalRemove or
            // ToRemove, pass without any check.
            SEMObjectBase semObject = semComponent as SEMObjectBase;
            if (semObject != null && semObject.LocalStatus != SEMObjectStatus.ToOnlyLocalRemove && semObject.LocalStatus != SEMObjectStatus.ToRemove)
            {
                SEMObjectBase parentObject = GetParentForDup(semObject);
                // The account id goes only to the getter; the cache key is just the detail type
                // and the parent, so lookups with the same key share one entry whatever the
                // account.
                IEnumerable<SEMObjectBase> databaseObjectWithAccount = DuplicateObjectsCache.GetDuplicateObjects(semObject.AccountId, new DuplicateObjectsCache.DuplicateKey(semObject.ObjectDetailType, parentObject));
                foreach (SEMObjectBase databaseObject in databaseObjectWithAccount)
                {
                    // The object itself is skipped by ID, and siblings that were marked ToRemove
                    // after they were cached are ignored too.
                    if (databaseObject.ID != semObject.ID &&
                        databaseObject.LocalStatus != SEMObjectStatus.ToRemove &&
                        semObject.IsDuplicateWithObject(databaseObject))
                    {
                        results.Add(
                            SEMObjectValidationUtility.GenerateValidationError(semComponent as SEMObjectBase, "Name", GetDuplicateErrorType(semComponent as SEMObjectBase))
                            );
                        // Stops at the first match, so at most one error is reported per object.
                        break;
                    }
                }
            }
            // On success the out result stays null and not an empty list.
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

        private SEMObjectBase GetParentForDup(SEMObjectBase semObj)
        {
            return semObj.Parent;
        }

        /// <summary>
        /// Checking a single property always passes, so the three-argument Validate never throws.
        /// </summary>
        public bool TryValidate(SEMObjectComponent semComponent, string propertyName, object propertyValue, out IEnumerable<SEMObjectValidationResult> result)
        {
            result = null;
            return true;
        }

        /// <summary>
        /// Object types with no case here are reported as General.
        /// </summary>
        public static SEMObjectErrorType GetDuplicateErrorType(SEMObjectBase semObject)
        {
            switch (semObject.ObjectType)
            {
                case SEMObjectType.SEMCampaign:
                    return SEMObjectErrorType.SEMCampaignDuplicate;
                case SEMObjectType.SEMAdGroup:
                    return SEMObjectErrorType.SEMAdGroupDuplicate;
                case SEMObjectType.SEMKeyword:
                    return SEMObjectErrorType.SEMKeywordDuplicate;
                case SEMObjectType.SEMWebsite:
                    return SEMObjectErrorType.SEMWebsiteDuplicate;
                case SEMObjectType.SEMTextAd:
                    return SEMObjectErrorType.SEMTextAdDuplicate;
                case SEMObjectType.SEMNegativeKeyword:
                    return SEMObjectErrorType.SEMNegativeKeywordDuplicate;
                case SEMObjectType.SEMImageAd:
                    return SEMObjectErrorType.SEMImageAdDuplicate;

                default:
                    return SEMObjectErrorType.General;
            }
        }

        /// <summary>
        /// Returns the name of a resource key and not message text; detail types with no case here
        /// leave msg as it was set above.
        /// </summary>
        public static string GetErrorMessage(SEMObjectDetailType objectType)
        {
            string msg = string.Empty;
            switch (objectType)
            {
                case SEMObjectDetailType.Campaign:
                    msg = "SR.CampaignDuplicateValidationError";
                    break;
                case SEMObjectDetailType.NegativeKeyword:
                    msg = "SR.CampaignNegativeKeywordDuplicateValidationError";
                    break;
                case SEMObjectDetailType.AdGroup:
                    msg = "SR.AdGroupDuplicateValidationError";
                    break;
                case SEMObjectDetailType.Keyword:
                    msg = "SR.KeywordDuplicateValidationError";
                    break;
                case SEMObjectDetailType.Ad:
                    msg = "SR.TextAdDuplicateValidationError";
                    break;
                case SEMObjectDetailType.SiteTarget:
                    msg = "SR.WebsiteDuplicateValidationError";
                    break;
            }
            return msg;
        }
    }

    public sealed class DuplicateObjectsCache
    {
        public static bool enableCache = true;
        private static object syncObj = new object();
        /// <summary>
        /// Lists are found by DuplicateKey's own Equals and GetHashCode, so two keys with the same
        /// child type and an equal parent find the same entry.
        /// </summary>
        private static Dictionary<DuplicateKey, IList<SEMObjectBase>> duplicateObjectsCache = new Dictionary<DuplicateKey, IList<SEMObjectBase>>();
        public static Func<long, SEMObjectBase, SEMObjectDetailType, SEMObjectResultChunk<SEMObjectBase>> DuplicateObjectsGetter
        { get; set; }

        public static IEnumerable<SEMObjectBase> GetDuplicateObjects(long accountId, DuplicateKey key)
        {
            
            IList<SEMObjectBase> duplicateObjects = null;
            // The getter runs while the lock is held, so other callers wait until the fetch has
            // finished.
            lock (syncObj)
            {
                DuplicateKey code = key;
                if (!enableCache || !duplicateObjectsCache.TryGetValue(code, out duplicateObjects))
                {
                    duplicateObjects = new List<SEMObjectBase>();
                    // The chunk is disposed once its objects are copied; a null chunk gives an
                    // empty list, which is cached like any other.
                    using (SEMObjectResultChunk<SEMObjectBase> dataObjectsWithAccount = DuplicateObjectsGetter(accountId, key.ParentObject, key.ChildType))
                    {
                        if (dataObjectsWithAccount != null)
                        {
                            foreach (SEMObjectBase databaseObject in dataObjectsWithAccount.Result)
                            {
                                // Objects marked ToRemove or deleted on the server are left out
                                // before the list is stored.
                                if (databaseObject.LocalStatus != SEMObjectStatus.ToRemove && !databaseObject.IsServerDeleted)
                                {
                                    duplicateObjects.Add(databaseObject);
                                }
                            }
                        }
                    }
                    duplicateObjectsCache[code] = duplicateObjects;
                }
                else 
                {
                    duplicateObjects = duplicateObjectsCache[code];
                }
            }
            // Callers get the same list object that sits in the dictionary.
            return duplicateObjects;
        }

        public static void ResetDuplicateCache()
        {
            lock (syncObj)
            {
                duplicateObjectsCache.Clear();
            }
        }

        /// <summary>
        /// Equals accepts a null ParentObject, but GetHashCode calls ParentObject.GetHashCode, so a
        /// key needs a non-null parent before it is used in the dictionary.
        /// </summary>
        public class DuplicateKey
        {
            public DuplicateKey(SEMObjectDetailType childType, SEMObjectBase parentObject) 
            {
                ChildType = childType;
                ParentObject = parentObject;
            }

            /// <summary>
            /// Changing either property after the key is stored changes its hash, and the entry can
            /// no longer be found.
            /// </summary>
            public SEMObjectDetailType ChildType { get; set; }
            public SEMObjectBase ParentObject { get; set; }

            public override int GetHashCode()
            {
                // A ChildType with value 3 and a parent hash of 100 give 103.
                return (int)ChildType + ParentObject.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                DuplicateKey other = obj as DuplicateKey;
                return other != null && ChildType == other.ChildType && object.Equals(ParentObject, other.ParentObject);
            }
        }
    }
}
