/*
 * Picks the display-status style for a navigator node by running a fixed, ordered registry of
 * updators. Each entry is keyed by an optional search engine and object type. TryUpdate keeps the
 * entries that fit the node's editing object, moves Superposed updators ahead of the rest and
 * tries each one in turn. A non-Superposed success ends the run with true, while Superposed
 * successes let it go on. The registry is static, so every caller shares the same updator objects,
 * including the Cascade one bound to SingleObjectContainer.Instance.
 */
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public sealed class StatusStyleUpdatorFacade : IStatusStyleUpdator
    {
        private static readonly object locked=new object();

        private static StatusStyleUpdatorFacade instance;

        /// <summary>
        /// Filter key for one registry entry; a null field acts as a wildcard.
        /// </summary>
        private class StatusStyleUpdatorType
        { 
            private StatusStyleUpdatorType() { }

            public StatusStyleUpdatorType(SearchEngineType? searchEngineType, SEMObjectType? semObjectType)
            { 
                this.SearchEngineType=searchEngineType;
                this.SEMObjectType=semObjectType;
            }

            /// <summary>
            /// Each non-null field must equal the argument. Example: the key (FenvitorSearch,
            /// FenvitorCampaign) matches only that pair, while (null, null) matches every object.
            /// </summary>
            public bool IsAvalidType(SearchEngineType searchEngingType, SEMObjectType objType)
            {
                return
                    (!this.SearchEngineType.HasValue || searchEngingType == this.SearchEngineType.Value)
                    && (!this.SEMObjectType.HasValue || objType == this.SEMObjectType.Value);
            }

            public SearchEngineType? SearchEngineType { get; private set; }
            public SEMObjectType? SEMObjectType { get; private set; }
        }

        /// <summary>
        /// Registry order sets priority. Within each Superposed group, earlier entries are tried
        /// first, and the unconditional Normal entry sits last as the fallback.
        /// </summary>
        private static IEnumerable<KeyValuePair<StatusStyleUpdatorType, IStatusStyleUpdator>> StatusStyleUpdators = new List<KeyValuePair<StatusStyleUpdatorType, IStatusStyleUpdator>>()
        {
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new NewStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new ResetStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new CascadeStatusStyleUpdator(SingleObjectContainer.Instance,new DeletedStatusStyleUpdator())),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new LockedStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new DownloadErrorStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new UploadErrorStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new ValidationErrorStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new ValidationWarningStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new ChangedStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(SearchEngineType.FenvitorSearch,SEMObjectType.FenvitorCampaign),new FenvitorCampaignPausedStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(SearchEngineType.FenvitorSearch,SEMObjectType.FenvitorAdGroup),new FenvitorAdGroupPausedStatusStyleUpdator()),
            new KeyValuePair<StatusStyleUpdatorType,IStatusStyleUpdator>(new StatusStyleUpdatorType(null,null),new NormalStatusStyleUpdator()),
        };

        private StatusStyleUpdatorFacade()
        { 
        }

        /// <summary>
        /// Lazily creates the single facade. The lock is taken on every read, so concurrent first
        /// calls cannot create two instances.
        /// </summary>
        public static IStatusStyleUpdator Instance
        {
            get 
            {
                lock (locked)
                {
                    if (instance == null)
                    {
                        instance = new StatusStyleUpdatorFacade();
                    }

                    return instance;
                }
            }
        }

        /// <summary>
        /// Deferred LINQ query, so it is filtered again each time it is enumerated.
        /// </summary>
        static IEnumerable<IStatusStyleUpdator> GetAccurateStatusStyleUpdators(SearchEngineType searchEngineType, SEMObjectType objType)
        {
            return StatusStyleUpdators
                .Where(p => p.Key.IsAvalidType(searchEngineType,objType))
                .Select(p => p.Value);
        }

        public bool TryUpdate(StyleUpdateContext context)
        {
            var updators = GetAccurateStatusStyleUpdators(context.Target.EditingObject.SearchEngineID, context.Target.EditingObject.ObjectType);

            // OrderBy sorts false before true, so Superposed updators (key false) run before the
            // rest. The sort is stable and keeps registry order inside each group.
            updators = updators.OrderBy(p => p.Superposed == false);

            foreach (IStatusStyleUpdator updator in updators)
            {
                if (updator.TryUpdate(context))
                {
                    // A Superposed success lets the loop continue, so a terminal style can still
                    // follow it.
                    if (!updator.Superposed)
                    {
                        return true;
                    }
                }
            }

            // Reached when no non-Superposed updator succeeded, even if Superposed ones did.
            return false;
        }

        /// <summary>
        /// Reports false, so a caller that treats the facade as one updator stops after it
        /// succeeds.
        /// </summary>
        public bool Superposed
        {
            get
            {
                return false;
            }
        }
    }
}
