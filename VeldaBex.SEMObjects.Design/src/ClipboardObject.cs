/*
 * Holds the single process-wide clipboard state: the copied selection, its ids, copy or cut type,
 * deep-copy flag and object type details. Assigning a different selection through CopiedObjects
 * clears the cached Campaign and AdGroup and raises ClipboardChanged. IsCampaignInClipboard and
 * IsAdGroupInClipboard answer per search engine. When a single-selected object matches, they cache
 * it, so later checks hit the cache until the selection is replaced.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace VeldaBex.SEMObjects.Design
{
    public class ClipboardObject
    {
        /// <summary>
        /// Returns the instance held by the nested SingletonCreator; the runtime creates it once,
        /// on first access of that nested type.
        /// </summary>
        public static ClipboardObject SingletonInstance
        {
            get
            {
                return SingletonCreator.instance;
            }
        }

        public IEnumerable<long> Ids
        {
            get;
            set;
        }

        public ClipboardType ClipboardType
        {
            get;
            set;
        }

        public bool DeepCopy
        {
            get;
            set;
        }

        public bool CampaignLevel
        {
            get;
            set;
        }

        public SEMObjectType ObjectType
        {
            get;
            set;
        }

        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }

        private SelectedObject copiedObjects;
        public SelectedObject CopiedObjects 
        { 
            get
            {
                return copiedObjects;
            }
            set
            {
                // Only a different reference triggers a change. Assigning the same SelectedObject
                // again neither clears the caches nor raises the event, so changes made to the
                // current selection in place go unnoticed.
                if (copiedObjects != value)
                {
                    copiedObjects = value;
                    Campaign = null;
                    AdGroup = null;
                    OnClipboardChanged();                    
                }
            }
        }

        /// <summary>
        /// Caches filled by IsCampaignInClipboard and IsAdGroupInClipboard; only a new
        /// CopiedObjects value resets them to null.
        /// </summary>
        public SEMObjectBase Campaign { get; private set; }
        public SEMObjectBase AdGroup { get; private set; }

        private event Action clipboardChanged;
        public event Action ClipboardChanged
        {
            // Synchronized locks on this instance, so subscribing and unsubscribing from several
            // threads does not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.clipboardChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.clipboardChanged -= value;
            }
        }

        /// <summary>
        /// Handlers run synchronously on the thread that set CopiedObjects.
        /// </summary>
        protected void OnClipboardChanged()
        {
            if (this.clipboardChanged != null)
            {
                this.clipboardChanged();
            }
        }

        /// <summary>
        /// 检查剪贴板是否存在当前搜索引擎的 Campaign
        /// </summary>
        public bool IsCampaignInClipboard(SearchEngineType searchEngineType)
        {
            bool result = false;
            // A cached Campaign for another engine falls through to the selection check, which
            // replaces the cache if the active object matches the requested engine.
            // Multi-selections never match.
            if (Campaign != null && Campaign.SearchEngineID == searchEngineType)
            {
                result = true;
            }
            else if (CopiedObjects != null &&
                    (CopiedObjects.SelectMode == SourceMode.Single &&
                     CopiedObjects.ActiveObject != null &&
                     CopiedObjects.ActiveObject.ObjectType == SEMObjectType.Campaign &&
                     CopiedObjects.ActiveObject.SearchEngineID == searchEngineType))
            {
                result = true;
                this.Campaign = CopiedObjects.ActiveObject;
            }
            return result;
        }

        /// <summary>
        /// 检查剪贴板是否存在当前搜索引擎的 AdGroup
        /// </summary>
        public bool IsAdGroupInClipboard(SearchEngineType searchEngineType)
        {
            bool result = false;
            // Same rules as IsCampaignInClipboard, applied to an active object of type AdGroup.
            if (AdGroup != null && AdGroup.SearchEngineID == searchEngineType)
            {
                result = true;
            }
            else if (CopiedObjects != null &&
                    (CopiedObjects.SelectMode == SourceMode.Single &&
                     CopiedObjects.ActiveObject != null &&
                     CopiedObjects.ActiveObject.ObjectType == SEMObjectType.AdGroup &&
                     CopiedObjects.ActiveObject.SearchEngineID == searchEngineType))
            {
                result = true;
                this.AdGroup = CopiedObjects.ActiveObject;
            }
            return result;
        }

        private class SingletonCreator
        {
            internal static readonly ClipboardObject instance = new ClipboardObject();
        }
    }
}
