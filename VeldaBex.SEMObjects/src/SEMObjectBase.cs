/*
 * Abstract base for search-engine marketing objects that form a parent/child tree and forward
 * edits to services found through their site. Once the object is sited, OnSiteChanged picks up an
 * ISEMObjectManagement service. Property updates, child creates and deletes, validation errors,
 * parent lookups and error counts are forwarded to it, while the change service from the base
 * class gets the matching changing/changed notifications. The children collection is created on
 * first access and observed through four event handlers, so adding to or removing from it becomes
 * create or delete calls. The parent is resolved lazily from ParentID, and the hash code is built
 * from the detail type and the ID.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Globalization;
using System.Xml.Serialization;


namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// Base class for all SEM objects
    /// </summary>
    [Serializable]
    public abstract class SEMObjectBase : SEMObjectComponent, IComparable<SEMObjectBase>
    {
        /// <summary>
        /// Separator placed between ancestor names in FullName.
        /// </summary>
        private const string Connector = "->";

        #region Protected Methods
        /// <summary>
        /// Forwards a property update to the management service; without a site that supplied one,
        /// the update is dropped.
        /// </summary>
        protected override void UpdateObject(string propertyName, object propertyValue)
        {
            if (ManagementService != null)
            {
                ManagementService.UpdateObject(this, propertyName, propertyValue);
            }
        }

        /// <summary>
        /// The base call refreshes the change and syntax-validation services first. This line then
        /// re-reads the management service. If the site was set to null, GetService returns null,
        /// so management calls stop while the base services keep their old values.
        /// </summary>
        protected override void OnSiteChanged()
        {
            base.OnSiteChanged();
            managementService = GetService<ISEMObjectManagement>();
        }

        /// <summary>
        /// Every tracked property setter in this class goes through the nested
        /// SEMObjectPropertyChanger rather than the base PropertyChanger.
        /// </summary>
        protected override IDisposable GetPropertyChanger(string propertyName,
            object property, object newValue)
        {
            return new SEMObjectPropertyChanger(this, propertyName, property, newValue);
        }
        #endregion

        #region  Name property

        /// <summary>
        /// This is the name property of a SEM Object. In most cases this is an internal Property name of a SEMobject
        /// However, in special cases, such as SEMKeyword object, it is not the keyword text property name, because
        /// keywords of different match types may have the same keyword text.
        /// </summary>
        /// Clearly that the derived classes are free to decide which property of theirs to be the Name Property.
        /// The name property can be read and written through the base SEMObject's directly.
        [XmlIgnore(), Browsable(false)]
        public abstract string Name
        {
            get; set;
        }
        #endregion

        #region Object type information
        public abstract SEMObjectType ObjectType
        {
            get;
        }

        public abstract SearchEngineType SearchEngineID
        {
            get;
        }

        public abstract SEMObjectDetailType ObjectDetailType
        {
            get;
        }

        public abstract SEMObjectDetailType ChildObjectDetailType
        {
            get;
        }

        public abstract SEMObjectDetailType ParentObjectDetailType
        {
            get;
        }

        /// <summary>
        /// Derived types decide what counts as a duplicate; the base class never calls this itself.
        /// </summary>
        public abstract bool IsDuplicateWithObject(SEMObjectBase semObject);
        #endregion

        #region Override The Equals, GetHashCode, ToString methods
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Two objects with the same ID and detail type hash alike, whatever their names.
        /// </summary>
        public override int GetHashCode()
        {
            return GetSEMObjectHashCode(ID, ObjectDetailType);
        }

        /// <summary>
        /// Joins the detail type's integer value and the ID with an underscore using invariant
        /// formatting, then hashes that string. For example, a detail type with value 3 and ID 42
        /// give "3_42". The result does not depend on the current culture, but it does depend on
        /// the string hash of the runtime.
        /// </summary>
        public static int GetSEMObjectHashCode(Int64 id, SEMObjectDetailType type)
        {
            return (((int)type).ToString(CultureInfo.InvariantCulture) + "_" + id.ToString(CultureInfo.InvariantCulture)).GetHashCode();
        }
        #endregion

        /// <summary>
        /// Uses -1 as the ID, the same value the field starts with, for objects not yet known on
        /// the server.
        /// </summary>
        public SEMObjectBase()
            : this(-1)
        {
        }

        // Fields holding requisite data.
        private Int64 id = -1;
        /// <summary>
        /// -1 means no parent. EnsureParent looks up no parent while it holds this value.
        /// </summary>
        protected Int64 parentID = -1;
        /// <summary>
        /// New objects start as New, so HasChangeState reports true for them until the status is
        /// changed.
        /// </summary>
        private SEMObjectStatus status = SEMObjectStatus.New;
        private SEMObjectState state;
        /// <summary>
        /// Set to the construction time. It is not updated automatically when a property changes.
        /// </summary>
        private System.DateTime lastUpdateTime = DateTime.Now;
        private SEMObjectServerStatus serverStatus;
        private bool isServerDeleted = false;

        private object nativeObject;

        private ISEMObjectManagement managementService;

        public SEMObjectBase(Int64 id)
        {
            this.id = id;
        }

        /// <summary>
        /// Returns null rather than an empty array for null or empty input. Otherwise it makes one
        /// new T per native object and sets only its NativeObject, leaving ID, parent and name at
        /// their defaults.
        /// </summary>
        public static T[] GetSEMObjectArrayFromNativeOBject<T>(Object[] nativeObjects)
                where T : SEMObjectBase, new()
        {
            if (nativeObjects == null || nativeObjects.Length <= 0)
            {
                return null;
            }
            T[] semObjects = new T[nativeObjects.Length];
            for (int i = 0; i < nativeObjects.Length; i++)
            {
                semObjects[i] = new T();
                semObjects[i].NativeObject = nativeObjects[i];
            }
            return semObjects;
        }

        /// <summary>
        /// Dispose(false) raises no Disposed event in the base class, so this finalizer has no
        /// visible effect unless a derived class overrides Dispose.
        /// </summary>
        ~SEMObjectBase()
        {
            Dispose(false);
        }

        #region Properties

        /// <summary>
        /// Get/Set the SEMObject ID. The SEMObject ID is unique identification
        /// of all SEM object. SEMObject Type and the ID value uniquely identify
        /// a SEM object on the sever (AdWords account at Google, Campaign Manager
        /// account at MSAdCenter).
        /// 
        /// The system use the SEMObjectType combined with ID value to identify a unique
        /// SEMObject.
        /// </summary>
        /// Although (in most cases) it does not matter if the user can modify SEM object ID,
        /// we still provide read-only access to ID property. Basically SEM object should
        /// take care of the ID assignment by itself. For example, AdWords and create object
        /// call will return the SEM object ID from AdWords API. Then the middle tier should
        /// use this ID.
        [Browsable(false)]
        public virtual Int64 ID
        {
            get { return id; }
            set { id = value; }
        }

        [Browsable(false)]
        public virtual Int64 ParentID
        {
            get { return this.parentID; }
            // If an owner is already linked and its ID differs from the new value, the link is
            // dropped so that the next Parent read resolves the new parent through EnsureParent.
            // The Parent read here does no lookup, because Owner is already non-null.
            set
            {
                this.parentID = value;
                if(this.Owner!=null && this.Parent.ID!=parentID)
                    this.Owner = null;
            }
        }

        [XmlIgnore(), Browsable(false)]
        public virtual SEMObjectBase Parent
        {
            // Returns Owner when it is linked. Otherwise it may ask the management service for the
            // parent, which happens only when ParentID is not -1.
            get
            {
                EnsureParent();
                return (SEMObjectBase)this.Owner;
            }
            // ParentID is set before Owner because the ParentID setter may clear Owner when the
            // old parent's ID differs. Assigning Owner afterwards restores the link to the new
            // parent. Setting null unlinks the owner but keeps ParentID, so a later read can look
            // the parent up again.
            set
            {
                if (value != null && value.ID != this.ParentID)
                    this.ParentID = value.ID;

                this.Owner = value;
            }
        }

        /// <summary>
        /// Returns the concatenation of SearchEngineID and the SEMObject's Name property.
        /// The SEMObject name may not be unique identification across the Search Engines.
        /// e.g. two SEM Objects in two diffrent search engines, can be having the
        /// same name and same object type.  
        /// 
        /// Identity name is the combination of seach engine ID and the object name which
        /// should be unique identification.
        /// </summary>
        [Browsable(false), XmlIgnore()]
        public string IdentityName
        {
            // Example: an object named "Shoes" whose SearchEngineID enum value prints as X gives
            // "X:Shoes". The enum is formatted by its ToString, not by a number.
            get
            {
                return SearchEngineID + ":" + this.Name;
            }
        }

        [Browsable(false)]
        public Int64 AccountId
        {
            get;set;
        }

        public virtual string SEMObjectTypeName
        {
            get
            {
                return SEMObjectUtils.GetObjectTypeText(ObjectType);
            }
        }

        /// <summary>
        /// Built recursively: each ancestor whose ObjectType is above UserContainer in the enum
        /// order adds its FullName in front. For example, name "K" under a parent whose FullName is
        /// "C" gives "C-&gt;K". The walk stops at the first ancestor at or below UserContainer.
        /// Reading Parent may trigger a lazy parent lookup at each level.
        /// </summary>
        public virtual string FullName
        {
            get
            {
                string fullname = Name;
                if (Parent != null && Parent.ObjectType > SEMObjectType.UserContainer)
                {
                    fullname = Parent.FullName + Connector + fullname;
                }
                return fullname;
            }
        }

        /// <summary>
        /// Return true if this object has children and children
        /// collection has been created. Setting/getting the children property
        /// will create children collection. use this read only property to
        /// find whether the children collection exists 
        /// without automically creating the children collection
        /// </summary>
        public virtual bool IsChildrenPopulated
        {
            // Objects whose Children was read while IsLeafObject was true also count as populated,
            // because they hold an empty collection.
            get
            {
                return !(children == null);
            }
        }

        public virtual bool IsLeafObject
        {
            get { return false; }
        }

        private Int64? trackingId;
        public virtual Int64? TrackingId
        {
            get { return trackingId; }
            set { trackingId = value; }
        }
        /// <summary>
        /// True once any tracking ID, including zero, has been assigned.
        /// </summary>
        public  bool IsTracking { get { return trackingId.HasValue; } }

        #region Children




        /// <summary>
        /// A plain flag that nothing in this class sets or reads.
        /// </summary>
        public virtual bool HasChangedChild { get; set; }

        private SEMObjectCollection<SEMObjectBase> children;

        #region Link List for Parent/Chidren
        [XmlArrayItem(typeof(SEMObjectBase), ElementName = "Child"), Browsable(false)]
        public virtual SEMObjectCollection<SEMObjectBase> Children
        {
            get
            {
                // Demand create children collection.
                EnsureChildren();
                return children;
            }
            // Setting the collection runs OnNewChildrenCollection, which subscribes this object's
            // handlers to the new collection, so adds and removes on it turn into create and
            // delete calls. The old collection is unparented. Assigning null leaves no collection,
            // and the next read of Children creates a fresh one.
            set
            {
                // Unregister from the old collection.
                if (children != null)
                {
                    children.CollectionChanging -= 
                        delegate(object sender, CollectionChangeEventArgs e) { OnSEMObjectCollectionChanging<SEMObjectBase>(children, e); };
                    children.CollectionChanged -= 
                        delegate(object sender, CollectionChangeEventArgs e) { OnSEMObjectCollectionChanged<SEMObjectBase>(children, e); };
                    children.CollectionBatchChanging -=
                        delegate(object sender, CollectionBatchChangeEventArgs e) { OnSEMObjectCollectionBatchChanging<SEMObjectBase>(children, e); };
                    children.CollectionBatchChanged -=
                        delegate(object sender, CollectionBatchChangeEventArgs e) { OnSEMObjectCollectionBatchChanged<SEMObjectBase>(children, e); };
                    children.Parent = null; // unparents the collection
                }
                children = value;
                OnNewChildrenCollection();
            }
        }
        #endregion

        /// <summary>
        /// Does nothing when no owner is linked or the parent's children collection was never
        /// created. Removal goes through the parent's collection, so any change events it raises
        /// reach the parent's handlers.
        /// </summary>
        public virtual void RemoveFromParent()
        {
            if (Owner != null && Parent.IsChildrenPopulated)
            {
                Parent.Children.Remove(this);
            }
        }

        public virtual bool HasChild(SEMObjectBase child)
        {
            // Checks IsChildrenPopulated first so that the test does not create a children
            // collection.
            return IsChildrenPopulated && Children.Contains(child);
        }

        /// <summary>
        /// Silently ignores the input when the children collection has not been created yet. The
        /// parameter shadows the children field inside this method.
        /// </summary>
        public virtual void AddChildren(IEnumerable<SEMObjectBase> children)
        {
            if (IsChildrenPopulated)
            {
                Children.AddRange(children);
            }
        }

        /// <summary>
        /// Returns null when there is no linked owner, when the parent's collection does not exist,
        /// or when it does not contain this object.
        /// </summary>
        public virtual IEnumerable<SEMObjectBase> GetOwningCollection()
        {
            if (Owner != null && Parent.IsChildrenPopulated && Parent.Children.Contains(this))
                return Parent.Children;

            return null;
        }



        
        #endregion

        #endregion

        #region Object State Handling(Dirty flag and exception state)
        public virtual System.DateTime LastUpdateTime
        {
            get
            {
                return lastUpdateTime;
            }
            set
            {
                lastUpdateTime = value;
            }
        }

        public virtual SEMObjectStatus LocalStatus
        {
            get
            {
                return status;
            }
            set
            {
                // Setting the same status again is skipped, so the change service sees no
                // notification. ServerStatus and LocalState below notify even when the value does
                // not change.
                if (status != value)
                {
                    // The changer starts a batch and sends the changing notification when it is
                    // constructed. Disposing it at the end of the using block finishes the batch
                    // and sends the changed notification, unless the assignment threw.
                    using (GetPropertyChanger("LocalStatus", status, value))
                    {
                        status = value;
                    }
                }
            }
        }

        public virtual SEMObjectServerStatus ServerStatus
        {
            get
            {
                return serverStatus;
            }
            set
            {
                // Unlike LocalStatus, there is no equality check here, so every assignment goes
                // through the changer.
                using (GetPropertyChanger("ServerStatus", serverStatus, value))
                {
                    serverStatus = value;
                }
            }
        }
        
        public virtual SEMObjectState LocalState
        {
            get
            {
                return state;
            }
            set
            {
                using (GetPropertyChanger("LocalState", state, value))
                {
                    state = value;
                }
            }
        }


        #endregion

        #region Native Object
        [Browsable(false)]
        public virtual Object NativeObject
        {
            get
            {
                return nativeObject;
            }
            set
            {
                nativeObject = value;
            }
        }
        #endregion

        #region Validation Error
        private IEnumerable<SEMObjectValidationResult> validationErrors;

        /// <summary>
        /// Gets the validation errors associated with this SEM object.
        /// </summary>
        [XmlIgnore()]
        public virtual IEnumerable<SEMObjectValidationResult> ValidationErrors
        {
            // The first read asks the management service and caches the result. If no service is
            // available, null is returned and the next read asks again.
            get
            {
                EnsureValidationErrors();
                return validationErrors;

            }
            set
            {
                UpdateValidationErrors(value);
            }
        }

        /// <summary>
        /// The errors are persisted to the management service only when a change service is absent
        /// or not disabled, but they are always stored locally. Setting null makes the next read of
        /// ValidationErrors reload them from the service.
        /// </summary>
        protected virtual void UpdateValidationErrors(IEnumerable<SEMObjectValidationResult> errors)
        {

            if (ManagementService != null)
            {
                if (this.ChangeService == null || !this.ChangeService.ChangeDisabled)
                {
                    ManagementService.SetObjectValidationErrors(this, errors);
                }
            }
            validationErrors = errors;
        }

        #endregion Validation Error

        #region Query methods for parent, children
        /// <summary>
        /// Walks up from the immediate parent and returns the nearest ancestor whose runtime type
        /// is T or derives from it, or null if none is found. Each step may trigger a lazy parent
        /// lookup.
        /// </summary>
        public T GetParent<T>() where T : SEMObjectBase
        {
            Type searchType = typeof(T);
            for (SEMObjectBase parentToCheck = this.Parent;
                parentToCheck != null;
                parentToCheck = parentToCheck.Parent)
            {
                Type currentObjectType = parentToCheck.GetType();
                if (currentObjectType == searchType || searchType.IsAssignableFrom(currentObjectType))
                {
                    return (T)parentToCheck;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Returns the nearest ancestor whose ObjectType equals the argument; this object itself is
        /// never checked.
        /// </summary>
        public SEMObjectBase GetParent(SEMObjectType parentType)
        {
            for (SEMObjectBase parentToCheck = this.Parent;
                parentToCheck != null;
                parentToCheck = parentToCheck.Parent)
            {
                if (parentType == parentToCheck.ObjectType)
                {
                    return parentToCheck;
                }
            }
            return null;
        }

        /// <summary>
        /// Notify the underlying DM engine to reload all children
        /// </summary>
        public virtual void ReloadAllChildren()
        {
            // Reading Children creates the collection first if it does not exist, so Reload always
            // has a target.
            Children.Reload();
        }

        #endregion
        #region Object Management
        protected virtual ISEMObjectManagement ManagementService
        {
            get
            {
                return managementService;
            }
        }
        #endregion

        #region Error query
        public virtual bool IsServerDeleted { get { return isServerDeleted; } }

        /// <summary>
        /// True when any of four error flags is set in LocalState. Validation warnings are not
        /// included; HasErrorState adds them.
        /// </summary>
        public virtual bool ObjectHasError()
        {
            return ((LocalState & SEMObjectState.OnlineServiceUpdateError)
                == SEMObjectState.OnlineServiceUpdateError)
                || ((LocalState & SEMObjectState.PropertyValueError)
                == SEMObjectState.PropertyValueError)
                || ((LocalState & SEMObjectState.OnlineServiceDeleteError)
                == SEMObjectState.OnlineServiceDeleteError)
                || ((LocalState & SEMObjectState.ValidationError)
                == SEMObjectState.ValidationError);
        }

        public virtual bool ObjectHasValidationError()
        {
            return ((LocalState & SEMObjectState.ValidationError)
                == SEMObjectState.ValidationError);
        }

        public virtual bool ObjectHasValidationWarning()
        {
            return (((LocalState & SEMObjectState.ValidationWarning)
                == SEMObjectState.ValidationWarning));
        }

        /// <summary>
        /// Follows only owners that are already linked: when Owner is null, no lookup is made and
        /// the result is false. Ancestors are compared by reference.
        /// </summary>
        public bool IsDescendantOf(SEMObjectBase ancestor)
        {
            if (Owner != null)
            {
                if (Parent == ancestor)
                    return true;
                else
                    return Parent.IsDescendantOf(ancestor);
            }
            return false;
        }

        /// <summary>
        /// check if this sem object itself or any of its children
        /// is in error state
        /// </summary>
        public virtual bool HasErrorState()
        {
            // Warnings count here as well, unlike in ObjectHasError.
            if (ObjectHasValidationWarning() || ObjectHasError())
            {
                return true;
            }
            // Enumerating Children creates a children collection on every object it visits, so
            // checking a whole tree fills in empty collections.
            foreach (SEMObjectBase child in this.Children)
            {
                if (child.HasErrorState())
                {
                    return true;
                }
            }
            return false;
        }

        public virtual bool HasChangeState()
        {
            // Any status other than None counts as a change, including the New status that objects
            // start with.
            if (LocalStatus != SEMObjectStatus.None)
            {
                return true;
            }
            foreach (SEMObjectBase child in this.Children)
            {
                if (child.HasChangeState())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Both counts stay 0 when no management service is available. Otherwise the service sets
        /// them.
        /// </summary>
        public virtual void GetDescendantErrorCount(SEMObjectDetailType decendantType, out int errorCount,out int warningCount)
        {
            errorCount = 0;
            warningCount = 0;
            if (ManagementService != null)
            {
                ManagementService.GetDescendantErrorCount(this, decendantType, out errorCount, out warningCount); 
            }
        }

        #endregion

        #region OO Family Methods

        /// <summary>
        /// Returns child SEM objects that belong to some SEM collections held by 
        /// the current SEM object.
        /// 
        /// For example a SearchCampaign object may have several SEM collections inside,
        /// such as SearchAdGroup collection, SearchNegativeKeyword collection.
        /// When this method is called, the SearchCampaign object may return two lists
        /// that belong to SearchAdGroup and SearchNegativeKeyword respectively.
        /// </summary>
        /// <returns></returns>
        /// The derived class may want to override this method from SEMObjectBase
        public virtual IEnumerable<IEnumerable<SEMObjectBase>> GetAllChildrenCollections()
        {
            // By default there is one collection: the Children collection, which is created if
            // needed.
            return new IEnumerable<SEMObjectBase>[] { Children };
        }
        #endregion

        #region Copying
        /// <summary>
        /// creates a new shallow clone of the SEM object.
        /// </summary>
        /// <returns></returns>
        public virtual SEMObjectBase Clone()
        {
            return Clone(false);
        }
        /// <summary>
        /// Create a clone object to this SEM Object
        /// </summary>
        /// <param name="deepClone">
        /// Indicates whether the related SEM Objects of this SEM object should also be cloned
        /// </param>
        /// <returns> the clone object</returns>
        public virtual SEMObjectBase Clone(bool deepClone)
        {
            // InternalClone builds a new instance through the public parameterless constructor and
            // fills it through CopyTo.
            return (SEMObjectBase)InternalClone(deepClone);
        }


        /// <summary>
        /// Bridges the base class's copy hook to the typed overload below. It throws
        /// InvalidCastException if the target is not a SEMObjectBase.
        /// </summary>
        protected override SEMObjectComponent CopyTo(SEMObjectComponent toObject, bool deepCopy)
        {
            return CopyTo((SEMObjectBase)toObject, deepCopy);
        }

        public virtual SEMObjectBase CopyTo(SEMObjectBase toObject)
        {
            return CopyTo(toObject, false);
        }

        /// <summary>
        /// Only an exact runtime type match is accepted; a derived or sibling type throws
        /// ApplicationException. Parent is assigned before ParentID, so a source whose ParentID
        /// differs from its linked parent's ID ends with the copy's owner cleared again.
        /// LocalStatus is always reset to New, so the copy reads as a new object. ServerStatus,
        /// NativeObject and validation errors are left as they are in this base copy. Setting
        /// LocalState and LocalStatus goes through the target's changers, so a sited target sends
        /// change notifications.
        /// </summary>
        public virtual SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
        {
            if (toObject.GetType() == GetType())
            {
                toObject.ID = ID;
                if (Parent != null)
                    toObject.Parent = Parent;

                toObject.AccountId = AccountId;
                toObject.ParentID = ParentID;
                toObject.Name = Name;
                toObject.LastUpdateTime = LastUpdateTime;
                toObject.LocalState = LocalState;
                toObject.LocalStatus = SEMObjectStatus.New;
                toObject.trackingId = trackingId;
                // Reading Children here creates the source's collection if it is missing. The
                // copied collection is assigned through the setter, so the target subscribes to
                // its events.
                if (deepCopy && Children != null)
                {
                    toObject.Children = Children.Clone(deepCopy);
                }
                return toObject;
            }
            else
            {
                throw new ApplicationException(SR.CopyNotSupportedError(GetType().Name, toObject.GetType().Name));
            }
        }
        #endregion

        #region Collection Event Handling



        /// <summary>
        /// Double-checked creation under a lock on this object. A leaf object gets an empty
        /// collection without subscribing any handlers, so changes to it are never turned into
        /// create or delete calls.
        /// </summary>
        protected virtual void EnsureChildren()
        {
            if (children == null)
            {
                lock (this)
                {

                    if (IsLeafObject)
                    {
                        children = SEMObjectCollection<SEMObjectBase>.GetEmptyCollection(this);
                        return;
                    }
                    children = new SEMObjectCollection<SEMObjectBase>(this);
                    OnNewChildrenCollection();
                }
            }
        }

        /// <summary>
        /// Asks the management service only when no owner is linked and ParentID is not -1. The
        /// check is repeated inside the lock so that concurrent callers perform a single lookup.
        /// </summary>
        protected virtual void EnsureParent()
        {
            if (Owner == null)
            {
                lock (this)
                {
                    if (Owner == null &&
                        ParentID != -1 &&
                        ManagementService != null)
                    {
                        Owner = ManagementService.GetParent(this);
                    }
                }
            }
        }

        protected virtual void EnsureValidationErrors()
        {
            if (validationErrors == null)
            {
                lock (this)
                {
                    if (validationErrors == null && ManagementService != null)
                    {
                        validationErrors = ManagementService.GetObjectValidationErrors(this);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes the change handlers for the current collection. It runs when the collection
        /// is created on demand and after the Children setter assigns one.
        /// </summary>
        protected virtual void OnNewChildrenCollection()
        {
            if (children != null)
            {
                // Register new collection to observe its events.
                children.CollectionChanging += 
                    delegate(object sender, CollectionChangeEventArgs e) { OnSEMObjectCollectionChanging<SEMObjectBase>(children, e); };
                children.CollectionChanged +=
                    delegate(object sender, CollectionChangeEventArgs e) { OnSEMObjectCollectionChanged<SEMObjectBase>(children, e); };
                children.CollectionBatchChanging +=
                    delegate(object sender, CollectionBatchChangeEventArgs e) { OnSEMObjectCollectionBatchChanging<SEMObjectBase>(children, e); };
                children.CollectionBatchChanged +=
                    delegate(object sender, CollectionBatchChangeEventArgs e) { OnSEMObjectCollectionBatchChanged<SEMObjectBase>(children, e); };
            }
        }

        /// <summary>
        /// Runs before a collection change and only while change is not disabled. The management
        /// calls still happen when there is no change service at all.
        /// </summary>
        protected virtual void OnSEMObjectCollectionChanging<T>(
            SEMObjectCollection<T> collection,
            CollectionChangeEventArgs e)
                where T : SEMObjectBase
        {
            if (this.ChangeService == null || !this.ChangeService.ChangeDisabled)
            {
                SEMObjectBase toChangeObject = (SEMObjectBase)e.Element;
                // An added element is announced to the change service and then created on the
                // server under this object as parent.
                if (e.Action == CollectionChangeAction.Add)
                {
                    if (this.ChangeService != null)
                    {
                        this.ChangeService.OnComponentAdding(toChangeObject);
                    }
                    
                    if (ManagementService != null)
                    {
                        ManagementService.CreateObject(this, toChangeObject);
                    }
                }
                else if (e.Action == CollectionChangeAction.Remove)
                {
                    if (this.ChangeService != null)
                    {
                        this.ChangeService.OnComponentRemoving(toChangeObject);
                    }
                    if (ManagementService != null)
                    {

                        // Notifications are disabled while the delete runs, so that the service's
                        // own follow-up changes do not reach the change service again.
                        using (new ChangeNotificationDisabler(this.ChangeService))
                        {
                            ManagementService.DeleteObjects(toChangeObject, null, toChangeObject.ObjectDetailType);
                        }
                    }
                }
                else if (e.Action == CollectionChangeAction.Refresh)
                {
                    //Meaning user start updating a collection
                    OnSEMObjectCollectionBatchChanging<T>(
                    collection,
                    new CollectionBatchChangeEventArgs(
                            CollectionChangeAction.Refresh,
                            collection
                            )
                    );
                }
    
            }
        }

        protected virtual void OnSEMObjectCollectionChanged<T>(
            SEMObjectCollection<T> collection,
            CollectionChangeEventArgs e)
                where T : SEMObjectBase
        {
            // After a change, notification happens only when a change service exists and is
            // enabled. Nothing is sent to the management service at this stage.
            if (this.ChangeService != null && !this.ChangeService.ChangeDisabled)
            {
                SEMObjectBase toChangeObject = (SEMObjectBase)e.Element;
                if (e.Action == CollectionChangeAction.Add)
                {
                    this.ChangeService.OnComponentAdded(toChangeObject);
                }
                else if (e.Action == CollectionChangeAction.Remove)
                {
                    this.ChangeService.OnComponentRemoved(toChangeObject);
                }
                else if (e.Action == CollectionChangeAction.Refresh)
                {
                    //Meaning user just updated a collection
                    OnSEMObjectCollectionBatchChanged<T>(
                    collection,
                    new CollectionBatchChangeEventArgs(
                            CollectionChangeAction.Refresh,
                            collection
                            )
                    );
                }
            }
        }

        /// <summary>
        /// e.Elements must be an IEnumerable&lt;T&gt;, or the cast throws. EnumerableConverter
        /// presents the elements to the service as SEMObjectBase.
        /// </summary>
        protected virtual void OnSEMObjectCollectionBatchChanging<T>(
            SEMObjectCollection<T> collection,
            CollectionBatchChangeEventArgs e)
                where T : SEMObjectBase
        {
            if (this.ChangeService == null || !this.ChangeService.ChangeDisabled)
            {
                if (e.Action == CollectionChangeAction.Add)
                {
                    if (this.ChangeService != null)
                    {
                        this.ChangeService.OnComponentsAdding(e.Elements);
                    }

                    if (ManagementService != null)
                    {
                        ManagementService.CreateObjects(this, new EnumerableConverter<T, SEMObjectBase>((IEnumerable<T>)e.Elements));
                    }
                }
                else if (e.Action == CollectionChangeAction.Remove ||
                         e.Action == CollectionChangeAction.Refresh)
                {
                    if (this.ChangeService != null)
                    {
                        this.ChangeService.OnComponentsRemoving(e.Elements);
                    }
                    if (ManagementService != null)
                    {
                        using (new ChangeNotificationDisabler(this.ChangeService))
                        {
                            ManagementService.DeleteObjects(new EnumerableConverter<T, SEMObjectBase>((IEnumerable<T>)e.Elements));
                        }
                    }
                }
            }
        }

        protected virtual void OnSEMObjectCollectionBatchChanged<T>(
            SEMObjectCollection<T> collection,
            CollectionBatchChangeEventArgs e)
                where T : SEMObjectBase
        {
            if (this.ChangeService != null && !this.ChangeService.ChangeDisabled)
            {
                if (e.Action == CollectionChangeAction.Add)
                {
                    this.ChangeService.OnComponentsAdded(e.Elements);
                }
                else if (e.Action == CollectionChangeAction.Remove ||
                         e.Action == CollectionChangeAction.Refresh)
                {
                    this.ChangeService.OnComponentsRemoved(e.Elements);
                }
            }
        }

        #endregion


        #region IComparable<SEMObjectBase> Members

        /// <summary>
        /// A null other sorts first; a null Name sorts before any non-null Name, and two null
        /// names are equal.
        /// </summary>
        public int CompareTo(SEMObjectBase other)
        {
            // Returning 1 puts this object after a null argument.
            if (other == null)
            {
                return 1;
            }
            if (Name == null)
            {
                return other.Name == null ? 0 : -1;
            }
            // A non-null Name compared with a null other Name returns a positive value. Two
            // non-null names are compared by the current culture's string rules.
            return Name.CompareTo(other.Name);
        }

        #endregion

        #region Property Changer
        /// <summary>
        /// Used by GetPropertyChanger, so every tracked property of SEMObjectBase uses these
        /// Start/End overrides, which keep the base batching behavior.
        /// </summary>
        private class SEMObjectPropertyChanger : PropertyChanger
        {

            public SEMObjectPropertyChanger(
                SEMObjectComponent owingObject, 
                string propertyName, 
                object oldValue, 
                object newValue)
                : base(owingObject, propertyName, oldValue, newValue)
            {
            }

            bool hasValidationError;
            bool hasValidationWarning;
            SEMObjectState currentState;
            protected override void StartPropertyChange()
            {
                base.StartPropertyChange();
            }

            protected override void EndPropertyChange()
            {
                base.EndPropertyChange();
            }
            /// <summary>
            /// Sets the flags straight on the state field, so the change service gets no LocalState
            /// notification. A cancelled event leaves the state unchanged.
            /// </summary>
            void SyntaxValidation_ValidationError(object sender, SEMObjectValidationEventArgs e)
            {
                if (!e.Cancel)
                {
                    if (e.ErrorCount > 0)
                    {
                        hasValidationError = true;
                        ((SEMObjectBase)owingObject).state |= SEMObjectState.ValidationError;
                    }
                    if (e.WarningCount > 0)
                    {
                        hasValidationWarning = true;
                        ((SEMObjectBase)owingObject).state |= SEMObjectState.ValidationWarning;
                    }
                }
            }

        }
        #endregion
    }
}
