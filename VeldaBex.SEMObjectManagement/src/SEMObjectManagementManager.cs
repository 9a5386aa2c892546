/*
 * Runs create, update, delete, copy, query and validation work on SEM objects by building command
 * objects, executing them through DataService, then mirroring the outcome into the in-memory
 * ObjectCache and raising notifications through ChangeService. A typical write runs in this order:
 * execute the command, patch the cached instances (UpdateCachedObjects), recompute HasChangedChild
 * up the parent chain (UpdateParentsStatusByChildren), re-run syntax validation
 * (ValidateInMemoryObjects), and push derived error and warning flags to ancestors
 * (SetParentState). Bulk edits are bracketed: a changing notification first, per-item
 * notifications suppressed by ChangeNotificationDisabler while values are written, then one
 * changed notification. A single shared instance holds the current user and account, and assigning
 * a different account raises CurrentAccountChanged.
 */
using System;
using System.Collections.Generic;
using VeldaBex.SEMObjects;
using System.Diagnostics;
using System.ComponentModel;
using VeldaBex.Shared;
using System.Linq;
using System.Collections;
using VeldaBex.PhoenixManagementObjects;
using System.Text;
namespace VeldaBex.SEMObjectManagement
{
	public sealed partial class SEMObjectManagementManager : SEMManagementManagerBase, ISEMObjectManagementEx, ISEMObjectManagement
	{
		/// <summary>
		/// Private so that the only instance is the one built by Manager, which hands it the
		/// general service container.
		/// </summary>
		private SEMObjectManagementManager(IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#region Singleton

		/// <summary>
		/// Lazily created shared instance, guarded by syncObject.
		/// </summary>
		private static SEMObjectManagementManager manager;
		private static object syncObject = new object();

		public static SEMObjectManagementManager Manager
		{
			get
			{
				// The first check skips the lock once the instance exists. The second check,
				// inside the lock, makes sure only one of two racing threads constructs it.
				if (null == manager)
				{
					lock (syncObject)
					{
						if (null == manager)
						{
							manager = new SEMObjectManagementManager(SEMObjectServicesContainer.GeneralServiceContainer);
						}
					}
				}
				return manager;
			}
		}

		/// <summary>
		/// Plain storage with no change event, unlike currentAccount below.
		/// </summary>
		private SEMUserBase currentUser;

		#endregion

		#region ISEMObjectManagement Members

		public SEMUserBase CurrentUser
		{
			get { return this.currentUser; }
			set { this.currentUser = value; }
		}

		/// <summary>
		/// Explicit backing delegate so the setter can hand the whole invocation list to
		/// EventUtils.Fire.
		/// </summary>
		private EventHandler<CurrentAccountEventArg> currentAccountChanged;
		public event EventHandler<CurrentAccountEventArg> CurrentAccountChanged
		{
			add { this.currentAccountChanged += value; }
			remove { this.currentAccountChanged -= value; }
		}

		private SEMAccountBase currentAccount;
		public SEMAccountBase CurrentAccount
		{
			get { return this.currentAccount; }
			set
			{
				// Reassigning the same account fires nothing. Only a different value, including
				// null, raises the event.
				if (this.currentAccount != value)
				{
					this.currentAccount = value;
					// The sender is null, so handlers get the new account, which may be null, only
					// from the event args.
					EventUtils.Fire(currentAccountChanged, null, new CurrentAccountEventArg(value));
				}
			}
		}

		/// <summary>
		/// Updates the object.
		/// </summary>
		/// <param name="semObject"></param>
		/// <param name="propertyName"></param>
		/// <param name="propertyValue"></param>
		public void UpdateObject(SEMObjectBase semObject, string propertyName, object propertyValue)
		{
            // Single-object entry point. Because changeFactor is 0, a non-null value is assigned
            // as is and a null value clears the property in UpdateObjectProperty.
            UpdateObjects(semObject, propertyName, propertyValue, 0, true);
        }

        /// <summary>
        /// Executes the update on the server, then, for a non-empty property name, patches cached
        /// copies and re-derives parent flags and validation. Any new status of DeletedLocal is
        /// always followed by the deletion clean-up.
        /// </summary>
        private void UpdateObjects(SEMObjectBase semObject, string propertyName, object propertyValue, double changeFactor, bool isMultiplyChangeFactor)
        {
            SEMObjectCommand updateCommand = new SEMObjectUpdateCommand(semObject, true)
            {
                PropertyName = propertyName,
                PropertyValue = propertyValue,
                ChangeFactor = changeFactor,
                IsMultiplyChangeFactor = isMultiplyChangeFactor,
                Overwrite = true
            };
            bool isLocalStatus = SEMObjectManagementManager.IsLocalStatusProperty(propertyName);
            bool isLocalState = SEMObjectManagementManager.IsLocalStateProperty(propertyName);
            {
                //for server side update
                DateTime resultDateTime = (DateTime)this.DataService.ExecuteScalar(updateCommand);
                // With an empty property name the server command still runs, but no cached object
                // is touched and no validation happens.
                if (!string.IsNullOrEmpty(propertyName))
                {
                    UpdateCachedObjects(new SEMObjectBase[] { semObject }, resultDateTime, propertyName, propertyValue, changeFactor, isMultiplyChangeFactor, updateCommand);
                    // These bookkeeping properties are written by the follow-up steps themselves.
                    // Parent status writes HasChangedChild, and SetObjectValidationErrors writes
                    // LocalState through this same method. Letting them through would re-enter
                    // this block without end.
                    if (propertyName != "LocalState" && propertyName != "LocalStatus" && propertyName != "HasChangedChild" && propertyName != "ReviewedServerSideChange")
                    {
                        UpdateParentsStatusByChildren(new SEMObjectBase[] { semObject });
                        // Passing null errors clears the stored error list, while SetObjectState
                        // ORs the Error flag into LocalState. The validation pass on the next line
                        // is what can take that flag off again.
                        SetObjectValidationErrors(semObject, null);
                        ValidateInMemoryObjects(new SEMObjectBase[] { semObject }.ToList(), true);
                        // For Account and Campaign objects the direct children are revalidated
                        // too. For every other type only the object itself is.
                        if (semObject.ObjectType == SEMObjectType.Account || semObject.ObjectType == SEMObjectType.Campaign)
                            ValidateInMemoryObjects(semObject.Children, true);
                    }
                }
                // Checked even when the property name is empty, so marking an object DeletedLocal
                // always updates ancestors and revalidates siblings.
                if (propertyValue is SEMObjectStatus && (SEMObjectStatus)propertyValue == SEMObjectStatus.DeletedLocal)
                {
                    UpdateDeletedLocalObject(new SEMObjectBase[] { semObject });
                }
            }
        }

        /// <summary>
        /// Writes one value to both the current and backup rows of every object. The value is
        /// repeated into a list because the command and the per-value cache overload pair values
        /// with objects by position.
        /// </summary>
        public void UpdateObjectsAndBaks(SEMAccountBase account, IEnumerable<SEMObjectBase> semObjects, string propertyName, object propertyValue)
        {
            // An empty batch returns before any command is built. Note that a lazy sequence is
            // enumerated several times in this method.
            if(semObjects.Count()==0)
            {
                return;
            }
            List<object> newValues = new List<object>();
            foreach (SEMObjectBase obj in semObjects)
            {
                newValues.Add(propertyValue);
            }

            SEMObjectUpdateCurrentAndBakCommand command = new SEMObjectUpdateCurrentAndBakCommand(account, semObjects, propertyName, newValues);
            this.DataService.ExecuteScalar(command);
            // Stamped with the local clock, since the command result is not read. This overload
            // writes onto the passed objects themselves, not onto cache lookups.
            UpdateCachedObjects(semObjects, DateTime.Now, propertyName, newValues);
        }

		/// <summary>
		/// Updates the objects.
		/// </summary>
		/// <param name="semObjects"></param>
		/// <param name="propertyName"></param>
		/// <param name="propertyValue"></param>
		public void UpdateObjects(IEnumerable<SEMObjectBase> semObjects, string propertyName, object propertyValue)
		{
            // Plain assignment form. changeFactor 0 with a non-null value means each object gets
            // exactly propertyValue.
            UpdateObjects(null, semObjects, propertyName, propertyValue, 0, false);
		}

        /// <summary>
        /// Delta form. propertyValue is null, so UpdateObjectProperty derives each new value from
        /// the old one, e.g. old 2.0 with factor 0.5 gives 1.0 when multiplying or 2.5 when adding.
        /// This only happens for names listed in NumberPropertyNames.
        /// </summary>
        public void UpdateObjects(IEnumerable<SEMObjectBase> semObjects, string propertyName, double changeFactor, bool isMultiplyChangeFactor)
        {
            UpdateObjects(null, semObjects, propertyName, null, changeFactor, isMultiplyChangeFactor);
        }

        /// <summary>
        /// Sends one combined command that updates a property on existing objects and creates new
        /// children under parentForCreate. No cache update, notification or validation follows
        /// here.
        /// </summary>
        public void UpdateObjectsPropertyAndCreateObjects(IEnumerable<SEMObjectBase> updateObjects, SEMObjectBase parentForCreate, IEnumerable<SEMObjectBase> newObjects, string propertyName,
		                                                  object propertyValue, double changeFactor, bool isMultiplyChangeFactor)
        {
			SEMObjectBatchUpdatePropertyAndCreateCommand command = new SEMObjectBatchUpdatePropertyAndCreateCommand(updateObjects, parentForCreate, newObjects, true, propertyName, propertyValue, changeFactor, isMultiplyChangeFactor);
            this.DataService.ExecuteScalar(command);
        }

        /// <summary>
        /// Batch worker behind the public UpdateObjects overloads and ValidateInMemoryObjects.
        /// semObject scopes the command. Start and End of -1, no filter and no exclusions mean the
        /// batch is given by semObjects alone.
        /// </summary>
        private void UpdateObjects(SEMObjectBase semObject, IEnumerable<SEMObjectBase> semObjects, string propertyName, object propertyValue, double changeFactor, bool isMultiplyChangeFactor)
        {
            SEMObjectCommand updateCommand = new SEMObjectBatchUpdateCommand(semObjects, true)
            {
                PropertyName = propertyName,
                PropertyValue = propertyValue,
                ChangeFactor = changeFactor,
                IsMultiplyChangeFactor = isMultiplyChangeFactor,
                Overwrite = true,
                ExcludedObjects = null,
                Start = -1,
                End = -1
            };
            updateCommand.SEMObject = semObject;
            updateCommand.FilterDefinition = null;

            if (!string.IsNullOrEmpty(propertyName))
            {
                // Collects the cached counterparts before the server call, so listeners can be
                // told about the coming change while old values are still in place.
                List<SEMObjectBase> inMemoryObjects = new List<SEMObjectBase>();
                foreach (SEMObjectBase sem in semObjects)
                {
                    // Lookup is by ID plus detail type. Objects not held in the cache are simply
                    // not notified.
                    SEMObjectBase cached = this.ObjectCache.Find(sem.ID, sem.ObjectDetailType);
                    if (cached != null)
                        inMemoryObjects.Add(cached);
                }

                if (inMemoryObjects.Count > 0)
                    this.ChangeService.OnComponentsChanging((IEnumerable)inMemoryObjects, null);

                // The server call and the cache update run only for a non-empty property name.
                // With a null name the method goes straight to the parent and validation steps
                // below.
                object result = this.DataService.ExecuteScalar(updateCommand);
                if (!string.IsNullOrEmpty(propertyName))
                {
                    // The batch command also reports its update time as a boxed DateTime.
                    DateTime resultDateTime = (DateTime)result;
                    UpdateCachedObjects(semObjects, resultDateTime, propertyName, propertyValue, changeFactor, isMultiplyChangeFactor, updateCommand);
                }
                else if (inMemoryObjects.Count > 0)
                {
                    this.ChangeService.OnComponentsChanged((IEnumerable)inMemoryObjects, null, null);
                }
            }

			// Same bookkeeping exclusion as the single-object path, so the LocalState batches
			// written by ValidateInMemoryObjects do not trigger another validation round.
			if(propertyName != "LocalState" && propertyName != "LocalStatus" && propertyName != "HasChangedChild")
            {
                UpdateParentsStatusByChildren(semObjects);
                ValidateInMemoryObjects(semObjects.ToList(), true);
                // The first object's type stands for the whole batch, so callers pass objects of
                // one type. The sequence must be non-empty here, since First() throws on an empty
                // one.
                if (semObjects.First().ObjectType == SEMObjectType.Account || semObjects.First().ObjectType == SEMObjectType.Campaign)
                {
					foreach(SEMObjectBase obj in semObjects)
					{
						ValidateInMemoryObjects(obj.Children, true);
					}
                }

                // Duplicate checks among siblings depend on Name, Keyword or Text. A single object
                // edited in one of these causes its siblings to be revalidated as well.
                if (semObjects.Count() == 1 && IsDupConditionProp(propertyName))
                {
                    ValidateRelatedObjects(semObjects);
                }
			}
			// Objects newly marked DeletedLocal also get their ancestors' flags recomputed and
			// their siblings rechecked.
			if (propertyValue is SEMObjectStatus && (SEMObjectStatus)propertyValue == SEMObjectStatus.DeletedLocal)
			{
				UpdateDeletedLocalObject(semObjects);
			}

		}
        
        /// <summary>
        /// The order matters. HasChangedChild is refreshed first, ancestors then drop derived error
        /// flags no longer backed by a descendant, and finally the objects and their siblings are
        /// revalidated.
        /// </summary>
        private void UpdateDeletedLocalObject(IEnumerable<SEMObjectBase> semObjects)
        {
            UpdateParentsStatusByChildren(semObjects);
            SetParentState(semObjects, SEMObjectState.None);
            // LocalNew objects set to DeletedLocal are detached from their parent and dropped from
            // the cache by UpdateCachedObjects, so they are left out of revalidation.
            ValidateInMemoryObjects(semObjects.Where(item => item.LocalStatus != SEMObjectStatus.LocalNew).ToList(), true);
            ValidateRelatedObjects(semObjects);
        }

		/// <summary>
		/// Updates the objects.
		/// </summary>
		/// <param name="semObjects"></param>
		/// <param name="propertyName"></param>
		/// <param name="propertyValues"></param>
		public void UpdateObjects(IEnumerable<SEMObjectBase> semObjects, string propertyName, IEnumerable propertyValues)
		{
			SEMObjectBatchUpdateCommand updateCommand = new SEMObjectBatchUpdateCommand(semObjects, true);
			updateCommand.PropertyName = propertyName;
			updateCommand.NewValues = propertyValues;
			updateCommand.Overwrite = true;
			// The command runs even when propertyValues is null.
			DateTime resultDateTime = (DateTime)this.DataService.ExecuteScalar(updateCommand);
			// With no values the server call has already happened, but the cache, parent flags and
			// validation are left as they were.
			if (propertyValues == null)
				return;

			// Materialised once so the cache update walks a stable list.
			UpdateCachedObjects(semObjects.ToList(), resultDateTime, propertyName, propertyValues);
			if(propertyName != "LocalState" && propertyName != "LocalStatus" && propertyName != "HasChangedChild")
			{
				UpdateParentsStatusByChildren(semObjects);
				// Only a single renamed object triggers the sibling scan. Larger batches
				// revalidate just the objects themselves.
				if(semObjects.Count() == 1 && string.Compare(propertyName,"Name")==0)//for dup free ,dup domain and kw
				{
					ValidateInMemoryObjects(semObjects, true);
					ValidateRelatedObjects(semObjects);//for dup domain and kw
				}
				else
					ValidateInMemoryObjects(semObjects, true);
			}
		}

		/// <summary>
		/// Replaces object IDs. The n-th id goes to the n-th object.
		/// </summary>
		public void UpdateObjectIds(IEnumerable<SEMObjectBase> semObjects, IEnumerable<long> ids)
		{
			SEMObjectIdBatchUpdateCommand command = new SEMObjectIdBatchUpdateCommand(semObjects, ids);
			// Taken before the server call and used as LastUpdateTime for the renamed objects.
			DateTime refreshTime = DateTime.Now;
			DataService.ExecuteScalar(command);
            // Done under the cache lock so that other code locking the cache does not observe the
            // objects while they are missing.
            lock(ObjectCache)
            {
                // The cache finds objects by ID, so they are removed under their old ID before it
                // changes and re-added under the new one. The ID update also re-points cached
                // children to the renamed parent.
                ObjectCache.RemoveSelf(semObjects);
                UpdateCachedObjects(semObjects, refreshTime, "ID", ids);
                ObjectCache.Add(semObjects);
            }
        }

		public void CopyObjects(SEMObjectBase toSEMObject, SEMObjectBase fromSEMObject, SEMObjectDetailType objectDetailType, IEnumerable<long> semObjectIds, bool isShallowCopy)
		{
			// Objects from different search engines are not copied at all, and no error is raised.
			if(toSEMObject.SearchEngineID == fromSEMObject.SearchEngineID)//only copy the same searchengine objects
			{
				SEMObjectCopyByIdCommand command = new SEMObjectCopyByIdCommand(fromSEMObject, toSEMObject);
				command.ObjectDetailType = objectDetailType;
				command.ObjectIds = semObjectIds;
				command.FilterDefinition = new SEMObjectFilter("1=2", objectDetailType);
				command.IsShallowCopy = isShallowCopy;
				CopyObjectsInternal(command);
			}
		}
		/// <summary>
		/// Copies through the conversion service instead of a server-side copy. A deep copy means
		/// includeChildren, so isShallowCopy is inverted here. No search-engine check is made on
		/// this path.
		/// </summary>
		public void CopyObjects(SEMObjectBase toSEMObject, SEMObjectBase fromSEMObject, SEMObjectDetailType objectDetailType, IEnumerable<SEMObjectBase> semObjects, bool isShallowCopy)
		{
			using (SEMObjectResultChunk<SEMObjectBase> result = null)
			{
				ConvertObjects(toSEMObject, semObjects, !isShallowCopy);
			}
		}

		/// <summary>
		/// Merges the given objects into parentObject on the server with notifications suppressed
		/// throughout. removeNonexistentObjects is passed on to the command.
		/// </summary>
		public void MergeObjects(SEMObjectBase parentObject, IEnumerable<SEMObjectBase> semObjects, SEMObjectDetailType objectDetailType, bool isOverwrite, bool removeNonexistentObjects)
		{
			using (new ChangeNotificationDisabler(this.ChangeService))
			{
				SEMObjectMergeCommand command = new SEMObjectMergeCommand(parentObject, semObjects, removeNonexistentObjects);
				command.ObjectDetailType = objectDetailType;
				command.IsOverwrite = isOverwrite;
				// The reader result is disposed without being read. Only the command's side
				// effects are used.
				using (SEMObjectCommandResult result = this.DataService.ExecuteReader(command))
				{
					//For server side create, server status is updated in server side
					this.UpdateCacheObjectsServerStatus(semObjects);

					// All merged objects share parentObject, so the first one is enough to reach
					// the parent when clearing stale derived state.
					if (semObjects.Count() > 0)
					{
						this.SetParentState(semObjects.First(), SEMObjectState.None);
						this.UpdateParentsStatusByChildren(semObjects);
					}
				}
			}
		}

		/// <summary>
		/// Copies each object's ServerStatus onto its cached instance.
		/// </summary>
		private void UpdateCacheObjectsServerStatus(IEnumerable<SEMObjectBase> semObjects)
		{
			using (new ChangeNotificationDisabler(this.ChangeService))
			{
				foreach (SEMObjectBase source in semObjects)
				{
					SEMObjectBase cached = (SEMObjectBase)this.ObjectCache.Find(source);
					if (cached != null)
					{
						cached.ServerStatus = source.ServerStatus;
						// A full copy of the server data happens only when the server reports
						// Normal and the cached object has no local edits (Original), so local
						// changes are never overwritten here.
						if(cached.ServerStatus == SEMObjectServerStatus.Normal && cached.LocalStatus == SEMObjectStatus.Original)
							source.CopyTo(cached);
					}
				}
			}
		}

		/// <summary>
		/// Paged query under parent. The wrapper gets the object cache, unlike the by-IDs query,
		/// which passes null. The returned chunk carries the wrapper and is disposable, so callers
		/// should dispose it.
		/// </summary>
		public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, int start, int count, SEMObjectFilter filter)
		{
			SEMObjectQueryCommand command = new SEMObjectQueryCommand(parent);
			command.StartIndex = start;
			command.ResultCount = count;
			command.FilterDefinition = filter;
			SEMObjectCommandResult result = this.DataService.ExecuteReader(command);
			CommandResultWrapper<SEMObjectBase> wrapper =
				new CommandResultWrapper<SEMObjectBase>(result, this.ObjectCache, SEMObjectServicesContainer.GeneralServiceContainer);
			return new SEMObjectResultChunk<SEMObjectBase>(result.TotalCount, result.ResultCount, wrapper.Result, wrapper);
		}

