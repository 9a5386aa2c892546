/*
 * Abstract base for objects that form a parent/child tree, where the parent link, children,
 * performance data, tag IDs, validation errors and descendant summaries are loaded on first use
 * through an ISEMObjectManagement service. That service is fetched in OnSiteChanged, and each lazy
 * loader does nothing while it is null, so an unsited object returns empty or null values and
 * tries again on a later read. The parent is held in Owner and its ID in parentID, and the
 * ParentID and Parent setters keep the two consistent. Equality and hashing use ID and
 * ObjectDetailType. Copying, XML serialization and data-reader loading are handed to formatters
 * chosen by ObjectDetailType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

using VeldaBex.Concert.Common.Static;

namespace VeldaBex.Concert.SEMObjects
{
	[Serializable]
	public abstract partial class SEMObjectBase : SEMObjectComponent
	{
		/// <summary>
		/// Separator that FullName puts between ancestor names and this object's name.
		/// </summary>
		const string Connector = "->";

		/// <summary>
		/// Assigned in OnSiteChanged; every Ensure method and DescendantSummary checks it and skips
		/// loading while it is null.
		/// </summary>
		private ISEMObjectManagement managementService;
		/// <summary>
		/// Becomes true once the service has been asked for performance data or a non-null value
		/// was assigned, so EnsurePerformanceObject stops asking again.
		/// </summary>
		private bool isPerformanceLoaded;
		/// <summary>
		/// Null means the children have not been populated; IsChildrenPopulated reads this field
		/// directly so that the check does not create the collection.
		/// </summary>
		private SEMObjectCollection<SEMObjectBase> children;
		private SEMObjectState state;
		/// <summary>
		/// Null means not yet loaded, while an empty array records a load that returned nothing.
		/// </summary>
		private long[] tagIDs;
		private bool isServerDeleted;
		private long? trackingId;
		private long accountId;
		private Dictionary<SEMObjectDetailType, int> summary;
		/// <summary>
		/// -1 means no parent ID is known, matching the default ID of -1.
		/// </summary>
		protected long parentID = -1;

		protected SEMObjectBase()
			: this(-1)
		{
		}

		protected SEMObjectBase(long id)
		{
			this.id = id;
		}

		/// <summary>
		/// Set NativeObject to nativeObjects[i] for [i] = 0 to length - 1
		/// </summary>
		public static T[] GetSEMObjectArrayFromNativeOBject<T>(object[] nativeObjects) where T : SEMObjectBase, new()
		{
			// Null and empty input both return null rather than an empty array, so callers must
			// test for null.
			if (nativeObjects == null || nativeObjects.Length <= 0)
			{
				return null;
			}

			T[] result = new T[nativeObjects.Length];
			for (int i = 0; i < nativeObjects.Length; i++)
			{
				result[i] = new T();
				// Assigning through the property runs OnNativeObjectChanged, giving each derived
				// type a chance to fill its own fields from the native object.
				result[i].NativeObject = nativeObjects[i];
			}

			return result;
		}

		~SEMObjectBase()
		{
			// Passing false tells the Dispose(bool) pattern that it is running from the finalizer,
			// not from an explicit Dispose call.
			Dispose(/*disposing*/false);
		}

		abstract public bool IsDuplicateWithObject(SEMObjectBase semObject);

		#region Properties

		[Browsable(false)]
		virtual public long ID
		{
			get { return id; }
			set { id = value; }
		}
		private long id = -1;

		[Browsable(false)]
		virtual public long ParentID
		{
			get { return parentID; }
			set 
			{
				parentID = value;

				// Owner is checked first so that reading Parent here never triggers a load. When
				// the new ID no longer matches the loaded parent, Owner is cleared, and the next
				// Parent read fetches the matching parent from the service.
				if (this.Owner != null && this.Parent.ID != parentID)
				{
					this.Owner = null;
				}
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		virtual public SEMObjectBase Parent
		{
			get 
			{
				// Loads the owner from the service when none is linked; returns null if the object
				// is unsited or the service finds no parent.
				EnsureParent();
				return (SEMObjectBase)Owner;
			}
			set 
			{
				// ParentID is updated first, and its setter may clear Owner because the old
				// parent's ID differs, but Owner is reassigned on the next line anyway. Assigning
				// null leaves ParentID unchanged.
				if (value != null && value.ID != this.ParentID)
				{
					this.ParentID = value.ID;
				}

				Owner = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		abstract public string Name
		{
			get; set;
		}

		[Browsable(false)]
		[XmlIgnore]
		public string IdentityName
		{
			get { return this.SearchEngineID + ":" + this.Name; }
		}

		abstract public SEMObjectType ObjectType { get; }

		virtual public string SEMObjectTypeName
		{
			get { return SEMObjectUtils.GetObjectTypeText(this.ObjectType, this.SearchEngineID); }
		}

		abstract public SearchEngineType SearchEngineID { get; }
		abstract public SEMObjectDetailType ObjectDetailType { get; }
		abstract public SEMObjectDetailType ChildObjectDetailType { get; }
		abstract public SEMObjectDetailType ParentObjectDetailType { get; }

		virtual public string FullName
		{
			get
			{
				string fullName = this.Name;
				// Ancestors whose ObjectType ranks at or below Account in enum order are left out.
				// For example, if parent P and grandparent Q rank above Account and Q's parent
				// does not, the result is "Q->P->Name".
				if (this.Parent != null && this.Parent.ObjectType > SEMObjectType.Account)
				{
					fullName = this.Parent.FullName + SEMObjectBase.Connector + fullName;
				}

				return fullName;
			}
		}

		virtual public bool IsChildrenPopulated
		{
			get { return (children != null); }
		}

		virtual public bool IsLeafObject
		{
			get { return false; }
		}

		virtual public long? TrackingId
		{
			get { return trackingId; }
			set { trackingId = value; }
		}

		public bool IsTracking
		{
			// Both null and 0 count as not tracking.
			get { return this.trackingId != null && this.trackingId != 0; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public virtual bool HasChangedChild { get; set; }

		[Browsable(false)]
		public virtual SEMObjectServerStatus ServerStatus { get; set; }

		[XmlArrayItem(typeof(SEMObjectBase), ElementName = "Child")]
		[Browsable(false)]
		virtual public SEMObjectCollection<SEMObjectBase> Children
		{
			// The first read creates the collection, so IsChildrenPopulated is true after any read
			// of Children.
			get { EnsureChildren(); return children; }
			set { children = value; }
		}

		virtual public DateTime LastUpdateTime
		{
			get { return this.lastUpdateTime; }
			set { this.lastUpdateTime = value; }
		}
		private DateTime lastUpdateTime = DateTime.Now;

		virtual public SEMObjectStatus LocalStatus
		{
			get { return (SEMObjectStatus)status; }
			set
			{
				if (this.status != value)
				{
					this.status = value;
				}
			}
		}
		private SEMObjectStatus status = SEMObjectStatus.New;

		virtual public SEMObjectState LocalState
		{
			get { return state; }
			set { state = value; }
		}

		[Browsable(false)]
		virtual public object NativeObject 
		{ 
			get { return nativeObject; }
			set 
			{ 
				nativeObject = value;
				// The hook runs on every assignment, including null.
				OnNativeObjectChanged();
			}
		}
		private object nativeObject;

		virtual protected void OnNativeObjectChanged()
		{
		}

		[XmlIgnore]
		virtual public SEMObjectPerformance PerformanceObject
		{
			get
			{
				EnsurePerformanceObject();
				return this.performanceObject;
			}
			set
			{
				this.performanceObject = value;
				// Assigning null clears the loaded flag, so the next read asks the service again.
				isPerformanceLoaded = (this.performanceObject != null);
			}
		}
		private SEMObjectPerformance performanceObject;

		[XmlIgnore]
		virtual public IEnumerable<SEMObjectValidationResult> ValidationErrors
		{ 
			get { EnsureValidationErrors(); return validationErrors; }
			// The setter pushes the errors to the service when one is present and always updates
			// the local cache.
			set { UpdateValidationErrors(value); }
		}
		private IEnumerable<SEMObjectValidationResult> validationErrors;

		virtual public bool IsTagIDsPopulated
		{
			get { return (tagIDs != null); }
		}

		virtual protected ISEMObjectManagement ManagementService
		{
			get { return managementService; }
		}

		virtual public bool IsServerDeleted
		{
			get { return (isServerDeleted); }
		}

		/// <summary>
		/// AccountId that corresponds with the search engine account
		/// </summary>
		[Browsable(false)]
		public long AccountId
		{
			get
			{
				// For an Account object the account is the object itself, so its own ID is
				// returned and the stored accountId is ignored.
				if (this.ObjectType == SEMObjectType.Account)
				{
					return this.ID;
				}
				else 
				{
					return this.accountId;
				}
			}
			set { this.accountId = value; }
		}

		public void ClearDescendantSummary()
		{
			// Both clearing and nulling the dictionary make the next DescendantSummary read query
			// the service again.
			if (this.summary != null)
			{
				this.summary.Clear();
			}
			this.summary = null;
		}

		[XmlIgnore]
		[Browsable(false)]
		public virtual Dictionary<SEMObjectDetailType, int> DescendantSummary
		{
			get
			{
				if (this.summary == null && this.managementService != null)
				{
					try
					{
						// Any exception from GetSummary is swallowed: the summary stays null, the
						// caller gets null, and a later read tries again.
						this.summary = this.managementService.GetSummary(this, true);
					}
					catch
					{}
				}

				return this.summary;
			}
		}
		#endregion // Properties


		#region Methods

		virtual public void RemoveFromParent()
		{
			// Removes the object only when the parent's children are already populated; this never
			// forces the children to load.
			if (this.Owner != null && this.Parent.IsChildrenPopulated)
			{
				this.Parent.Children.Remove(this);
			}
		}

		virtual public bool HasChild(SEMObjectBase child)
		{
			// The short-circuit avoids creating the children collection just to answer false.
			return (this.IsChildrenPopulated && this.Children.Contains(child));
		}

		virtual public void AddChildren(IEnumerable<SEMObjectBase> children)
		{
			// Nothing is added while the children are unpopulated. This overload passes true for
			// syncServer.
			if (this.IsChildrenPopulated)
			{
				this.Children.AddRange(children, true);
			}
		}

		virtual public void AddChildren(IEnumerable<SEMObjectBase> children, bool syncServer)
		{
			if (this.IsChildrenPopulated)
			{
				this.Children.AddRange(children, syncServer);
			}
		}

		virtual public IEnumerable<SEMObjectBase> GetOwningCollection()
		{
			// Returns null when there is no linked owner, the parent's children are not loaded, or
			// the parent's collection does not contain this object.
			if (this.Owner != null &&
				this.Parent.IsChildrenPopulated &&
				this.Parent.Children.Contains(this))
			{
				return this.Parent.Children;
			}

			return null;
		}

		virtual public bool ObjectHasError()
		{
			// True when any one of the four error flags is set in LocalState, whatever other flags
			// are also present.
			return (this.LocalState & SEMObjectState.InvalidObject) == SEMObjectState.InvalidObject
				|| (this.LocalState & SEMObjectState.ObjectInactive) == SEMObjectState.ObjectInactive
				|| (this.LocalState & SEMObjectState.ChangesRejected) == SEMObjectState.ChangesRejected
				|| (this.LocalState & SEMObjectState.ServerError) == SEMObjectState.ServerError;
		}

		virtual public bool ObjectHasValidationError()
		{
			return (this.LocalState & SEMObjectState.ValidationError) == SEMObjectState.ValidationError;
		}

		virtual public bool ObjectHasValidationWarning()
		{
			return (this.LocalState & SEMObjectState.ValidationWarning) == SEMObjectState.ValidationWarning;
		}

		public bool IsDescendantOf(SEMObjectBase ancestor)
		{
			// Walks only owners that are already linked, so no ancestor is loaded from the
			// service. An object is not counted as its own descendant, and the walk returns false
			// when the chain ends.
			if (this.Owner != null)
			{
				if (this.Parent == ancestor)
				{
					return true;
				}
				else
				{
					return this.Parent.IsDescendantOf(ancestor);
				}
			}

			return false;
		}

		/// <summary>
		/// Recurses all children of this item to determine if an error or warning is present
		/// </summary>
		virtual public bool HasErrorState()
		{
			if (this.ObjectHasValidationError()
				|| this.ObjectHasValidationWarning()
				|| this.ObjectHasError())
			{
				return true;
			}

			// Reading Children creates the collection if needed, and leaf objects get an empty
			// one. The depth-first search stops at the first object in an error or warning state.
			foreach (SEMObjectBase child in this.Children)
			{
				if (child.HasErrorState())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Recurses all children of this item to determine if a pending change is waiting to be saved
		/// </summary>
		virtual public bool HasChangeState()
		{
			// Any status other than UpToDate, New included, counts as a pending change; otherwise
			// the children are searched recursively.
			if (this.LocalStatus != SEMObjectStatus.UpToDate)
			{
				return true;
			}

			return this.Children.Any(child => child.HasChangeState());
		}

		virtual public void GetDescendantErrorCount(SEMObjectDetailType decendantType, out int errorCount, out int warningCount)
		{
			// The outputs are zeroed first, so an unsited object reports 0 errors and 0 warnings.
			errorCount = 0;
			warningCount = 0;
			if (this.managementService != null)
			{
				this.managementService.GetDescendantErrorCount(this, decendantType, out errorCount, out warningCount);
			}
		}

		/// <summary>
		/// Progress up the object tree until you find an instance of <typeparamref name="T"/> or run out of parent references
		/// </summary>
		public T GetParent<T>() where T : SEMObjectBase
		{
			Type typeT = typeof(T);
			// Each step goes through Parent, which may load that ancestor from the service. A
			// match is the nearest ancestor whose runtime type is T or derives from T.
			for (SEMObjectBase parent = this.Parent; parent != null; parent = parent.Parent)
			{
				Type parentType = parent.GetType();
				if (parentType == typeT || typeT.IsAssignableFrom(parentType))
				{
					return (T)parent;
				}
			}

			return null;
		}

		/// <summary>
		/// Gets this item's nearest ancestor of the specified type
		/// </summary>
		/// <param name="parentType">Required type of the parent</param>
		/// <returns>The ancestor, or null if none is of the specified type</returns>
		public SEMObjectBase GetParent(SEMObjectType parentType)
		{
			for (SEMObjectBase parent = this.Parent; parent != null; parent = parent.Parent)
			{
				// Only an exact ObjectType match counts, and the nearest matching ancestor is
				// returned.
				if (parentType == parent.ObjectType)
				{
					return parent;
				}
			}

			return null;
		}

		public override string ToString()
		{
			return this.Name;
		}

		public override int GetHashCode()
		{
			// Uses the two fields that every branch of Equals compares; AccountId is left out,
			// which is allowed because equal objects still share a hash.
			return SEMObjectBase.GetSEMObjectHashCode(this.ID, this.ObjectDetailType);
		}

		public override bool Equals(object obj)
		{
			return this.Equals(obj as SEMObjectBase);
		}

		/// <summary>
		/// Determines if the object is the same as the compared object.
		/// </summary>
		/// <returns>
		/// True if the objects have the same SEMObjectID and SEMObjectType
		/// </returns>
		public bool Equals(SEMObjectBase compareObj)
		{
			SEMObjectBase comparedObjectBase = compareObj as SEMObjectBase;
			// When both objects are New, AccountId must match too; otherwise ID and
			// ObjectDetailType are enough. For example, two New objects with ID -1 and the same
			// detail type but accounts 5 and 7 are unequal, yet they are equal if either one is
			// UpToDate.
			if (comparedObjectBase != null && this.status == SEMObjectStatus.New && comparedObjectBase.status == SEMObjectStatus.New)
			{
				return comparedObjectBase.ID == this.ID
					&& comparedObjectBase.ObjectDetailType == this.ObjectDetailType
					&& this.AccountId == comparedObjectBase.AccountId;
			}
			else
			{
				return comparedObjectBase != null
					&& comparedObjectBase.ID == this.ID
					&& comparedObjectBase.ObjectDetailType == this.ObjectDetailType;
			}
		}

		/// <summary>
		/// Returns a hash code that is consistent across the inheritance tree
		/// </summary>
		/// <remarks>Note: Do not change the way this function calculates the HashValue</remarks>
		public static int GetSEMObjectHashCode(long id, SEMObjectDetailType type)
		{
			// Hashes a string built from the detail type's numeric value and the ID, for example
			// "3_42" for type value 3 and ID 42.
			return (((int)type).ToString(CultureInfo.InvariantCulture) + "_" + id.ToString(CultureInfo.InvariantCulture)).GetHashCode();
		}

		#endregion // Methods

		#region Helper Methods

		protected override void OnSiteChanged()
		{
			base.OnSiteChanged();

			// Fetched again on every site change, so moving the object to a site without the
			// service sets this to null and stops lazy loading.
			this.managementService = this.GetService<ISEMObjectManagement>();
		}

		protected override void UpdateObject(string propertyName, object propertyValue)
		{

		}

		virtual public SEMObjectBase Clone()
		{
			// Defaults to a shallow clone.
			return this.Clone(false);
		}

		virtual public SEMObjectBase Clone(bool deepClone)
		{
			return (SEMObjectBase)this.InternalClone(deepClone);
		}

		virtual public SEMObjectBase CopyTo(SEMObjectBase toObject)
		{
			return this.CopyTo(toObject, false);
		}

		virtual public SEMObjectBase CopyTo(SEMObjectBase toObject, bool deepCopy)
		{
			// Only the exact same runtime type is accepted; any other target throws
			// ApplicationException.
			if (toObject.GetType() == this.GetType())
			{
				toObject.ID = this.ID;
				// The parent is copied only when the source already has a linked owner, so copying
				// never loads a parent. Setting ParentID afterwards compares it with the newly
				// assigned parent.
				if (this.Owner != null)
				{
					toObject.Parent = this.Parent;
				}
				toObject.ParentID = this.ParentID;
				toObject.Name = this.Name;
				toObject.LastUpdateTime = this.LastUpdateTime;
				toObject.LocalState = this.LocalState;
				// A copy is always New, whatever the source's status, so Equals against it also
				// compares AccountId when the source is New.
				toObject.LocalStatus = SEMObjectStatus.New;
				toObject.trackingId = this.trackingId;
				toObject.AccountId = this.AccountId;
				// The Children getter never returns null, so a deep copy always replaces the
				// target's children with clones of the source's children.
				if (deepCopy && this.Children != null)
				{
					toObject.Children = this.Children.Clone(deepCopy);
				}
				return toObject;
			}
			else
			{
				throw new ApplicationException(SR.CopyNotSupportedError(this.GetType().Name, toObject.GetType().Name));
			}
		}

		protected override SEMObjectComponent CopyTo(SEMObjectComponent toObject, bool deepCopy)
		{
			// The cast throws InvalidCastException if the target is not a SEMObjectBase.
			return this.CopyTo((SEMObjectBase)toObject, deepCopy);
		}

		virtual protected void EnsureChildren()
		{
			if (children == null)
			{
				lock (this)
				{
					// Leaf objects get the collection from GetEmptyCollection, while all others
					// get a new collection owned by this object.
					if (IsLeafObject)
					{
						children = SEMObjectCollection<SEMObjectBase>.GetEmptyCollection(this);
					}
					else
					{
						children = new SEMObjectCollection<SEMObjectBase>(this);
					}
				}
			}
		}

		virtual protected void EnsureParent()
		{
			if (this.Owner == null)
			{
				lock (this)
				{
					// The second check inside the lock stops two threads from both loading the
					// parent. If the service returns null, Owner stays null and later reads try
					// again.
					if (this.Owner == null)
					{
						if (this.managementService != null)
						{
							this.Owner = this.managementService.GetParent(this);
						}
					}
				}
			}
		}

		virtual protected void EnsurePerformanceObject()
		{
			if (!isPerformanceLoaded)
			{
				lock (this)
				{
					if (!isPerformanceLoaded)
					{
						if (this.managementService != null)
						{
							this.managementService.GetPerformance(this);
							// The flag is set only after the service was actually asked, so an
							// unsited object tries again once it is sited.
							isPerformanceLoaded = true;
						}
					}
				}
			}
		}

		virtual protected void EnsureTagValueIds()
		{
			if (tagIDs == null)
			{
				lock (this)
				{
					if (tagIDs == null)
					{
						if (this.managementService != null)
						{
							// A null result is stored as an empty array so that the service is not
							// queried again.
							tagIDs = this.managementService.GetSEMObjectTags(this) ?? new long[0];
						}
					}
				}
			}
		}

		virtual protected void EnsureValidationErrors()
		{
			if (validationErrors == null)
			{
				lock (this)
				{
					if (validationErrors == null)
					{
						if (managementService != null)
						{
							// If the service returns null, the field stays null and the next read
							// queries again.
							validationErrors = managementService.GetObjectValidationErrors(this);
						}
					}
				}
			}
		}

		virtual protected void UpdateValidationErrors(IEnumerable<SEMObjectValidationResult> errors)
		{
			if (managementService != null)
			{
				managementService.SetObjectValidationErrors(this, errors);
			}
			validationErrors = errors;
		}

		virtual public IEnumerable<IEnumerable<SEMObjectBase>> GetAllChildrenCollections()
		{
			// Returns a one-element sequence holding Children, which creates that collection if it
			// does not exist yet.
			return new IEnumerable<SEMObjectBase>[] { this.Children };
		}

		virtual public void ReloadAllChildren()
		{
			// Goes through Children, so an unpopulated collection is created before it is
			// reloaded.
			this.Children.Reload();
		}

		#endregion // Helper Methods

		#region Serialization and DeSerialization Methods

		public string SerializeToXml()
		{
			return SerializeToXml(this);
		}

		public static string SerializeToXml(SEMObjectBase semObject)
		{
			// The formatter is chosen by this object's detail type, and the writer's root element
			// takes the formatter's NodeName.
			SEMObjectXmlFormatter semObjFormatter = SEMObjectFormatter.Get<SEMObjectXmlFormatter>(
				semObject.ObjectDetailType, SEMObjectXmlFormatter.FormatterType);
			SEMObjectXmlFormatter.SEMObjectXmlWriter writer = new SEMObjectXmlFormatter.SEMObjectXmlWriter(semObjFormatter.NodeName);
			semObjFormatter.Serialize(semObject, writer);
			return writer.GetXml();
		}

		public static SEMObjectBase DeserializeFromXml(string xml)
		{
			MemoryStream memStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml));
			using (SEMObjectXmlFormatter.SEMObjectXmlReader reader = new SEMObjectXmlFormatter.SEMObjectXmlReader(memStream))
			{
				// The root node name must name a SEMObjectDetailType member, or Enum.Parse throws
				// ArgumentException; that type then selects the formatter that reads the rest.
				SEMObjectDetailType semObjType = (SEMObjectDetailType)Enum.Parse(typeof(SEMObjectDetailType), reader.NodeName);
				SEMObjectXmlFormatter semObjFormatter = SEMObjectFormatter.Get<SEMObjectXmlFormatter>(
					semObjType, SEMObjectXmlFormatter.FormatterType);
				return semObjFormatter.Deserialize(reader);
			}
		}

		public static SEMObjectBase LoadFromDataReader(SEMObjectDetailType semObjectType, System.Data.IDataReader reader)
		{
			// The caller supplies the detail type, because a data reader carries no node name to
			// derive it from.
			SEMObjectDataReaderFormatter semObjFormatter = SEMObjectFormatter.Get<SEMObjectDataReaderFormatter>(semObjectType, SEMObjectDataReaderFormatter.FormatterType);
			return semObjFormatter.Deserialize(reader);
		}
		#endregion // Serialization and DeSerialization Methods
	}
}