        /// <summary>
        /// Range query over an explicit include/exclude set plus a filter, returning full objects.
        /// </summary>
        public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase semObject, IEnumerable<SEMObjectBase> semObjects, IEnumerable<SEMObjectBase> excludedSemObjects, int start, int end, SEMObjectFilter filter)
		{
			SEMObjectBatchQueryCommand command = new SEMObjectBatchQueryCommand(semObject);
			command.IncludedObjects = semObjects;
			command.ExcludedObjects = excludedSemObjects;
			command.Start = start;
			command.End = end;//started from 1
			command.FilterDefinition = filter;
			SEMObjectCommandResult result = this.DataService.ExecuteReader(command);
			CommandResultWrapper<SEMObjectBase> wrapper =
				new CommandResultWrapper<SEMObjectBase>(result, this.ObjectCache, SEMObjectServicesContainer.GeneralServiceContainer);
			return new SEMObjectResultChunk<SEMObjectBase>(result.TotalCount, result.ResultCount, wrapper.Result, wrapper);
		}
		
		/// <summary>
		/// Joins the ids into a comma list and delegates, e.g. {3, 7, 9} becomes "3,7,9". A null or
		/// empty sequence yields an empty string.
		/// </summary>
		public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, IEnumerable<int> ids, SEMObjectDetailType objectType)
		{
			StringBuilder builder = new StringBuilder(100);
			if(ids != null)
			{
				foreach(int id in ids)
				{
					builder.Append(id).Append(',');
				}
			}
			// Drops the trailing comma left by the loop.
			if (builder.Length > 0)
				builder.Length -= 1;
			return GetObjects(parent, builder.ToString(), objectType);
		}

		/// <summary>
		/// ids must not be null. Semicolon separators are normalised, so "3;7;9" becomes "3,7,9".
		/// </summary>
		public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, string ids, SEMObjectDetailType objectType)
		{
			if (ids.IndexOf(';') >= 0)
				ids = ids.Replace(';', ',');
			SEMObjectQueryByIdsCommand command = new SEMObjectQueryByIdsCommand(parent);
			command.IDs = ids;
			command.ObjectDetailType = objectType;
			SEMObjectCommandResult result = this.DataService.ExecuteReader(command);
			CommandResultWrapper<SEMObjectBase> wrapper =
				new CommandResultWrapper<SEMObjectBase>(result, null, SEMObjectServicesContainer.GeneralServiceContainer);
			return new SEMObjectResultChunk<SEMObjectBase>(result.TotalCount, result.ResultCount, wrapper.Result, wrapper);
		}
		
		
		/// <summary>
		/// Same query as the range GetObjects, but SimpleObjectOnly asks for bare rows and
		/// ObjectIdResultWrapper exposes only their long IDs.
		/// </summary>
		public SEMObjectResultChunk<long> GetObjectIds(SEMObjectBase semObject, IEnumerable<SEMObjectBase> semObjects, IEnumerable<SEMObjectBase> excludedSemObjects, int start, int end, SEMObjectFilter filter)
		{
			SEMObjectBatchQueryCommand command = new SEMObjectBatchQueryCommand(semObject);
			command.IncludedObjects = semObjects;
			command.ExcludedObjects = excludedSemObjects;
			command.Start = start;
			command.End = end;//started from 1
			command.FilterDefinition = filter;
			command.SimpleObjectOnly = true;
			SEMObjectCommandResult result = this.DataService.ExecuteReader(command);
			ObjectIdResultWrapper wrapper =	new ObjectIdResultWrapper(result);
			return new SEMObjectResultChunk<long>(result.TotalCount, result.ResultCount, wrapper.Result, wrapper);
		}

		/// <summary>
		/// Gets the unique object id or name.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="objectType">Type of the object.</param>
		/// <returns></returns>
		public string GetUniqueObjectname(SEMObjectBase parent, SEMObjectDetailType objectType)
		{
			// The name is whatever string the command returns. Nothing is checked locally.
			SEMObjectGetUniqueNameCommand command = new SEMObjectGetUniqueNameCommand(parent, objectType);
			return (string)this.DataService.ExecuteScalar(command);
		}

		public SEMObjectResultChunk<SEMObjectBase> GetDuplicateChildObjects(SEMObjectBase parent, SEMObjectDetailType objectType, IEnumerable<string> objectNames, string orderBy)
		{
			// Same as the full overload, with no extra filter.
			return GetDuplicateChildObjects(parent, objectType, objectNames, orderBy, null);
		}
		public SEMObjectResultChunk<SEMObjectBase> GetDuplicateChildObjects(SEMObjectBase parent, SEMObjectDetailType objectType, IEnumerable<string> objectNames, string orderBy, FilterExpression filter)
		{
			// Finds children of objectType under parent whose names are in objectNames. The result
			// is sorted by orderBy and narrowed by filter.
			SEMObjectGetDuplicateChildrenCommand command = new SEMObjectGetDuplicateChildrenCommand(parent, objectType, objectNames);
			command.OrderBy = orderBy;
			command.Filter = filter;
			SEMObjectCommandResult result = this.DataService.ExecuteReader(command);
			CommandResultWrapper<SEMObjectBase> wrapper =
				new CommandResultWrapper<SEMObjectBase>(result, this.ObjectCache, SEMObjectServicesContainer.GeneralServiceContainer);
			return new SEMObjectResultChunk<SEMObjectBase>(result.TotalCount, result.ResultCount, wrapper.Result, wrapper);
		}

		public SEMObjectResultChunk<SEMObjectBase> GetDuplicateChildKeywordsWithMatchType(SEMObjectBase parent,string orderBy, FilterExpression filter)
		{
			// Asks the server for duplicate keywords under parent, taking match type into account.
			// The results are wrapped with the object cache like the other queries.
			SEMObjectGetDuplicteKeywordsWithMatchTypeCommand command = new SEMObjectGetDuplicteKeywordsWithMatchTypeCommand(parent);
			command.OrderBy = orderBy;
			command.Filter = filter;
			SEMObjectCommandResult result = this.DataService.ExecuteReader(command);
			CommandResultWrapper<SEMObjectBase> wrapper =
				new CommandResultWrapper<SEMObjectBase>(result, this.ObjectCache, SEMObjectServicesContainer.GeneralServiceContainer);
			return new SEMObjectResultChunk<SEMObjectBase>(result.TotalCount, result.ResultCount, wrapper.Result, wrapper);
		}

		/// <summary>
		/// Gets the errors.
		/// </summary>
		/// <param name="semObject">The sem object.</param>
		/// <returns></returns>
		public IEnumerable<SEMObjectValidationResult> GetObjectValidationErrors(SEMObjectBase semObject)
		{
			SEMObjectValidateErrorGetCommand command = new SEMObjectValidateErrorGetCommand(semObject);
			// The command result must be a sequence of validation results, or the cast throws.
			return (IEnumerable<SEMObjectValidationResult>)this.DataService.ExecuteScalar(command);
		}

		/// <summary>
		/// Sets the errors.
		/// </summary>
		/// <param name="semObject">The sem object.</param>
		/// <param name="errors">The errors.</param>
		public void SetObjectValidationErrors(SEMObjectBase semObject, IEnumerable<SEMObjectValidationResult> errors)
		{
			// A null state means the default Error state is applied.
			this.SetObjectValidationErrors(semObject, null, errors);
		}

		/// <summary>
		/// Flags the object first (a server update plus ancestor propagation), then attaches the
		/// errors to the in-memory object and persists them. Notifications stay suppressed for the
		/// whole sequence.
		/// </summary>
		public void SetObjectValidationErrors(SEMObjectBase semObject, SEMObjectState? errorState, IEnumerable<SEMObjectValidationResult> errors)
		{
			using (new ChangeNotificationDisabler(this.ChangeService))
			{
				// For example, a null errorState gives Error, while passing Warning gives Warning.
				SEMObjectState es = errorState ?? SEMObjectState.Error;
				SetObjectState(semObject, es);
				semObject.ValidationErrors = errors;
				SEMObjectValidateErrorSetCommand command = new SEMObjectValidateErrorSetCommand(semObject, errors);
				this.DataService.ExecuteScalar(command);
			}
		}

		public void SetObjectsValidationErrors(IEnumerable<SEMObjectBase> semObjects, IEnumerable<SEMObjectValidationResult> errors)
		{
			BatchSetObjectsValidationErrors(semObjects, errors, SEMObjectState.Error, false);
		}

		/// <summary>
		/// Batch form. Every object gets errorState ORed into LocalState. One representative per
		/// parent is then used to propagate the derived flag upward. Finally all errors are stored
		/// in one command, with isPairMode passed through.
		/// </summary>
		public void BatchSetObjectsValidationErrors(IEnumerable<SEMObjectBase> semObjects, IEnumerable<SEMObjectValidationResult> errors, SEMObjectState errorState, bool isPairMode)
		{
			using (new ChangeNotificationDisabler(this.ChangeService))
			{
				// Built in the same order as semObjects, because the per-value UpdateObjects
				// overload pairs states with objects by position.
				List<SEMObjectState> states = new List<SEMObjectState>(semObjects.Count());
				Dictionary<long, SEMObjectBase> parents = new Dictionary<long, SEMObjectBase>();
				foreach (SEMObjectBase obj in semObjects)
				{
					//LocalState
					states.Add((SEMObjectState)(short)(obj.LocalState | errorState));
					// The first object seen for each ParentID represents that parent, so each
					// parent is walked once.
					if (!parents.ContainsKey(obj.ParentID))
						parents.Add(obj.ParentID, obj);
				}
				// Using the name "LocalState" keeps UpdateObjects from recomputing parent status
				// or starting another validation round.
				this.UpdateObjects(semObjects, "LocalState", states);
				SetParentState(parents.Values, errorState);

				//ValidationError	
				SEMObjectValidateErrorBatchSetCommand command;
				
				command = new SEMObjectValidateErrorBatchSetCommand(semObjects, errors, isPairMode);				
        		this.DataService.ExecuteScalar(command);
			}
		}

        /// <summary>
        /// Sends the id-to-status map to the server. It then patches the Status string on any
        /// cached PhoenixAd or PhoenixOrderItem with a matching id. Cached objects of other types
        /// are left unchanged.
        /// </summary>
        public void UpdateObjectStatusByIds(SEMObjectBase parent, Dictionary<int, string> dic, SEMObjectDetailType type)
        {
            using (new ChangeNotificationDisabler(this.ChangeService))
            {
                SEMObjectUpdateStatusByIdsCommand command = new SEMObjectUpdateStatusByIdsCommand(parent, dic, type);
                DataService.ExecuteScalar(command);
                foreach (KeyValuePair<int, string> pair in dic)
                {
                    SEMObjectBase semObjectCache = ObjectCache.Find(long.Parse(pair.Key.ToString()), type);
                    if (semObjectCache != null)
                    {
                        if (semObjectCache is PhoenixAd)
                        {
                            ((PhoenixAd)semObjectCache).Status = pair.Value;
                        }
                        if (semObjectCache is PhoenixOrderItem)
                        {
                            ((PhoenixOrderItem)semObjectCache).Status = pair.Value;
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Sets the state.
		/// </summary>
		/// <param name="semObject">The sem object.</param>
		/// <param name="state">The state.</param>
		public void SetObjectState(SEMObjectBase semObject, SEMObjectState state)
		{
			{
				// Adds flags and never removes any. For example, Warning plus Error gives
				// Warning|Error. Ancestors then get the matching derived flags.
				this.UpdateObject(semObject, "LocalState", (SEMObjectState)(short)(semObject.LocalState | state));
				SetParentState(semObject, state);
			}
		}

		/// <summary>
		/// Resets the state.
		/// </summary>
		/// <param name="semObject">The sem object.</param>
		/// <param name="state">The state.</param>
		public void ResetObjectState(SEMObjectBase semObject, SEMObjectState state)
		{
			{
				// Clears only the given bits. For example, Error|Warning with Error reset leaves
				// Warning. The derived ancestor flag is dropped only where no other descendant
				// still needs it.
				this.UpdateObject(semObject, "LocalState", (SEMObjectState)(short)((int)semObject.LocalState & ~(int)state));
				ResetParentState(semObject, state);
			}
		}

		public void ResetObjectStatus(SEMObjectBase semObject, SEMObjectStatus status)
		{
			{
				// Clears the given status bits on the byte-sized status, e.g. removing one flag
				// from a combined value. No parent propagation follows.
				this.UpdateObject(semObject, "LocalStatus", (SEMObjectStatus)((byte)semObject.LocalStatus & ~(byte)status));
			}
		}

		/// <summary>
		/// Calls are removed from callers compiled without DEBUG. The method itself still exists.
		/// </summary>
		[Conditional("DEBUG")]
		public void ClearCache()
		{
			this.ObjectCache.Clear();
		}

		/// <summary>
		/// Gets the parent object.
		/// </summary>
		/// <param name="child">The sem object.</param>
		/// <returns></returns>
		public SEMObjectBase GetParent(SEMObjectBase child)
		{
			// Users and accounts are treated as roots. Every other object is resolved through
			// ParentID and ParentObjectDetailType.
			if (child.ObjectType == SEMObjectType.User || child.ObjectType == SEMObjectType.Account)
				return null;
			else
				return this.GetObject(child, child.ParentID, child.ParentObjectDetailType);
		}

		/// <summary>
		/// Gets the object by object type and id.
		/// </summary>
		/// <param name="parentID"></param>
		/// <param name="parentDetailType"></param>
		/// <returns></returns>
		public SEMObjectBase GetObject(SEMObjectBase parent, long parentID, SEMObjectDetailType parentDetailType)
		{
			//try get parent from memory
			SEMObjectBase obj = this.ObjectCache.Find(parentID, parentDetailType);
			//get from server
			if (obj == null)
			{
				// On a cache miss the object is loaded from the server and cached, so the next
				// lookup is served from memory. The result is null if neither source has it.
				obj = (SEMObjectBase)this.DataService.ExecuteScalar(new SEMObjectQueryCommand(parent, parentID, parentDetailType));
				if (obj != null)
					this.ObjectCache.Add(obj);
			}
			return obj;
		}

		public IEnumerable<SEMObjectBase> GetAllUsers()
		{
			return SEMUserManager.GetAllUsers();
		}

		public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, int start, int count)
		{
			return this.GetObjects(parent, start, count, null);
		}

		public SEMObjectResultChunk<SEMObjectBase> GetObjects(SEMObjectBase parent, SEMObjectDetailType objectType, int start, int count)
		{
			// The filter restricts the page to objectType only.
			return this.GetObjects(parent, start, count, new SEMObjectFilter(null, null, objectType));
		}

		public IEnumerable<bool> HasChangedDescendants(IEnumerable<SEMObjectBase> parentObjects)
		{
            SEMObjectBase parent = parentObjects.FirstOrDefault();
            if (parent != null)
            {
                // Relies on the SEMObjectType ordering. For the first object's type at or below
                // Account, or above AdGroup, no query is made and every answer is false, e.g.
                // three accounts give [false, false, false].
                if (parent.ObjectType <= SEMObjectType.Account || parent.ObjectType > SEMObjectType.AdGroup)
                {
                    List<bool> result = new List<bool>(parentObjects.Count());
                    for (int i = 0; i < parentObjects.Count(); i++)
                        result.Add(false);
                    return result;
                }
            }
			SEMObjectHasChangedDescendantCommand command = new SEMObjectHasChangedDescendantCommand(parentObjects);
			// One flag per input object, in input order. The result is null if the server returns
			// anything else.
			return this.DataService.ExecuteScalar(command) as IEnumerable<bool>;
		}

		public IEnumerable<bool> HasSuchDescendants(IEnumerable<SEMObjectBase> parentObjects, SEMObjectStatus status, bool notFlag)
		{
            SEMObjectBase parent = parentObjects.FirstOrDefault();
            if (parent != null)
            {
                // Same type shortcut as HasChangedDescendants. Only the first object's type is
                // checked.
                if (parent.ObjectType <= SEMObjectType.Account || parent.ObjectType > SEMObjectType.AdGroup)
                {
                    List<bool> result = new List<bool>(parentObjects.Count());
                    for (int i = 0; i < parentObjects.Count(); i++)
                        result.Add(false);
                    return result;
                }
            }			
			// Asks, per parent, whether some descendant has the given status. notFlag inverts the
			// test, e.g. status Original with notFlag true means "has a changed descendant".
			SEMObjectHasSuchDescendantCommand command = new SEMObjectHasSuchDescendantCommand(parentObjects, null, status, notFlag);

			return this.DataService.ExecuteScalar(command) as IEnumerable<bool>;
		}

		public IEnumerable<bool> HasSuchDescendants(IEnumerable<SEMObjectBase> parentObjects, SEMObjectState state, bool notFlag)
		{
            SEMObjectBase parent = parentObjects.FirstOrDefault();
            if (parent != null)
            {
                if (parent.ObjectType <= SEMObjectType.Account || parent.ObjectType > SEMObjectType.AdGroup)
                {
                    List<bool> result = new List<bool>(parentObjects.Count());
                    for (int i = 0; i < parentObjects.Count(); i++)
                        result.Add(false);
                    return result;
                }
            }			
			// State variant of the same command. The status slot is null, so only the state is
			// tested.
			SEMObjectHasSuchDescendantCommand command = new SEMObjectHasSuchDescendantCommand(parentObjects, (state), null, notFlag);

			return this.DataService.ExecuteScalar(command) as IEnumerable<bool>;
		}

		public IEnumerable<bool>[] Has_Error_Warning_ChangedDescendants(IEnumerable<SEMObjectBase> parentObjects)
		{
			SEMObjectBase parent = parentObjects.FirstOrDefault();
			if(parent != null)
			{
				// In the shortcut case one all-false list fills all three slots.
				if(parent.ObjectType <= SEMObjectType.Account || parent.ObjectType > SEMObjectType.AdGroup)
				{
					List<bool> result = new List<bool>(parentObjects.Count());
					for(int i=0; i<parentObjects.Count(); i++)
						result.Add(false);
					return new IEnumerable<bool>[]{result,result,result};
				}
			}
			// The three answers are, in order: descendants in Error, descendants in Warning, and
			// descendants whose status is not Original.
			return new IEnumerable<bool>[] { HasSuchDescendants(parentObjects, SEMObjectState.Error, false), HasSuchDescendants(parentObjects, SEMObjectState.Warning, false), HasSuchDescendants(parentObjects, SEMObjectStatus.Original, true) };
		}

		public void GetDescendantErrorCount(SEMObjectBase semObject, SEMObjectDetailType descendantType, out int errorCount, out int warningCount)
		{
			SEMObjectGetDescendantErrorCountCommand command = new SEMObjectGetDescendantErrorCountCommand(semObject, descendantType);
			this.DataService.ExecuteScalar(command);
			// The command fills its counters during execution, so they are read back only after
			// ExecuteScalar returns.
			errorCount = command.ErrorCount;
			warningCount = command.WarningCount;
		}

		#endregion

		public void CreateUsers(SEMObjectBase user, IEnumerable<SEMObjectBase> accounts)
		{
			// Each account gets its own clone, so no two accounts end up sharing one user object.
			foreach (SEMObjectBase obj in accounts)
			{
				//Prepare new user for each new account
				SEMUserBase cloned = user.Clone() as SEMUserBase;
				//create users
				this.CreateUser(cloned, obj as SEMAccountBase);
			}
		}

		public void CreateUser(SEMUserBase user, SEMAccountBase account)
		{
			// Links account and user before anything is stored, so SEMUserManager and both create
			// commands see the pair.
			user.AccountId = account.ID;
			account.Parent = user;
			//Add to memory
			SEMUserManager.AddUser(user, account);

            // User and account are created with the connection string resolved for the account,
            // and that connection is closed right after.
            string connectionString = ConnectionManager.GetConnectionString(account);
            CreateUserOrAccount(new SEMObjectCreateCommand(user, connectionString), user);
            CreateUserOrAccount(new SEMObjectCreateCommand(user, account, connectionString), account);
            
            SEMUserManager.CloseConnection(account);

			// The account is attached as a child only once, even if the user already lists it.
			if (!user.HasChild(account))
				user.AddChildren(new SEMObjectBase[] { account });
		}

		#region Create Basic Methods

        /// <summary>
        /// The server create comes first. The change notification and cache insert follow only if
        /// it did not throw.
        /// </summary>
        private void CreateUserOrAccount(SEMObjectCreateCommand command, SEMObjectBase createdObject)
        {
            DataService.ExecuteScalar(command);
            ChangeService.OnComponentAdded(createdObject);
            ObjectCache.Add(createdObject);
        }

		/// <summary>
		/// Creates a child.
		/// </summary>
		/// <param name="parent">Parent</param>
		/// <param name="child">Child to create</param>
		public void CreateObject(SEMObjectBase parent, SEMObjectBase child)
		{
			// Locks the parent so that two threads adding children to it do not interleave. A
			// child the parent already holds is only relinked, and its create command is not
			// executed.
			SEMObjectCreateCommand command = new SEMObjectCreateCommand(parent, child);
			if (parent != null)
			{
				lock (parent)
				{
					if (!parent.HasChild(child))		//For user and account, parent is user but user does not have this account as child
					{
						// Listeners get Adding before and Added after. Anything raised while the
						// command runs is suppressed.
						this.ChangeService.OnComponentAdding(child);
						using (new ChangeNotificationDisabler(this.ChangeService))
						{
							this.DataService.ExecuteScalar(command);
							child.Parent = parent;
							child.AccountId = parent.AccountId;
							parent.AddChildren(new SEMObjectBase[] { child });
						}
						this.ChangeService.OnComponentAdded(child);
					}
					else
					{
						child.Parent = parent;
						child.AccountId = parent.AccountId;
					}
				}
			}
			else
			{
				// Without a parent the command runs and listeners hear of the new object, but
				// nothing is linked.
				this.DataService.ExecuteScalar(command);
				this.ChangeService.OnComponentAdded(child);
			}
			// On every path the child is then cached, its ancestors' HasChangedChild refreshed and
			// its syntax validated.
			this.ObjectCache.Add(child);
			UpdateParentsStatusByChildren(new SEMObjectBase[] { child });
			ValidateInMemoryObjects(new SEMObjectBase[] { child }, true);
		}

		/// <summary>
		/// Creates the objects of the same type;
		/// </summary>
		/// <param name="parent">Parent</param>
		/// <param name="children">Children to create</param>
		public void CreateObjects(SEMObjectBase parent, IEnumerable<SEMObjectBase> children)
		{
			// Children are linked under the parent before the server call. If the call fails they
			// are detached again and the exception is rethrown. An empty sequence skips both
			// linking and the command.
			SEMObjectBatchCreateCommand command = new SEMObjectBatchCreateCommand(parent, children);
			List<SEMObjectBase> childrenList = children.ToList();
			if (childrenList.Count > 0)
			{
				this.ChangeService.OnComponentsAdding(childrenList);

				using (new ChangeNotificationDisabler(this.ChangeService))
				{
					for (int i = 0; i < childrenList.Count; i++)
					{
						// Locked per child so the has-child test and the add happen together.
						lock (parent)
						{
							if (!parent.HasChild(childrenList[i]))		//For user and account, parent is user but user does not have this account as child
							{
								childrenList[i].Parent = parent;
								parent.AddChildren(new SEMObjectBase[] { childrenList[i] });
							}
							else
								childrenList[i].Parent = parent;
						}
					}
				}

				try
				{
					this.DataService.ExecuteScalar(command);
				}
				catch
				{
					// Detaches every listed child the parent now holds, undoing the earlier
					// linking.
					for (int i = 0; i < childrenList.Count; i++)
					{
						lock (parent)
						{
							if (parent.HasChild(childrenList[i]))		//For user and account, parent is user but user does not have this account as child
							{
								childrenList[i].RemoveFromParent();
							}
						}
					}
					throw;
				}
			}
			// Runs even for an empty batch. The cache insert, status refresh and validation below
			// then have nothing to act on.
			this.ChangeService.OnComponentsAdded(childrenList);
			this.ObjectCache.Add(children);
			this.UpdateParentsStatusByChildren(childrenList);
			this.ValidateInMemoryObjects(children, true);
		}

		/// <summary>
		/// Deletes the objects by filter.
		/// </summary>
		/// <param name="parentObject">Parent</param>
		/// <param name="filter">Filter expression</param>
		/// <param name="objectType"></param>
		public void DeleteObjects(SEMObjectBase parentObject, string filter, SEMObjectDetailType objectType)
		{
			// Deletes children matching filter and objectType on the server. The command returns
			// what was removed, and only cached ones are cleaned up locally.
			List<SEMObjectBase> allDeletedObjects = new List<SEMObjectBase>();
			// Only a null filter announces the parent itself as being removed.
			if (filter == null)
				this.ChangeService.OnComponentsRemoving(new SEMObjectBase[] { parentObject });
			using (new ChangeNotificationDisabler(this.ChangeService))
			{
				SEMObjectDeleteCommand command = new SEMObjectDeleteCommand(parentObject);
				command.FilterDefinition = new SEMObjectFilter(filter, objectType);
				using (SEMObjectCommandResult result = this.DataService.ExecuteReader(command))
				{
					foreach (SEMObjectBase obj in result.Result)
					{
						SEMObjectBase cachedObj = this.ObjectCache.Find(obj.ID, obj.ObjectDetailType);
						if (cachedObj != null)
							allDeletedObjects.Add(cachedObj);
					}
				}
			}
			// Ancestors are updated before the objects are detached, since GetParent is resolved
			// from each deleted object.
			this.UpdateParentsStatusByChildren(allDeletedObjects);
			this.SetParentState(allDeletedObjects, SEMObjectState.None);
			this.DeleteLocalObjects(allDeletedObjects);
		}

		public void DeleteObjects(IEnumerable<SEMObjectBase> semObjects)
		{
			// Batch delete. The reader result is disposed unread. Local clean-up follows the same
			// order as the filter overload.
			this.ChangeService.OnComponentsRemoving(semObjects);

			using (new ChangeNotificationDisabler(this.ChangeService))
			{
				SEMObjectBatchDeleteCommand command = new SEMObjectBatchDeleteCommand(semObjects);
				using (SEMObjectCommandResult result = this.DataService.ExecuteReader(command))
				{
				}
			}
			this.UpdateParentsStatusByChildren(semObjects);
			this.SetParentState(semObjects, SEMObjectState.None);
			this.DeleteLocalObjects(semObjects);
		}

		public void CleanAccountChildren(SEMObjectBase account)
		{
			SEMObjectAccountChildrenCleanCommand command = new SEMObjectAccountChildrenCleanCommand(account);
			this.DataService.ExecuteScalar(command);
			// Reloads the account's in-memory children after the server has cleaned them.
			account.Children.Reload();
		}

		//Account
		public void DeleteUsers(IEnumerable<SEMObjectBase> semObjects)
		{
			List<SEMUserBase> userList = new List<SEMUserBase>(semObjects.Count());
			foreach (SEMObjectBase obj in semObjects)
			{
				// An account maps to its parent user, so deleting an account deletes the user that
				// owns it.
				userList.Add(obj.ObjectType == SEMObjectType.User ? obj as SEMUserBase : obj.GetParent<SEMUserBase>());
			}
			this.ChangeService.OnComponentsRemoving(userList);
			SEMUserManager.DeleteUsers(userList);
			this.DeleteLocalObjects(userList.Cast<SEMObjectBase>());
		}

		//Account
		public void DeleteUser(SEMObjectBase semObject)
		{
			// Same account-to-user mapping as DeleteUsers, for one object.
			SEMUserBase user = semObject.ObjectType == SEMObjectType.User ? semObject as SEMUserBase : semObject.GetParent<SEMUserBase>();
			this.ChangeService.OnComponentRemoving(user);
			SEMUserManager.DeleteUser(user);
			this.DeleteLocalObjects(new SEMObjectBase[] { user });
		}

		//Account
		public void CleanupBackupObjects(SEMAccountBase account)
		{
			SEMObjectBackupObjectDeleteCommand cmd = new SEMObjectBackupObjectDeleteCommand();
			this.DataService.ExecuteScalar(cmd);
		}

		/// <summary>
		/// Reverts the objects.
		/// </summary>
		/// <param name="revertObjects">The revert objects.</param>
		public void RevertObjects(IEnumerable<SEMObjectBase> revertObjects)
		{
			this.RevertObjects(null, revertObjects);
		}

		public void RevertObjects(SEMObjectBase semObject, IEnumerable<SEMObjectBase> revertObjects)
		{
			// Reverts the listed objects on the server and replaces cached values with what the
			// server returns. LocalNew objects, which the server never held, are removed locally.
			SEMObjectRevertCommand command = new SEMObjectRevertCommand(semObject);
			command.RevertObjects = revertObjects;
			command.ExcludedObjects = null;
			command.Start = -1;
			command.End = -1;
			command.SEMObject = semObject;
			command.FilterDefinition = null;

			// A snapshot taken before anything is removed, so the later steps do not re-enumerate
			// a changing sequence.
			List<SEMObjectBase> revertedObjects = new List<SEMObjectBase>(revertObjects.Count());
			revertedObjects.AddRange(revertObjects);

			using (SEMObjectCommandResult result = this.DataService.ExecuteReader(command))
			{
				// A null property name means a full copy: each returned object is copied onto its
				// cached instance with the server's update time.
				UpdateCachedObjects(result.Result.Cast<SEMObjectBase>().ToArray(), result.LastUpdateTime, null, null, 0, false, null);
				DeleteLocalObjects(revertObjects.Where(sem => sem.LocalStatus == SEMObjectStatus.LocalNew));
			}

			this.UpdateParentsStatusByChildren(revertedObjects);
			this.SetParentState(revertedObjects, SEMObjectState.None);
			this.ValidateRelatedObjects(revertedObjects);
			// revertObjects must be non-empty, since First() throws otherwise. Children are
			// revalidated only for Account and Campaign reverts.
			if (revertedObjects.First().ObjectType == SEMObjectType.Account || revertedObjects.First().ObjectType == SEMObjectType.Campaign)
			{
				foreach (SEMObjectBase obj in revertedObjects)
				{
					ValidateInMemoryObjects(obj.Children, true);
				}
			}
		}

		public int GetChildrenCount(SEMObjectBase parentObject, SEMObjectDetailType childType)
		{
			SEMGetChildrenCountCommand command = new SEMGetChildrenCountCommand(parentObject, childType);
			// The command must return a boxed int.
			return (int)this.DataService.ExecuteScalar(command);
		}
        //for active ads
		public void ActiveObjects(IEnumerable<SEMObjectBase> semObjects)
		{
			// The online service decides which objects were activated. Only those are recorded
			// locally and stamped with the time the local command returns. A null answer leaves
			// everything unchanged.
			IEnumerable<SEMObjectBase> objects = VeldaBex.PhoenixManagementObjects.PhoenixOnlineService.OnlineService.ActiveObjects(semObjects, this.CurrentAccount, this.CurrentUser);
			if (objects != null)
			{
				using (new ChangeNotificationDisabler(this.ChangeService))
				{
					SEMObjectActiveCommand command = new SEMObjectActiveCommand(this.CurrentAccount, objects);
					DateTime time = (DateTime)this.DataService.ExecuteScalar(command);
					foreach (SEMObjectBase obj in objects)
					{
						obj.LastUpdateTime = time;
					}
				}
			}
		}

		public void SetParentState(IEnumerable<SEMObjectBase> children, SEMObjectState state)
		{
			// Propagation stops at campaigns, so Account and User objects never receive derived
			// flags from here. An empty input returns at once.
			if (!children.Any() || children.First().ObjectType == SEMObjectType.Campaign)
				return;

			// Distinct parents, so each is updated and walked once.
			List<SEMObjectBase> parents = new List<SEMObjectBase>(children.Count());
			foreach (SEMObjectBase child in children)
			{
				SEMObjectBase parent = this.GetParent(child);
				if (parent != null && !parents.Contains(parent))
					parents.Add(parent);
			}

			// A state that maps to None means "clear stale flags" rather than "add flags".
			SEMObjectState parentState = this.GetParentState(state);
			if (parents.Count > 0)
			{
				if (parentState != SEMObjectState.None)
				{
					// Adds the derived flag and repeats one level up. For example, a child in
					// Error gives its parent ErrorDescendant, and the recursion gives the
					// grandparent ErrorDescendant too.
					parents.ForEach(obj => this.UpdateObject(obj, "LocalState", (SEMObjectState)(short)(obj.LocalState | parentState)));
					this.SetParentState(parents, state);
				}
				else
					parents.ForEach(obj =>
					{
						// Parents with no flags at all have nothing to clear, and the walk stops
						// there.
						if (obj.LocalState != SEMObjectState.None)
                        {
							const SEMObjectState invalidStates = SEMObjectState.ErrorDescendant | SEMObjectState.ErrorByPairDescendant | SEMObjectState.WarningByPairDescendant;

							// Strips the derived flags, then re-adds each one only when a
							// descendant still has it or its source flag. Each check is a server
							// query on one parent.
							this.UpdateObject(obj, "LocalState", (SEMObjectState)(short)(obj.LocalState & ~invalidStates));
							// The single-element input means index 0 is that parent's answer.
							// Types outside the Account to AdGroup range always answer false.
							if (this.HasSuchDescendants(new SEMObjectBase[] { obj }, SEMObjectState.ErrorDescendant, false).ToList()[0] ||
								this.HasSuchDescendants(new SEMObjectBase[] { obj }, SEMObjectState.Error, false).ToList()[0])
								this.UpdateObject(obj, "LocalState", (SEMObjectState)(short)(obj.LocalState | SEMObjectState.ErrorDescendant));
							if (this.HasSuchDescendants(new SEMObjectBase[] { obj }, SEMObjectState.ErrorByPairDescendant, false).ToList()[0] ||
								this.HasSuchDescendants(new SEMObjectBase[] { obj }, SEMObjectState.ErrorByPair, false).ToList()[0])
								this.UpdateObject(obj, "LocalState", (SEMObjectState)(short)(obj.LocalState | SEMObjectState.ErrorByPairDescendant));
							if (this.HasSuchDescendants(new SEMObjectBase[] { obj }, SEMObjectState.WarningByPairDescendant, false).ToList()[0] ||
								this.HasSuchDescendants(new SEMObjectBase[] { obj }, SEMObjectState.WarningByPair, false).ToList()[0])
								this.UpdateObject(obj, "LocalState", (SEMObjectState)(short)(obj.LocalState | SEMObjectState.WarningByPairDescendant));
							// Continues the clean-up with the grandparent.
							SetParentState(obj, state);
						}
					});
			}
		}

		private void SetParentState(SEMObjectBase child, SEMObjectState state)
		{
			SetParentState(new SEMObjectBase[] { child }, state);
		}

		private void ResetParentState(SEMObjectBase child, SEMObjectState state)
		{
			// Same campaign boundary as SetParentState.
			if (child.ObjectType == SEMObjectType.Campaign)
				return;
			SEMObjectBase parent = this.GetParent(child);
			SEMObjectState parentState = this.GetParentState(state);
			if (parent != null && parentState != SEMObjectState.None)
			{
				// If another descendant still has the derived state, this ancestor keeps its flag.
				// Higher ancestors keep theirs too, so the walk stops.
				bool hasSuchChildren = this.HasSuchDescendants(new SEMObjectBase[] { parent }, parentState, false).ToList()[0];
				{
					if (hasSuchChildren)//because there maybe other descendants have this state, so don't need to set parents state
						return;

					// Clears the flag and moves one level up with the same child state.
					this.UpdateObject(parent, "LocalState", (SEMObjectState)(short)(parent.LocalState & ~parentState));
					ResetParentState(parent, state);
				}
			}
		}

		/// <summary>
		/// Maps a child's flags to the flags its parent should carry. For example,
		/// Error|WarningByPair gives ErrorDescendant|WarningByPairDescendant, and a derived flag
		/// such as ErrorDescendant maps to itself. None maps to None.
		/// </summary>
		private SEMObjectState GetParentState(SEMObjectState childState)
		{
			SEMObjectState parentState = SEMObjectState.None;
			if ((childState & SEMObjectState.ErrorByPair) == SEMObjectState.ErrorByPair || (childState & SEMObjectState.ErrorByPairDescendant) == SEMObjectState.ErrorByPairDescendant)
				parentState |= SEMObjectState.ErrorByPairDescendant;
			if ((childState & SEMObjectState.WarningByPair) == SEMObjectState.WarningByPair || (childState & SEMObjectState.WarningByPairDescendant) == SEMObjectState.WarningByPairDescendant)
				parentState |= SEMObjectState.WarningByPairDescendant;
			if ((childState & SEMObjectState.Error) == SEMObjectState.Error || (childState & SEMObjectState.ErrorDescendant) == SEMObjectState.ErrorDescendant)
				parentState |= SEMObjectState.ErrorDescendant;
			if ((childState & SEMObjectState.Warning) == SEMObjectState.Warning || (childState & SEMObjectState.WarningDescendant) == SEMObjectState.WarningDescendant)
				parentState |= SEMObjectState.WarningDescendant;

			return parentState;
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Walks up one level per call, recomputing HasChangedChild for each distinct parent. It
		/// stops when GetParent returns null at users and accounts.
		/// </summary>
		public void UpdateParentsStatusByChildren(IEnumerable<SEMObjectBase> children)
		{
			List<SEMObjectBase> parents = new List<SEMObjectBase>(children.Count());
			foreach (SEMObjectBase child in children)
			{
				SEMObjectBase parent = this.GetParent(child);
				if (parent != null && !parents.Contains(parent))
					parents.Add(parent);
			}
			if (parents.Count > 0)
			{
				this.InternalUpdateObjectsStatusByChildren(parents);
				this.UpdateParentsStatusByChildren(parents);
			}
		}

		public void UpdateObjectsStatusByChildren(IEnumerable<SEMObjectBase> semObjects)
		{
			// Null or empty input is ignored.
			if (semObjects != null && semObjects.Count() > 0)
				this.InternalUpdateObjectsStatusByChildren(semObjects);
		}

		private void InternalUpdateObjectsStatusByChildren(IEnumerable<SEMObjectBase> semObjects)
		{
			IEnumerable<bool> results = this.HasChangedDescendants(semObjects);
			// The flags come back in input order, which is what the per-value UpdateObjects
			// overload expects.
			this.UpdateObjects(semObjects, "HasChangedChild", results);
		}

		private static bool IsLocalStatusProperty(string propertyName)
		{
			// Bookkeeping properties: updating them refreshes LastUpdateTime but does not turn an
			// Original object into LocalModified.
			return propertyName == "LocalStatus" || propertyName == "ReviewedServerSideChange" || propertyName == "HasChangedChild" || propertyName == "LastDownloadDate";
		}

		private static bool IsLocalStateProperty(string propertyName)
		{
			return propertyName == "LocalState";
		}

		private static bool IsObjectIdProperty(string propertyName)
		{
			return propertyName == "ID";
		}

		private static bool IsNumberProperty(string propertyName)
		{
			// Only listed names get delta arithmetic in UpdateObjectProperty. The list starts
			// empty.
			return NumberPropertyNames.Contains(propertyName);
		}

		private static void MarkObjectUpdated(SEMObjectBase updatedObject, DateTime updateTime)
		{
			// Only Original becomes LocalModified, so LocalNew and other statuses are kept. The
			// timestamp is always set.
			if (updatedObject.LocalStatus == SEMObjectStatus.Original)
				updatedObject.LocalStatus = SEMObjectStatus.LocalModified;
			updatedObject.LastUpdateTime = updateTime;
		}

		private void ConvertObjects(SEMObjectBase toObject, IEnumerable<SEMObjectBase> objectsToConvert, bool includeChildren)
		{
			// An ApplicationException with no message is thrown when no conversion service is
			// registered.
			ISEMObjectConversion conversion = this.GetService<ISEMObjectConversion>();
			if (conversion == null)
				throw new ApplicationException();
			IEnumerable<SEMObjectBase> converted = conversion.ConvertTo(objectsToConvert, includeChildren);
			// Converted top-level objects go under toObject first. Their child collections are
			// then created depth-first when a deep copy was asked for.
			this.CreateObjects(toObject, converted);
			if (includeChildren)
			{
				foreach (SEMObjectBase obj in converted)
				{
					CreateOneObject(obj);
				}
			}
			// Siblings of the new objects are revalidated for duplicates.
			this.ValidateRelatedObjects(converted);
		}

		private void CreateOneObject(SEMObjectBase obj)
		{
			// Leaf objects have no child collections, which ends the recursion.
			if (obj.IsLeafObject)
				return;
			IEnumerable<IEnumerable<SEMObjectBase>> childrenCollections = obj.GetAllChildrenCollections();
			foreach (IEnumerable<SEMObjectBase> children in childrenCollections)
			{
				// Each collection is created as one batch under obj before its members' own
				// children.
				this.CreateObjects(obj, children);
				foreach (SEMObjectBase child in children)
				{
					CreateOneObject(child);
				}
			}
		}

		private void CopyObjectsInternal(SEMObjectCopyCommandBase command)
		{
			// Runs the copy on the server. The copied objects come back through a cache-aware
			// wrapper, which is disposed once they are attached.
			SEMObjectCommandResult result = this.DataService.ExecuteReader(command);
			using (CommandResultWrapper<SEMObjectBase> wrapper =
				new CommandResultWrapper<SEMObjectBase>(result, this.ObjectCache, SEMObjectServicesContainer.GeneralServiceContainer))
			{
				// Sorted by Name, so children are attached in name order.
				List<SEMObjectBase> copiedObjects = new List<SEMObjectBase>(wrapper.Result.OrderBy(obj => obj.Name));
				this.ChangeService.OnComponentsAdding(copiedObjects);
				using (new ChangeNotificationDisabler(this.ChangeService))
				{
					// Attached under the command's target, with per-item notifications suppressed
					// between the Adding and Added notifications.
					command.To.AddChildren(copiedObjects);
				}
				this.ChangeService.OnComponentsAdded(copiedObjects);
			}
		}
		#endregion

		#region Current Objects

		private void UpdateCachedObjects(SEMObjectCommandResult result, string propertyName, object propertyValue, double changeFactor, bool isMultiplyChangeFactor, SEMObjectCommand updateCommand)
        {
			// Command-result variant: takes object keys from a server result, updates only
			// instances found in the cache, and stamps them with the result's update time.
			SEMObjectBase inMemoryObj;
			bool isLocalStatus = SEMObjectManagementManager.IsLocalStatusProperty(propertyName);
			bool isLocalState = SEMObjectManagementManager.IsLocalStateProperty(propertyName);
			List<SEMObjectBase> sourceObjects = new List<SEMObjectBase>();
			List<SEMObjectBase> deletedLocalObjects = isLocalStatus ? new List<SEMObjectBase>() : null;
			PropertyDescriptor property = null;
			foreach (SEMSimpleObject sem in result.Result)
			{
				inMemoryObj = this.ObjectCache.Find(sem.ID, sem.ObjectDetailType);

				if(inMemoryObj != null)
				{
					//If cancel reverted
					if (isLocalStatus && inMemoryObj.LocalStatus == SEMObjectStatus.LocalNew && (SEMObjectStatus)propertyValue == SEMObjectStatus.DeletedLocal)
					{
						// A LocalNew object being set to DeletedLocal never existed on the server,
						// so it is removed locally instead of updated.
						deletedLocalObjects.Add(inMemoryObj);
					}
					else
					{
						// One descriptor, taken from the first cached object, is reused for all of
						// them.
						if (property == null)
							property = SEMObjectComponent.GetPropertyThreadSafe(inMemoryObj, propertyName);
						sourceObjects.Add(inMemoryObj);
					}
				}
			}
		
			this.NotifyLocalObjectsChanging(sourceObjects, property);

			using (new ChangeNotificationDisabler(ChangeService))
			{
				foreach (SEMObjectBase item in sourceObjects)
				{
					if (!(isLocalStatus || isLocalState))
						MarkObjectUpdated(item, result.LastUpdateTime);
					UpdateObjectProperty(item, property, propertyValue, changeFactor, isMultiplyChangeFactor, updateCommand);
				}
			}
			NotifyLocalObjectsChanged(sourceObjects, property, propertyValue, changeFactor, null);

			DeleteLocalObjects(deletedLocalObjects);
        }

		/// <summary>
		/// Updates the cached objects.
		/// </summary>
		/// <param name="updateObjects"></param>
		/// <param name="updateTime"></param>
		/// <param name="propertyName"></param>
		/// <param name="propertyValue"></param>
		/// <param name="changeFactor"></param>
		/// <param name="isMultiplyChangeFactor"></param>
		/// <param name="updateCommand"></param>
		private void UpdateCachedObjects(IEnumerable<SEMObjectBase> updateObjects, DateTime updateTime, string propertyName, object propertyValue, double changeFactor, bool isMultiplyChangeFactor, SEMObjectCommand updateCommand)
		{
			SEMObjectBase inMemoryObj;
			bool isLocalStatus = SEMObjectManagementManager.IsLocalStatusProperty(propertyName);
			bool isLocalState = SEMObjectManagementManager.IsLocalStateProperty(propertyName);
			List<SEMObjectBase> sourceObjects = new List<SEMObjectBase>();
			List<SEMObjectBase> deletedLocalObjects = new List<SEMObjectBase>();
			// No property name means a full refresh: values are copied onto the cached instance
			// instead of setting one property.
			bool noUpdate = string.IsNullOrEmpty(propertyName);
			PropertyDescriptor property = null;

			foreach (SEMObjectBase sem in updateObjects)
			{
				inMemoryObj = this.ObjectCache.Find(sem.ID, sem.ObjectDetailType);

				if (inMemoryObj != null)
				{
					//If cancel reverted
					if (isLocalStatus && inMemoryObj.LocalStatus == SEMObjectStatus.LocalNew && (SEMObjectStatus)propertyValue == SEMObjectStatus.DeletedLocal)
					{
						deletedLocalObjects.Add(inMemoryObj);
					}
					else
					{
						if (propertyName != null && property == null)
							property = SEMObjectComponent.GetPropertyThreadSafe(inMemoryObj, propertyName);
						sourceObjects.Add(inMemoryObj);
					}
				}
			}

			// The changing notification covers the cached instances only.
			this.NotifyLocalObjectsChanging(sourceObjects, property);

			// i and j are cursors into deletedLocalObjects and sourceObjects. Each moves only when
			// its head matches the current item. For example, with A cached, B not cached and C a
			// LocalNew being deleted, A takes sourceObjects[0], B gets null and C is skipped.
			int i = 0, j = 0;
			using (new ChangeNotificationDisabler(ChangeService))
			{
				foreach (SEMObjectBase item in updateObjects)
				{
					if (deletedLocalObjects.Count > i && deletedLocalObjects[i].ObjectDetailType == item.ObjectDetailType && deletedLocalObjects[i].ID == item.ID)
					{
						++i;
						continue;
					}
					///Refresh just update popertyname&propertyvalues,not all proerties
					if (updateTime != DateTime.MinValue)
					{
						if (isLocalStatus || isLocalState)
						{
							item.LastUpdateTime = updateTime;
						}
						else
							MarkObjectUpdated(item, updateTime);
					}
					if (sourceObjects.Count > j && sourceObjects[j].ObjectDetailType == item.ObjectDetailType && sourceObjects[j].ID == item.ID)
					{
						++j;
						inMemoryObj = sourceObjects[j - 1];
					}
					else
						inMemoryObj = null;
					// The passed object may itself be the cached instance. Nothing then needs
					// copying across.
					if (inMemoryObj != null && inMemoryObj != item)
					{
						if (noUpdate)
						{
							item.CopyTo(inMemoryObj);
							inMemoryObj.LocalStatus = item.LocalStatus;
						}
						else
						{
							// For a single-property update only status and timestamp are mirrored.
							// The property itself is set below on both instances.
							inMemoryObj.LocalStatus = item.LocalStatus;
							inMemoryObj.LastUpdateTime = item.LastUpdateTime;
						}
					}

					if (!noUpdate)
					{
						// Resolved from the passed object when no cached instance supplied a
						// descriptor.
						if (property == null)
							property = SEMObjectComponent.GetPropertyThreadSafe(item, propertyName);

						// In delta mode each instance is changed from its own old value.
						UpdateObjectProperty(item, property, propertyValue, changeFactor, isMultiplyChangeFactor, updateCommand);
						if (inMemoryObj != null && inMemoryObj != item)
							UpdateObjectProperty(inMemoryObj, property, propertyValue, changeFactor, isMultiplyChangeFactor, updateCommand);
					}
				}
			}

			NotifyLocalObjectsChanged(sourceObjects, property, propertyValue, changeFactor, null);

			DeleteLocalObjects(deletedLocalObjects);
		}

		/// <summary>
		/// Three cases. A null value with a zero factor clears the property. A null value on a
		/// listed numeric property applies changeFactor to the old value. Anything else is assigned
		/// directly, and for ID the old ID is kept so cached children can be re-pointed.
		/// </summary>
		private void UpdateObjectProperty(SEMObjectBase item, PropertyDescriptor property, object propertyValue, double changeFactor, bool isMultiplyChangeFactor, SEMObjectCommand updateCommand)
		{
			object value;
			long lastID = 0;
			bool updateParent = false;
			object oldValue = null;
			if (propertyValue == null && changeFactor == 0)
				value = null;
			else if (propertyValue == null && IsNumberProperty(property.Name))
			{
				oldValue = property.GetValue(item);
				if (oldValue == null)
				{
					// Adding to an empty value starts from zero, e.g. decimal? with factor 5
					// becomes 5. Multiplying an empty value leaves it null.
					if ((!isMultiplyChangeFactor) && changeFactor != 0)
					{
						var t = property.PropertyType;
						if (t.IsGenericType && t.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
							t = Nullable.GetUnderlyingType(t);
						value = Convert.ChangeType(changeFactor, t);
					}
					else
						value = null;
				}
				else
				{
					// Arithmetic is done in double, e.g. 10 * 1.15 = 11.5.
					if (isMultiplyChangeFactor)
						value = Convert.ToDouble(oldValue) * changeFactor;
					else
						value = Convert.ToDouble(oldValue) + changeFactor;
				}
			}
			else
			{
				value = propertyValue;
				if (IsObjectIdProperty(property.Name))
				{
					updateParent = true;
					// Read before SetValue overwrites the ID.
					lastID = item.ID;
				}
			}
			if (oldValue != null)
			{
				// Converts back to the old value's runtime type. For an int, 10 + 2.5 = 12.5
				// becomes 12, since Convert rounds halves to even.
				oldValue = Convert.ChangeType(value, oldValue.GetType());
				property.SetValue(item, oldValue);
			}
			else
				property.SetValue(item, value);
			if (updateParent)
				this.UpdateParentObjectId(item, lastID);
		}

		/// <summary>
		/// Writes the n-th value to the n-th object directly, not to a cache lookup. propertyValues
		/// must supply at least one value per object, in the same order.
		/// </summary>
		private void UpdateCachedObjects(IEnumerable<SEMObjectBase> updateObjects, DateTime updateTime, string propertyName, IEnumerable propertyValues)
		{
			//old object id for relationship
			long lastID = -1;
			IEnumerator newValues = propertyValues.GetEnumerator();

			bool isLocalStatus = SEMObjectManagementManager.IsLocalStatusProperty(propertyName);
			bool isLocalState = SEMObjectManagementManager.IsLocalStateProperty(propertyName);
			bool isIDProperty = SEMObjectManagementManager.IsObjectIdProperty(propertyName);
			PropertyDescriptor property = null;

			// Raised before the descriptor is resolved, so listeners get no property here.
			this.NotifyLocalObjectsChanging(updateObjects, property);

			using (new ChangeNotificationDisabler(ChangeService))
			{
				SEMObjectBase oldItem = null;
				foreach (SEMObjectBase item in updateObjects)
				{
					// For ID updates the old ID is remembered for re-parenting, and the object is
					// not marked modified.
					if (isIDProperty)
						lastID = item.ID;
					else if (!(isLocalStatus || isLocalState))
						MarkObjectUpdated(item, updateTime);

					//From Copy if in memory maybe not exist;
					if (property == null || (oldItem != null && item.ObjectDetailType != oldItem.ObjectDetailType))
						property = SEMObjectComponent.GetPropertyThreadSafe(item, propertyName);
					
					newValues.MoveNext();
					property.SetValue(item, newValues.Current);
					if (isIDProperty)
					{
						// Cached children still filed under the old ID are moved to the new one.
						this.UpdateParentObjectId(item, lastID);
					}
					oldItem = item;
				}
			}

			NotifyLocalObjectsChanged(updateObjects, property, null, 0, propertyValues);
		}

		private void UpdateParentObjectId(SEMObjectBase parentObject, long oldId)
		{
			// Matches children by the old ID and the parent's detail type, then re-points both
			// ParentID and the Parent reference.
			foreach (SEMObjectBase child in this.ObjectCache.FindChildren(oldId, parentObject.ObjectDetailType))
			{
				child.ParentID = parentObject.ID;
				child.Parent = parentObject;
			}
		}

		/// <summary>
		///  Get condition, check the same name whether has child, only leaf level
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		private bool IsDupConditionProp(string propertyName)
		{
			// Exact, case-sensitive match: "Keyword" qualifies, "keyword" does not.
			string dupCondition = "Name,Keyword,Text";
			return dupCondition.Split(',').Contains(propertyName);
		}

		/// <summary>
		/// Validate objects in specified lsit
		/// </summary>
		/// <param name="inMemoryObjects">Object list to validate</param>
		/// <param name="overwrite">overlap the original error/warning</param>
		private void ValidateInMemoryObjects(IEnumerable<SEMObjectBase> inMemoryObjects, bool overwrite)
		{
			SEMObjectBase inMemObj;
			
			Dictionary<SEMObjectState, List<SEMObjectBase>> stateObjs = new Dictionary<SEMObjectState, List<SEMObjectBase>>();

			int n = 0;
			foreach (SEMObjectBase obj in inMemoryObjects)
			{
				n++;
				// Progress is reported every 100 objects, e.g. at 100 and 200 for 250 objects. The
				// total is recounted each time.
				if(n % 100 == 0)
				{
					TaskRunner.TaskRunnerInstance.ReportProgress(null, n, inMemoryObjects.Count());
					TaskRunner.TaskRunnerInstance.ReportMessage(null, SR.ValidateChangesProgress(n.ToString(), inMemoryObjects.Count().ToString()));
				}
				inMemObj = obj;
				SEMObjectState state = obj.LocalState;

				if (obj.SyntaxValidation != null)
				{
					IEnumerable<SEMObjectValidationResult> results;
					bool ret = obj.SyntaxValidation.TryValidate(obj.AccountId, obj, out results);
					// When validation passes, flags are cleared only if the object reports
					// existing errors or warnings. Otherwise the object is dropped from the
					// update.
					if(ret)
					{
						bool isSet = false;
						if((obj.ObjectHasValidationError()))
						{
							state &= ~SEMObjectState.Error;
							isSet = true;
						}
						if((obj.ObjectHasValidationWarning()))
						{
							state &= ~SEMObjectState.Warning;
							isSet = true;
						}
						if(!isSet)
							inMemObj = null;
					}
					else
					{
						// On failure each bit mirrors the results. For example, LocalState Warning
						// with only errors returned becomes Error.
						if (results.Count(result => result is SEMObjectValidationError) > 0)
							state = state | SEMObjectState.Error;
						else
							state = state & ~SEMObjectState.Error;
						if (results.Count(result => result is SEMObjectValidationWarning) > 0)
							state = state | SEMObjectState.Warning;
						else
							state = state & ~SEMObjectState.Warning;
					}

					if (inMemObj != null)
					{
						List<SEMObjectBase> objs;
						// Grouping means five objects ending in two distinct states cost two batch
						// updates, not five.
						if(!stateObjs.TryGetValue(state, out objs))
						{
							objs = new List<SEMObjectBase>();
							stateObjs.Add(state, objs);
						}
						objs.Add(inMemObj);
					}
				}
			}
			foreach (var kvp in stateObjs)
			{
				// Written as "LocalState", so UpdateObjects does not start another validation
				// round.
				UpdateObjects(null, kvp.Value, "LocalState", kvp.Key, 0, false);
				SetParentState(kvp.Value, kvp.Key);
			}
		}

		/// <summary>
		/// Validate related Keyword,AdGroup
		/// Use for dup domain and kw
		/// </summary>
		/// <param name="objs"></param>
		public void ValidateRelatedObjects(IEnumerable<SEMObjectBase> objs)
		{
			// Collects each object's distinct parent by ID. Objects without a Parent add nothing.
			Hashtable ht = new Hashtable();
			List<SEMObjectBase> parentObjs = new List<SEMObjectBase>();
			SEMObjectBase parent;
			foreach(SEMObjectBase obj in objs)
			{
				parent = obj.Parent;
				if(parent != null && !ht.ContainsKey(parent.ID))
				{
					ht.Add(parent.ID, parent);
				}
			}

			foreach(SEMObjectBase obj in ht.Values)
			{
				// The first object's type picks which children are gathered. Keyword and Ad
				// require the parent to be an ad group.
				parentObjs.AddRange(GetChildrenByType(obj, objs.First().ObjectType));
			}
			
			// The input objects are excluded, so only their siblings are revalidated.
			ValidateInMemoryObjects(parentObjs.Where(obj => !objs.Contains(obj)), true);

		}

		private void NotifyLocalObjectsChanging(IEnumerable<SEMObjectBase> changeObjects, MemberDescriptor property)
		{
			// An empty sequence raises no notification.
			if (!changeObjects.GetEnumerator().MoveNext())			//Do not use Count() to improve performance
				return;
			ChangeService.OnComponentsChanging(changeObjects, property);
		}

		private void NotifyLocalObjectsChanged(IEnumerable<SEMObjectBase> changedObjects, MemberDescriptor property, object propertyValue, double changeFactor, IEnumerable propertyValues)
		{
			if (!changedObjects.GetEnumerator().MoveNext())			//Do not use Count() to improve performance
				return;
			// The overload is chosen by what is known: no descriptor, per-object values, one
			// shared value, or else a delta by changeFactor.
			if (property == null)
				ChangeService.OnComponentsChanged(changedObjects, null, null);
			else if (propertyValues != null)
				ChangeService.OnComponentsChanged(changedObjects, property, propertyValues);
			else if (propertyValue != null)
				ChangeService.OnComponentsChanged(changedObjects, property, propertyValue);
			else
				ChangeService.OnComponentsChangedDelta(changedObjects, property, changeFactor);
		}

		

		private IEnumerable<SEMObjectBase> GetChildrenByType(SEMObjectBase parent, SEMObjectType objType)
		{
			switch (objType)
			{
				case SEMObjectType.Keyword:
					// For keywords and ads only that collection of the ad group is searched. Other
					// types use all children.
					return ((IEnumerable)((SEMAdGroupBase)parent).Keywords).Cast<SEMObjectBase>();
				case SEMObjectType.Ad:
					return ((IEnumerable)((SEMAdGroupBase)parent).Ads).Cast<SEMObjectBase>();
				default:
					return parent.Children;
			}

		}

		/// <summary>
		/// Notify the changes.
		/// </summary>
		/// <param name="deletedObjects">The deleted objects.</param>
		private void DeleteLocalObjects(IEnumerable<SEMObjectBase> deletedObjects)
		{
			// Copied first because removing objects from their parents can disturb a lazy source,
			// such as the filtered sequence passed by RevertObjects.
			List<SEMObjectBase> localRemoved = new List<SEMObjectBase>(deletedObjects);
			if (localRemoved == null || !localRemoved.GetEnumerator().MoveNext())		//Do not use Count() to improve performance
				return;
			// The Removed notification goes out before the objects are detached, while their
			// parent links still exist.
			ChangeService.OnComponentsRemoved(localRemoved);
			using (new ChangeNotificationDisabler(ChangeService))
			{
				foreach (SEMObjectBase obj in localRemoved)
				{
					obj.RemoveFromParent();				//Remove from memmory
				}

				this.ObjectCache.Remove(localRemoved);
			}
		}

		public void SaveLocalChanges()
        {
            // The first attempt plus up to three retries, four in all. After that the exception is
            // rethrown.
            int retryNumber = 3;
            int alreadyRetryNumber = 0;
            while(true)
            {
            try
            {
                foreach (SEMObjectCommand cmd in LocalCommandCache.CommandCache)
                {
                    this.DataService.ExecuteScalar(cmd);
                    // Each command is removed only after it succeeds, so a retry resumes with the
                    // ones still left.
                    LocalCommandCache.CommandCache.RemoveCommand(cmd);
                }
                break;
            }
            catch
            {
                if (alreadyRetryNumber < retryNumber)
                    alreadyRetryNumber++;
                else
                    throw;
            }
            }
        }

        public void ResetServerStatus(SEMAccountBase account)
        {
            // Resets server status for the account in one server command. Cached objects are not
            // touched.
            SEMObjectResetServerStatusCommand cmd = new SEMObjectResetServerStatusCommand(account);
            this.DataService.ExecuteScalar(cmd);
        }


		/// <summary>
		/// Updates the reviewed flag.
		/// </summary>
		/// <param name="reviewedServerSideChange">if set to <c>true</c> [reviewed server side change].</param>
		public void UpdateCurrentAccountReviewed(bool reviewedServerSideChange)
		{
			// Does nothing when no account is current. ReviewedServerSideChange counts as a
			// bookkeeping property, so the object is not marked modified or revalidated.
			if (currentAccount != null)
				this.UpdateObject(currentAccount, "ReviewedServerSideChange", reviewedServerSideChange);
		}
        #endregion
        

        /// <summary>
        /// Names of numeric properties that take delta arithmetic. It starts empty, so until it is
        /// filled every null-value update assigns null.
        /// </summary>
        internal static string[] NumberPropertyNames = new string[0];		//To improve the performance
    }
}
