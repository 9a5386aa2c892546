/*
 * Connects a local advertising object model to a remote SOAP editing service. It downloads
 * accounts, plans, units, keywords and ideas, and it creates, updates, deletes and activates them
 * in batches. Each operation builds a fresh Editor…Service proxy with an AuthHeader made from the
 * user and target account. Many calls go through DoFunctionCall or DoProcedureCall, which retry
 * some network exceptions. Failures in the response header are matched by position to the
 * submitted objects and raised as SEMObjectOnlineServiceException or its Create variant. Updates
 * send only fields that differ from a backup read from local SQLite, and the static
 * AccountChangedList switches keyword and ad downloads to recorded changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using System.Linq;
using System.Runtime.CompilerServices;
using com.phoenix.v1;

using VeldaBex.SEMObjects;
using System.Net.Sockets;
using System.Threading;
using VeldaBex.Shared;
using System.Data.SQLite;
using System.Data;

namespace VeldaBex.PhoenixManagementObjects
{
	public sealed partial class PhoenixOnlineService : ISEMOnlineService
	{
		/// <summary>
		/// Shared by DoProcedureCall and DoFunctionCall: the pause in milliseconds before each
		/// retry, and how many retries follow the first attempt. With 500 and 3, a call that keeps
		/// failing is tried four times and waits 1.5 seconds in total before the exception escapes.
		/// Both are static and not readonly, so any change affects every later retry.
		/// </summary>
		private static int WaitMSecOnTimeoutException = 500;
		private static int TimeoutRetryTimes = 3;


        #region Account changed object list
		/// <summary>
		/// Keyed by account ID and read by both GetChildObjects overloads. When an account has an
		/// entry, keyword and ad downloads use the IDs, statuses and deletions it records instead
		/// of asking the service for full ID lists. It is a plain Dictionary with no locking in the
		/// code shown.
		/// </summary>
		public static Dictionary<long, ChangedItemsForAccount> AccountChangedList = new Dictionary<long, ChangedItemsForAccount>(10);
        #endregion

		#region Posion compare
		/// <summary>
		/// Orders service failures by their position field. CollectErrorMessage sorts a header's
		/// failures with it, so all failures for the same submitted item end up next to each other.
		/// The single Instance is created once by the static constructor and reused.
		/// </summary>
		class PosionCompare : IComparer<Failure>
		{
			public int Compare(Failure x, Failure y)
			{
				return x.position.CompareTo(y.position);
			}

			public static PosionCompare Instance { get; private set; }

			static PosionCompare()
			{
				Instance = new PosionCompare();
			}
		}
		#endregion

		#region Private members
        /// <summary>
        /// Backing field for the OnlineService singleton. The static service factories read their
        /// Timeout from this instance, not from the object that calls them.
        /// </summary>
        private static PhoenixOnlineService onlineService;
        
		/// <summary>
		/// Set by CheckResHeaderAndThrow when it records its first failure with code 220. Once set,
		/// later code-220 failures on this instance are no longer reported by that method.
		/// </summary>
		internal bool Has220Error;
		#endregion

		/// <summary>
		/// Default batch sizes. Campaign creation and campaign update still send one plan per
		/// request, so MaxNumberOfPlansInBatch only affects plan deletion and plan download.
		/// </summary>
		public PhoenixOnlineService()
		{
			MaxNumberOfKeywordsInBatch = 400;
			MaxNumberOfAdsInBatch = 400;
			MaxNumberOfPlansInBatch = 40;
			MaxNumberOfUnitsInBatch = 100;
		}

        /// <summary>
        /// Creates the shared instance lazily on first access, with no locking around the null
        /// test.
        /// </summary>
        public static PhoenixOnlineService OnlineService
        {
            get
            {
                if (onlineService == null)
                {
                    onlineService = new PhoenixOnlineService();
                }
                return onlineService;
            }
        }

		#region ISEMOnlineService Members

		IServiceProvider serviceProvider;
		public System.IServiceProvider ServiceProvider
		{
			get
			{
				return serviceProvider;
			}
			set
			{
				serviceProvider = value;
			}
		}

		/// <summary>
		/// Forwards to the static PhoenixSandBoxSwitcher, so setting it on any instance changes the
		/// mode for all of them. HostUrl below works the same way.
		/// </summary>
		public bool UseSandBox
		{
			get
			{
                return PhoenixSandBoxSwitcher.UseSandBox;
			}
			set
			{
                PhoenixSandBoxSwitcher.UseSandBox = value;
			}
		}

		public string HostUrl
		{
			get
			{
                return PhoenixSandBoxSwitcher.ServiceHost;
			}
			set
			{
                PhoenixSandBoxSwitcher.ServiceHost = value;
			}
		}

		public int MaxNumberOfKeywordsInBatch { get; set; }

		public int MaxNumberOfPlansInBatch { get; set; }

		public int MaxNumberOfUnitsInBatch { get; set; }

		public int MaxNumberOfAdsInBatch { get; set; }
		
		/// <summary>
		/// The static proxy factories read this value through the OnlineService singleton when they
		/// build each proxy. Setting it on a different instance does not change the proxy timeout.
		/// </summary>
		public int OnlineTimeOut { get; set; }

        public int CommandTimeOut { get; set; }

		public string PerformanceWorkingFolder { get; set; }
        
		public string SqlConnectionString { get; set; }

		event EventHandler<SEMManagementProgressEventArgs> progressEventHandler;
		/// <summary>
		/// The add and remove accessors are marked Synchronized, so for this instance event they
		/// lock on the object itself while they change the delegate list.
		/// </summary>
		public event EventHandler<SEMManagementProgressEventArgs> ProgressEventHandler
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				progressEventHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				progressEventHandler -= value;
			}
		}

		internal bool IsCancel { get; set; }

		#region SEMService methods
		/// <summary>
		/// Copies the user's name, password and token into the SOAP header. The target is the
		/// account name, or null when no account is given, as in GetManagedAccounts, which works at
		/// user level.
		/// </summary>
		private static AuthHeader GetAuthHeader(PhoenixUser user, PhoenixAccount account)
		{
            AuthHeader header = new AuthHeader();
			header.username = user.UserName;
			header.password = user.Password;
			header.token = user.Token;
			if (account != null)
				header.target = account.Name;
			else
				header.target = null;
            return header;
		}

        /// <summary>
        /// Proxy factory used throughout the class. A null user, including one that became null
        /// through an "as" cast from another user type, raises ArgumentException. Every call
        /// returns a new proxy, so ResHeaderValue on it reflects only calls made through that
        /// proxy. The plan, unit, keyword and idea factories below follow the same pattern.
        /// </summary>
        private static EditorAccountService GetAccountService(PhoenixUser user, PhoenixAccount account)
		{
			if (user == null)
			{
				throw new ArgumentException();
			}

            return new EditorAccountService
            {
                AuthHeaderValue = GetAuthHeader(user, account),
                Timeout = OnlineService.OnlineTimeOut
            };
		}

        private static EditorPlanService GetPlanService(PhoenixUser user, PhoenixAccount account)
		{
            if (user == null)
            {
                throw new ArgumentException();
            }
            return new EditorPlanService()
            {
                AuthHeaderValue = GetAuthHeader(user, account),
                Timeout = OnlineService.OnlineTimeOut
            };
		}

        private static EditorUnitService GetUnitService(PhoenixUser user, PhoenixAccount account)
		{
            if (user == null)
            {
                throw new ArgumentException();
            }
            return new EditorUnitService()
            {
                AuthHeaderValue = GetAuthHeader(user, account),
                Timeout = OnlineService.OnlineTimeOut
            };
		}

        private static EditorKeywordService GetKeywordService(PhoenixUser user, PhoenixAccount account)
		{
            if (user == null)
            {
                throw new ArgumentException();
            }
            return new EditorKeywordService()
            {
                AuthHeaderValue = GetAuthHeader(user, account),
                Timeout = OnlineService.OnlineTimeOut
            };
		}

        private static EditorIdeaService GetIdeaService(PhoenixUser user, PhoenixAccount account)
		{
            if (user == null)
            {
                throw new ArgumentException();
            }
            return new EditorIdeaService()
            {
                AuthHeaderValue = GetAuthHeader(user, account),
                Timeout = OnlineService.OnlineTimeOut
            };
		}

		/// <summary>
		/// The same factory pattern as the private ones above, but public so callers outside this
		/// class can get a report proxy with the same header and singleton timeout.
		/// </summary>
		public static EditorReportService GetReportService(PhoenixUser user, PhoenixAccount account)
		{
			if (user == null)
			{
				throw new ArgumentException();
			}
			return new EditorReportService()
			{
				AuthHeaderValue = GetAuthHeader(user, account),
				Timeout = OnlineService.OnlineTimeOut
			};
		}

		#region Utility methods
		/// <summary>
		/// Compare the two schedule value arrays and decide if the elements in the two arrays are the same but in the different order.
		/// </summary>
		/// <param name="arrA">The first array for comparing.</param>
		/// <param name="arrB">The second array for comparing.</param>
		/// <returns>
		/// 1.equal and in order -> true
		/// 2.both array is null -> true
		/// 3.both array is empty -> true
		/// 4.one array is null or empty and the other has at least one element -> false
		/// 5.one array length are not match the other -> false
		/// 6.one or more pairs of elements on the same position are different -> false
		/// </returns>
		private static bool CompareScheduleArrayWithOrder(ScheduleTypeSchedule[] arrA,
			ScheduleTypeSchedule[] arrB)
		{
			// A null array and an empty array count as different: this test returns false before
			// lengths are ever compared. Only two nulls, or two arrays of equal length, reach the
			// later checks.
			if ((arrA == null && arrB != null) || (arrA != null && arrB == null))
			{
				return false;
			}
			if (arrA == null && arrB == null)
			{
				return true;
			}
			if (arrA.Length != arrB.Length)
			{
				return false;
			}

			// Compares end time, start time and weekday position by position. The elements must be
			// non-null, since each one is dereferenced. Arrays holding the same entries in a
			// different order compare as unequal.
			for (int i = 0; i < arrA.Length; i++)
			{
				if (arrA[i].endTime != arrB[i].endTime)
				{
					return false;
				}
				if (arrA[i].startTime != arrB[i].startTime)
				{
					return false;
				}
				if (arrA[i].weekDay != arrB[i].weekDay)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Turns a response header's failures into one exception for the whole call. Consecutive
		/// failures with the same position are grouped, each group is matched to the next object in
		/// processObjs, and each failure is formatted through OutputFailure. An object with several
		/// failures gets them joined by CR-LF. The method returns normally when the header is null
		/// or empty, or when every failure was skipped. The startIdx argument plays no part in the
		/// matching.
		/// </summary>
		private void CheckResHeaderAndThrow(IEnumerable<SEMObjectBase> processObjs, ResHeader rh, int startIdx)
		{
			StringBuilder errorMessage = new StringBuilder(1024);
			List<SEMObjectBase> objBatch = processObjs.ToList();
			Dictionary<SEMObjectBase, string> failedObjects = new Dictionary<SEMObjectBase, string>(1);
			if (rh != null && rh.failures != null && rh.failures.Length > 0)
            {
				// Example: failures at positions 3, 3 and 7 with processObjs [a, b]. objIdx
				// becomes 0 for both 3s and 1 for the 7, so a gets two messages and b gets one.
				// The position values only mark where a new group starts; they are never used as
				// indexes.
				int objIdx = -1;
				int lastPosition = -1;
				for (int i = 0; i < rh.failures.Length; i++)
                {
					Failure fl = rh.failures[i];
					if (fl.position != lastPosition)
					{
						lastPosition = fl.position;
						objIdx++;
					}
                    // objIdx has already advanced for this failure, so skipping it keeps the later
                    // failures matched to the right objects. The first code-220 failure is still
                    // reported and only then sets the flag.
                    if (fl.code == 220 && Has220Error)
                        continue;

					// Each run of consecutive failures with the same position is matched to the
					// next object in objBatch, so the caller must pass exactly one object per
					// distinct reported position in the same order. If there are fewer objects
					// than such runs, the indexer throws ArgumentOutOfRangeException.
					SEMObjectBase failedObj = objBatch[objIdx];
					if (failedObjects.ContainsKey(failedObj))
						failedObjects[failedObj] += "\r\n" + OutputFailure(fl);
					else
						failedObjects.Add(failedObj, OutputFailure(fl));
					errorMessage.Append("\r\n").Append(OutputFailure(fl));

                    if (fl.code == 220)
                    {
                        Has220Error = true;
                    }
				}
            }

            if (failedObjects.Count > 0)
            {
				// failedObjects is non-empty only if at least one message was appended, and each
				// one starts with CR-LF, so removing two characters drops exactly the leading
				// separator.
				errorMessage.Remove(0, 2);

				throw new SEMObjectOnlineServiceException(
					failedObjects,
					errorMessage.ToString(), null);
            }
		}

		/// <summary>
		/// Formats one service failure from its numeric code and its content text.
		/// </summary>
		internal static string OutputFailure(Failure fl)
		{
            return GetErrorMessage(fl.code, fl.content);
		}

		internal static string GetErrorMessage(int code, string content)
		{
			// Joins code and content with a tab and lets PhoenixUploadErrorEngine turn the pair
			// into the message users see. The catch blocks in this class pass -1 with an exception
			// message, or a SOAP fault code with empty content.
			return PhoenixUploadErrorEngine.Instance.GetErrorMessage(code + "\t" + content);
		}

        /// <summary>
        /// Reads the last saved copy of each changed object from the local "_bak" table of its
        /// type. The result lines up index for index with changedObjects, which is what lets
        /// UpdateObjects pair objBackup[i] with objList[i]. A null input returns null. The reader
        /// lock is held for the whole read and is released in finally, even if a query throws.
        /// </summary>
        private List<SEMObjectBase> GetOriginalObjects(SEMAccountBase account, IEnumerable<SEMObjectBase> changedObjects)
        {
            if (changedObjects == null)
            {
                return null;
            }

            List<SEMObjectBase> results = new List<SEMObjectBase>(changedObjects.Count());
            // Every object is assumed to share the first object's type. An empty sequence makes
            // First throw InvalidOperationException, which is why the callers return early when
            // the list is empty.
            SEMObjectDetailType objType = changedObjects.First().ObjectDetailType;
            try
            {
                // A timeout of -1 waits as long as needed for the shared reader lock instead of
                // failing.
                SEMObjectLockManager.RWLock.AcquireReaderLock(-1);
                using (SQLiteConnectionObject cnnObj = SQLiteConnectionPoolManager.GetSQLiteConnection(ConnectionManager.GetConnectionString(account)))
                {
                    SQLiteConnectionObject.DoProcedureCall(cnnObj, () =>
                    {
                        SQLiteConnection cnn = cnnObj.Connection;
                        using (SQLiteCommand commandSel = new SQLiteCommand(cnn))
                        {
                            foreach (SEMObjectBase obj in changedObjects)
                            {
                                // One query per object, with the ID passed as a parameter. Only
                                // the table name comes from the enum. For a keyword the table name
                                // is built from SEMObjectDetailType.Keyword and the row is
                                // converted to a PhoenixOrderItem.
                                commandSel.CommandText = "select * from tbl" + objType.ToString() + "_bak where id=@id";
                                commandSel.Parameters.Clear();
                                commandSel.Parameters.AddWithValue("@id", obj.ID);
                                using (IDataReader reader = commandSel.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        SEMObjectBase ret = null;
                                        switch (objType)
                                        {
                                            case SEMObjectDetailType.Account:
                                                ret = PhoenixAccount.ConvertReaderToPhoenixAccount(reader);
                                                break;
                                            case SEMObjectDetailType.Ad:
                                                ret = PhoenixAd.ConvertReaderToPhoenixAd(reader);
                                                break;
                                            case SEMObjectDetailType.AdGroup:
                                                ret = PhoenixAdGroup.ConvertReaderToPhoenixAdGroup(reader);
                                                break;
                                            case SEMObjectDetailType.Campaign:
                                                ret = PhoenixCampaign.ConvertReaderToPhoenixCampaign(reader);
                                                break;
                                            case SEMObjectDetailType.Keyword:
                                                ret = PhoenixOrderItem.ConvertReaderToPhoenixOrderItem(reader);
                                                break;
                                            case SEMObjectDetailType.User:
                                                ret = PhoenixUser.ConvertReaderToPhoenixUser(reader);
                                                break;
                                            default:
                                                throw new ApplicationException("wrong type here");
                                        }
                                        results.Add(ret);
                                        
                                    }
                                    else
                                    {
                                        // With no saved row, a placeholder built from -1 is added
                                        // so the list stays aligned. UpdateObjects treats an
                                        // original with a negative ID as having no baseline and
                                        // sends every compared field.
                                        switch (objType)
                                        {
                                            case SEMObjectDetailType.Account:
                                                results.Add(new PhoenixAccount(-1));
                                                break;
                                            case SEMObjectDetailType.Ad:
                                                results.Add(new PhoenixAd(-1));
                                                break;
                                            case SEMObjectDetailType.AdGroup:
                                                results.Add(new PhoenixAdGroup(-1));
                                                break;
                                            case SEMObjectDetailType.Campaign:
                                                results.Add(new PhoenixCampaign(-1));
                                                break;
                                            case SEMObjectDetailType.Keyword:
                                                results.Add(new PhoenixOrderItem(-1));
                                                break;
                                            case SEMObjectDetailType.User:
                                                results.Add(new PhoenixUser(-1));
                                                break;
                                            default:
                                                throw new ApplicationException("wrong type here");
                                        }
                                    }
                                }
                            }
                        }
                    });

                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                SEMObjectLockManager.RWLock.ReleaseReaderLock();
            }
            
            return results;
        }
        #endregion

        /// <summary>
        /// Only sets IsCancel. Nothing in this class polls it, so stopping depends on whatever code
        /// reads the flag.
        /// </summary>
        public void Cancel()
        {
            IsCancel = true;
        }

        /// <summary>
        /// A user of any other type than PhoenixUser becomes null here and makes GetAccountService
        /// throw ArgumentException. The account list is requested once, without the retry wrapper.
        /// CheckUserPwd relies on this call failing when the credentials are rejected.
        /// </summary>
        public IEnumerable<AccountListType> GetManagedAccounts(SEMUserBase user)
        {
            PhoenixUser phoenixUser = user as PhoenixUser;
            EditorAccountService service = GetAccountService(phoenixUser, null);
            return service.getAccountList();
        }

        /// <summary>
        /// Downloads the children of one type under parent. For the account level it fetches the
        /// account info directly. For the other levels it first obtains the child IDs, from the
        /// service or from AccountChangedList, and then hands them to the ID-based overload, which
        /// fetches the objects in batches. account must be non-null, since its ID is read first,
        /// and it must be a PhoenixAccount for every case except Account.
        /// </summary>
        public IEnumerable<SEMObjectBase> GetChildObjects(SEMAccountBase account, SEMObjectBase parent, SEMObjectDetailType childObjectType)
        {   
            ChangedItemsForAccount changedItems = null;
            AccountChangedList.TryGetValue(account.ID, out changedItems);

            switch (childObjectType)
            {
                case SEMObjectDetailType.Account:
                    PhoenixAccount acct = new PhoenixAccount(parent as PhoenixUser, account == null ? parent.ID : account.ID);
                    acct.Name = account.Name;
                    // True only when the account has no entry in AccountChangedList, that is, when
                    // no server-side change list is waiting to be reviewed.
                    acct.ReviewedServerSideChange = changedItems == null;
                    acct.LocalStatus = SEMObjectStatus.Normal;
                    PhoenixUser user = parent as PhoenixUser;
                    EditorAccountService acctSvc = GetAccountService(user, account as PhoenixAccount);
                    AccountInfoType result = DoFunctionCall(() => { return acctSvc.getAccountInfo(); });
                    // The new account object is the single object matched to any failures. The
                    // quota values below are then read from the same header, so that header must
                    // be present after a successful call.
                    CheckResHeaderAndThrow(new SEMObjectBase[] { acct }, acctSvc.ResHeaderValue, 0);

                    acct.NativeObject = result;
                    acct.SetQuota(acctSvc.ResHeaderValue.quota);
                    acct.SetRQuota(acctSvc.ResHeaderValue.rquota);

                    // flBudgetSpecified separates "no budget" from a budget of zero, so an
                    // unspecified budget becomes null instead of 0.
                    if (result.flBudgetSpecified)
                    {
                        acct.Budget = result.flBudget;
                    }
                    else
                    {
                        acct.Budget = null;
                    }

                    acct.StartDate = null;

                    acct.ExcludeIp = result.excludeIp;
                    acct.RegionTarget = result.regionTarget;
                    acct.LastDownloadDate = null;
                    return new SEMObjectBase[] { acct };

                case SEMObjectDetailType.Campaign:
                    // All plan IDs of the account are fetched with retry, and any failure is
                    // blamed on parent. The objects themselves are then fetched in batches of
                    // MaxNumberOfPlansInBatch by the ID-based overload.
                    EditorPlanService campaignService = 
                        GetPlanService((account as PhoenixAccount).ParentUser, account as PhoenixAccount);
						int[] results = DoFunctionCall(() => {
							return campaignService.getAllPlanId();
						});
						CheckResHeaderAndThrow(new SEMObjectBase[] { parent }, campaignService.ResHeaderValue, 0);

                    return GetChildObjects(account, parent, childObjectType, results);

                case SEMObjectDetailType.AdGroup:
                    EditorUnitService adGroupService =
                        GetUnitService((account as PhoenixAccount).ParentUser, account as PhoenixAccount);
                    int[] results2 = DoFunctionCall(() =>
                        {
                            return adGroupService.getUnitIdByPlanId((int)parent.ID);
                        });
						CheckResHeaderAndThrow(new SEMObjectBase[] { parent }, adGroupService.ResHeaderValue, 0);

					return GetChildObjects(account, parent, childObjectType, results2);

                case SEMObjectDetailType.Keyword:
                    EditorKeywordService keywordService =
                        GetKeywordService((account as PhoenixAccount).ParentUser, account as PhoenixAccount);

                    int[] results3 = null;
					// 增量下载: 没有更新的, 使用本地的
					if (changedItems == null)
					{
						results3 = DoFunctionCall(() =>
							{
								return keywordService.getKeywordIdByUnitId((int)parent.ID, false, true);
							});
						CheckResHeaderAndThrow(new SEMObjectBase[] { parent }, keywordService.ResHeaderValue, 0);
					}
					else
					{
						// In incremental mode only the keyword IDs recorded for this unit are
						// fetched. A unit with no entry gets an empty array. The ID-based overload
						// can still return deleted keywords for it from DeletedKeywords.
						List<int> keywordIds = null;
						if (changedItems.AdGroupKeywordIds.TryGetValue(parent.ID, out keywordIds))
						{
							results3 = keywordIds.ToArray();
						}
						else
						{
							results3 = new int[] { };
						}
					}

					return GetChildObjects(account, parent, childObjectType, results3);

                case SEMObjectDetailType.Ad:
                    EditorIdeaService adService =
                        GetIdeaService((account as PhoenixAccount).ParentUser, account as PhoenixAccount);

                    int[] results4 = null;
					// 增量下载: 没有更新的, 使用本地的
					if (changedItems == null)
					{
						results4 = DoFunctionCall(() =>
							{
								return adService.getIdeaIdByUnitId((int)parent.ID, false, true);
							});
						CheckResHeaderAndThrow(new SEMObjectBase[] { parent }, adService.ResHeaderValue, 0);
					}
					else
					{
						List<int> ideaIds = null;
						if (changedItems.AdGroupAdIds.TryGetValue(parent.ID, out ideaIds))
						{
							results4 = ideaIds.ToArray();
						}
						else
						{
							results4 = new int[] { };
						}
					}

					return GetChildObjects(account, parent, childObjectType, results4);

                default:
                    throw new NotImplementedException();
            }
        }
        
        /// <summary>
        /// Creates objects on the server and returns the new IDs. A null or empty input returns
        /// null, not an empty list. Batches run one after another, and a failed batch does not stop
        /// the later ones. If anything failed, the method throws a create exception that carries
        /// both the failed objects and every ID created so far.
        /// </summary>
        public IEnumerable<long> CreateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects)
        {
            if (objects == null)
                return null;

            List<SEMObjectBase> objList = new List<SEMObjectBase>(objects);

            if (objList.Count == 0)
                return null;

            // The first object's type chooses the branch. The Cast calls below throw
            // InvalidCastException if any later object has a different concrete type.
            SEMObjectDetailType objDetailType = objList[0].ObjectDetailType;

            StringBuilder errorMessage = new StringBuilder(1024);
            List<long> idsCreated = new List<long>(10);
            Dictionary<SEMObjectBase, string> failedObjects =
                new Dictionary<SEMObjectBase, string>(10);

            int startIndex = 0;

            switch (objDetailType)
            {
                case SEMObjectDetailType.Account:
                    throw new NotImplementedException();

                case SEMObjectDetailType.Campaign:
                    EditorPlanService planService =
                        GetPlanService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                    
					List<PhoenixCampaign> campaigns = objList.Cast<PhoenixCampaign>().ToList();

                    while (startIndex < campaigns.Count)
                    {
						// addPlan takes a single plan, so each request holds exactly one campaign
						// and end is always startIndex + 1.
						int end = Math.Min(startIndex + 1, campaigns.Count);
						int[] createdPlanIds = null;
                        try
                        {
							createdPlanIds = planService.addPlan(campaigns[startIndex].NativeCampaign);
							CollectErrorMessage(planService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);

							if (createdPlanIds != null)
							{
								// Only positive IDs are kept, so the returned list is not aligned
								// with the input. For example, three keywords where the second
								// failed may come back as two IDs. Failures are matched through
								// the header instead.
								idsCreated.AddRange(createdPlanIds.Select(x => (long)x).Where(c => c > 0));
							}
                        }
                        catch (SoapHeaderException ex)
                        {
                            // The SOAP fault code name is parsed as an integer. Every object in
                            // the current batch is then marked failed with the same message, since
                            // the fault applies to the whole request.
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj, 
                                    GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            }
                        }
                        catch(Exception ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(-1, ex.Message));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(-1, ex.Message));
                            }
                        }
                        finally
                        {
							// Runs after either catch as well, so a failed batch is recorded and
							// the loop moves on to the next range instead of repeating the same
							// one.
							startIndex = end;
                        }
                    }
                    // Thrown only after all batches have run. idsCreated lets the caller keep the
                    // objects that were created even though the call as a whole fails.
                    if (failedObjects.Count > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceCreateException(failedObjects,
                            idsCreated, errorMessage.ToString(), null);
                    }
                    return idsCreated;

                case SEMObjectDetailType.AdGroup:
                    EditorUnitService adGroupService =
                        GetUnitService(account.ParentUser as PhoenixUser, account as PhoenixAccount);

					List<PhoenixAdGroup> adGroups = objList.Cast<PhoenixAdGroup>().ToList();

					while (startIndex < adGroups.Count)
                    {
						// Batch ranges are half-open. For 250 ad groups with a batch size of 100,
						// the loop sends [0,100), [100,200) and [200,250).
						int end = Math.Min(startIndex + MaxNumberOfUnitsInBatch, adGroups.Count);
						int[] createdAdGroupIds = null;
                        try
                        {
							createdAdGroupIds = adGroupService.addUnit(adGroups.GetRange(startIndex, end - startIndex).Select(x => x.NativeAdGroup).ToArray());

							// Failure positions are relative to the batch, so startIndex is passed
							// in to map them onto objList. A failure at position 5 of the second
							// batch above belongs to objList[105].
							CollectErrorMessage(adGroupService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);

							if (createdAdGroupIds != null)
							{
								idsCreated.AddRange(createdAdGroupIds.Select(x => (long)x).Where(c => c > 0));
							}
                        }
                        catch (SoapHeaderException ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            }
                        }
                        catch (Exception ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(-1, ex.Message));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(-1, ex.Message));
                            }
                        }
                        finally
                        {
							startIndex = end;
                        }
                    }
                    if (failedObjects.Count > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceCreateException(failedObjects,
                            idsCreated, errorMessage.ToString(), null);
                    }
                    return idsCreated;

                case SEMObjectDetailType.Keyword:
                    EditorKeywordService keywordService =
                        GetKeywordService(account.ParentUser as PhoenixUser, account as PhoenixAccount);

                    List<PhoenixOrderItem> keywords = objList.Cast<PhoenixOrderItem>().ToList();

					while (startIndex < keywords.Count)
                    {
						int end = Math.Min(startIndex + MaxNumberOfKeywordsInBatch, keywords.Count);
						int[] createdKeywordIds = null;
                        try
                        {
							createdKeywordIds = keywordService.addKeyword(
								keywords.GetRange(startIndex, end - startIndex).Select(x => x.NativeKeyword).ToArray());

							CollectErrorMessage(keywordService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);

							if (createdKeywordIds != null)
							{
								idsCreated.AddRange(createdKeywordIds.Select(x => (long)x).Where(c => c > 0));
							}
                        }
                        catch (SoapHeaderException ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            }
                        }
                        catch (Exception ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(-1, ex.Message));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(-1, ex.Message));
                            }
                        }
                        finally
                        {
							startIndex = end;
                        }
                    }
                    if (failedObjects.Count > 0)
                    {
                        throw new SEMObjectOnlineServiceCreateException(failedObjects,
                            idsCreated, errorMessage.ToString(), null);
                    }

                    return idsCreated;

                case SEMObjectDetailType.Ad:
                    EditorIdeaService adService =
                        GetIdeaService(account.ParentUser as PhoenixUser, account as PhoenixAccount);

					List<PhoenixAd> ads = objList.Cast<PhoenixAd>().ToList();

					while (startIndex < ads.Count)
                    {
						int end = Math.Min(startIndex + MaxNumberOfAdsInBatch, ads.Count);
						int[] createdAdIds = null;
                        try
                        {
							createdAdIds = adService.addIdea(ads.GetRange(startIndex, end - startIndex).Select(x => x.NativeAd).ToArray());

							CollectErrorMessage(adService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);

							if (createdAdIds != null)
							{
								idsCreated.AddRange(createdAdIds.Select(x => (long)x).Where(c => c > 0));
							}
                        }
                        catch (SoapHeaderException ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            }
                        }
                        catch (Exception ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(-1, ex.Message));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(-1, ex.Message));
                            }
                        }
                        finally
                        {
							startIndex = end;
                        }
                    }
                    if (failedObjects.Count > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceCreateException(failedObjects,
                            idsCreated, errorMessage.ToString(), null);
                    }
                    return idsCreated;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Sends each changed object as a partial record that holds its ID and only the fields that
        /// differ from the backup in the local _bak table. Calls are wrapped in DoProcedureCall for
        /// retry. Failures are collected per batch, and once at least one message exists, a single
        /// SEMObjectOnlineServiceException is thrown after all batches have run. A null or empty
        /// input does nothing.
        /// </summary>
        public void UpdateObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects)
        {            
            if (objects == null)
                return;

            List<SEMObjectBase> objList = new List<SEMObjectBase>(objects);

            if (objList.Count == 0)
                return;

            SEMObjectDetailType objDetailType = objList[0].ObjectDetailType;

            Dictionary<SEMObjectBase, string> failedObjects =
                new Dictionary<SEMObjectBase, string>(objList.Count);
            StringBuilder errorMessage = new StringBuilder(1024);

            // Read before any request is sent, and aligned with objList by index. This is where
            // the baseline for the field comparisons below comes from.
            List<SEMObjectBase> objBackup = GetOriginalObjects(account, objList);

            int startIndex = 0;

            switch (objDetailType)
            {
                case SEMObjectDetailType.Account:
                    // Exactly one account per call. Its own name becomes the header target,
                    // because the proxy is built from objects.First() and not from the account
                    // argument. The loop below therefore runs once.
                    if (objects == null || objects.Count() != 1)
                        throw new ArgumentException("Can only update one account at a time");
                    List<AccountInfoType> aits = new List<AccountInfoType>(objList.Count);
                    
                    EditorAccountService accountService =
                        GetAccountService(account.ParentUser as PhoenixUser, objects.First() as PhoenixAccount);
                    while (startIndex < objList.Count)
					{
                        int end = Math.Min(startIndex + 1, objList.Count);
						for (int i = startIndex; i < end; i++)
						{
							PhoenixAccount accOriginal = objBackup[i] as PhoenixAccount;
							PhoenixAccount accNew = objList[i] as PhoenixAccount;
							AccountInfoType ait = new AccountInfoType();
							// The budget is always sent. A null budget goes out as 0 with
							// flBudgetSpecified set to false, so the service can tell it apart
							// from a real zero.
							ait.flBudget = accNew.Budget ?? 0;
							ait.flBudgetSpecified = accNew.Budget.HasValue;
						
							// A negative backup ID means no saved copy was found. The list is then
							// sent in full instead of being compared.
							if (accOriginal.ID < 0
								|| !ObjectListUtility.CompareStringArrayWithOrder(accOriginal.RegionTarget, accNew.RegionTarget, true))
							{
								// GetUpdateValue turns null into an empty array, so a list that
								// changed to null is still sent as a value and not left null like
								// the fields that did not change.
								ait.regionTarget = GetUpdateValue(accNew.RegionTarget);
							}
							if (accOriginal.ID < 0
								|| !ObjectListUtility.CompareStringArrayWithOrder(accOriginal.ExcludeIp, accNew.ExcludeIp, true))
							{
								ait.excludeIp = GetUpdateValue(accNew.ExcludeIp);
							}
				
							aits.Add(ait);
						}

						try
						{
							// Only the single AccountInfoType built above is copied into the
							// request.
							AccountInfoType req = aits.FirstOrDefault();
							updateAccountInfoRequest updateAccountInfoReq = new updateAccountInfoRequest();
							updateAccountInfoReq.excludeIp = req.excludeIp;
							updateAccountInfoReq.flBudget = req.flBudget;
							updateAccountInfoReq.regionTarget = req.regionTarget;
							DoProcedureCall(() => {
								accountService.updateAccountInfo(updateAccountInfoReq);
							});
							CollectErrorMessage(accountService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);
						}
						catch (SoapHeaderException ex)
						{
							errorMessage.Append("\r\n").Append(GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
							{
								failedObjects.Add(obj,
									GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							}
						}
						catch (Exception ex)
						{
							errorMessage.Append("\r\n").Append(GetErrorMessage(-1, ex.Message));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
							{
								failedObjects.Add(obj,
									GetErrorMessage(-1, ex.Message));
							}
						}
						finally
						{
							startIndex = end;
						}
					}
                    // Unlike CreateObjects, the test is on the message text. Any collected
                    // failure, or any caught exception, makes the whole call throw after
                    // processing.
                    if (errorMessage.Length > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects, errorMessage.ToString(), null);
                    }

                    break;                    
                     
                case SEMObjectDetailType.Campaign:
                    List<PlanType> plansToUpdate = new List<PlanType>(objList.Count);
                    EditorPlanService planService =
                        GetPlanService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                    while (startIndex < objList.Count)
                    {
                        plansToUpdate.Clear();
                        // updatePlanRequest carries one plan, so campaigns are updated one per
                        // request no matter what MaxNumberOfPlansInBatch is set to.
                        int end = startIndex + 1;
                        for (int i = startIndex; i < end; i++)
                        {
                            PhoenixCampaign campOriginal = objBackup[i] as PhoenixCampaign;
                            PhoenixCampaign campNew = objList[i] as PhoenixCampaign;
							// A fresh campaign holding only the ID. Each field copied in below is
							// one the service is asked to change. Fields that match the backup
							// stay unset.
							PhoenixCampaign updatePlan = new PhoenixCampaign(campNew.ID);
							if (campOriginal.ID < 0 || campOriginal.Pause != campNew.Pause)
							{
								updatePlan.Pause = campNew.Pause;
							}
							if (campOriginal.ID < 0 || campOriginal.Name != campNew.Name)
							{
								updatePlan.Name = campNew.Name;
							}
							if (campOriginal.ID < 0 || campOriginal.Budget != campNew.Budget)
							{
								updatePlan.Budget = campNew.Budget;
							}
							if (campOriginal.ID < 0
								|| !ObjectListUtility.CompareStringArrayWithOrder(campOriginal.RegionTarget, campNew.RegionTarget, true))
							{
								updatePlan.RegionTarget = GetUpdateValue(campNew.RegionTarget);
							}
							if (campOriginal.ID < 0
								|| !ObjectListUtility.CompareStringArrayWithOrder(campOriginal.ExcludeIp, campNew.ExcludeIp, true))
							{
								updatePlan.ExcludeIp = GetUpdateValue(campNew.ExcludeIp);
							}
							if (campOriginal.ID < 0
								|| !ObjectListUtility.CompareStringArrayWithOrder(campOriginal.ExcludeWord, campNew.ExcludeWord, true))
							{
								updatePlan.ExcludeWord = GetUpdateValue(campNew.ExcludeWord);
							}
							if (campOriginal.ID > 0
								|| !CompareScheduleArrayWithOrder(campOriginal.Schedule, campNew.Schedule))
							{
								updatePlan.Schedule = campNew.Schedule;
							}
							if (campOriginal.ID < 0
								|| campOriginal.ShowProb != campNew.ShowProb)
							{
								updatePlan.ShowProb = campNew.ShowProb;
							}

                            plansToUpdate.Add(updatePlan.NativeCampaign);
                        }
                        try
                        {
                            updatePlanRequest updatePlanReq = new updatePlanRequest();
                            // FirstOrDefault takes the one plan built in this pass, because the
                            // list is cleared at the top of each pass.
                            updatePlanReq.plans = plansToUpdate.FirstOrDefault();
                            DoProcedureCall(() => {
                                planService.updatePlan(updatePlanReq);
                            });
                            CollectErrorMessage(planService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);
                        }
                        catch (SoapHeaderException ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            }
                        }
                        catch (Exception ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(-1, ex.Message));
                            foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(-1, ex.Message));
                            }
                        }
                        finally
                        {
                            startIndex = end;
                        }
                    }
                    if (errorMessage.Length > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects, errorMessage.ToString(), null);
                    }

                    break;                    

                case SEMObjectDetailType.AdGroup:
                    List<UnitType> adgroupsToUpdate = new List<UnitType>(objList.Count);
                    EditorUnitService unitService =
                        GetUnitService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                    while (startIndex < objList.Count)
					{
                        adgroupsToUpdate.Clear();
                        // Ad groups are batched up to MaxNumberOfUnitsInBatch per updateUnit call,
                        // and each partial record in the array keeps the same order as objList.
                        int end = Math.Min(startIndex + MaxNumberOfUnitsInBatch, objList.Count);
 
						for (int i = startIndex; i < end; i++)
						{
							PhoenixAdGroup adgOriginal = objBackup[i] as PhoenixAdGroup;
							PhoenixAdGroup adgNew = objList[i] as PhoenixAdGroup;

							// Only MaxPrice, Pause, Name and ExcludeWord are compared, and only
							// those that changed are sent.
							PhoenixAdGroup updateAdGroup = new PhoenixAdGroup(adgNew.ID);
							if (adgOriginal.ID < 0
								|| adgOriginal.MaxPrice != adgNew.MaxPrice)
							{
								updateAdGroup.MaxPrice = adgNew.MaxPrice;
							}
							if (adgOriginal.ID < 0
								|| adgOriginal.Pause != adgNew.Pause)
							{
								updateAdGroup.Pause = adgNew.Pause;
							}
							if (adgOriginal.ID < 0
								|| adgOriginal.Name != adgNew.Name)
							{
								updateAdGroup.Name = adgNew.Name;
							}
							if (adgOriginal.ID < 0
								|| !ObjectListUtility.CompareStringArrayWithOrder(adgOriginal.ExcludeWord, adgNew.ExcludeWord, true))
							{
								updateAdGroup.ExcludeWord = GetUpdateValue(adgNew.ExcludeWord);
							}

							adgroupsToUpdate.Add(updateAdGroup.NativeAdGroup);
						}
						try
						{
							DoProcedureCall(() => {
								unitService.updateUnit(adgroupsToUpdate.ToArray());
							});
							CollectErrorMessage(unitService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);
						}
						catch (SoapHeaderException ex)
						{
							errorMessage.Append("\r\n").Append(
								GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
							{
								failedObjects.Add(obj,
									GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							}
						}
						catch (Exception ex)
						{
							errorMessage.Append("\r\n").Append(
								GetErrorMessage(-1, ex.Message));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
							{
								failedObjects.Add(obj,
									GetErrorMessage(-1, ex.Message));
							}
						}
						finally
						{
							startIndex = end;
						}
                    }
                    if (errorMessage.Length > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects, errorMessage.ToString(), null);
                    }

                    break;
                    

                case SEMObjectDetailType.Keyword:
                    List<KeywordType> keywordsToUpdate = new List<KeywordType>(objList.Count);
                    EditorKeywordService keywordService =
                        GetKeywordService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                    while (startIndex < objList.Count)
                    {
                        keywordsToUpdate.Clear();
                        int end = Math.Min(startIndex + MaxNumberOfKeywordsInBatch, objList.Count);
                        
						for (int i = startIndex; i < end; i++)
						{
							PhoenixOrderItem kwOriginal = objBackup[i] as PhoenixOrderItem;
							PhoenixOrderItem kwNew = objList[i] as PhoenixOrderItem;
							// LinkUrl, MatchType, Pause and Price are compared against the backup.
							// The keyword's ID goes into the partial record through the
							// constructor.
							PhoenixOrderItem updateKw = new PhoenixOrderItem(kwNew.ID);
							if (kwOriginal.ID < 0
								|| kwOriginal.LinkUrl != kwNew.LinkUrl)
							{
								updateKw.LinkUrl = kwNew.LinkUrl;
							}
							if (kwOriginal.ID < 0
								|| kwOriginal.MatchType != kwNew.MatchType)
							{
								updateKw.MatchType = kwNew.MatchType;
							}
							if (kwOriginal.ID < 0
								|| kwOriginal.Pause != kwNew.Pause)
							{
								updateKw.Pause = kwNew.Pause;
							}
							if (kwOriginal.ID < 0
								|| kwOriginal.Price != kwNew.Price)
							{
								updateKw.Price = kwNew.Price;
							}

							keywordsToUpdate.Add(updateKw.NativeKeyword);
						}
						try
						{
							DoProcedureCall(() => {
								keywordService.updateKeyword(keywordsToUpdate.ToArray());
							});
							CollectErrorMessage(keywordService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);
						}
						catch (SoapHeaderException ex)
						{
                            //失败时捕捉异常而不是抛出 使跳过错误记录成为可能
							errorMessage.Append("\r\n").Append(
								GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
							{
								failedObjects.Add(obj,
									GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							}
						}
						catch (Exception ex)
						{
							errorMessage.Append("\r\n").Append(
								GetErrorMessage(-1, ex.Message));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
							{
								failedObjects.Add(obj,
									GetErrorMessage(-1, ex.Message));
							}
						}
						finally
						{
							startIndex = end;
						}
                    }
                    if (errorMessage.Length > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects, errorMessage.ToString(), null);
                    }

                    break;
                    

                case SEMObjectDetailType.Ad:
                    List<IdeaType> adsToUpdate = new List<IdeaType>(objList.Count);
                    EditorIdeaService ideaService =
                        GetIdeaService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                    while (startIndex < objList.Count)
                    {
                        adsToUpdate.Clear();
                        int end = Math.Min(startIndex + MaxNumberOfAdsInBatch, objList.Count);
                        for (int i = startIndex; i < end; i++)
                        {
                            PhoenixAd adOriginal = objBackup[i] as PhoenixAd;
                            PhoenixAd adNew = objList[i] as PhoenixAd;
                            PhoenixAd updateAd = new PhoenixAd(adNew.ID);
							if (adOriginal.ID < 0
								|| adOriginal.ParentID != adNew.ParentID)
							{
								updateAd.ParentID = adNew.ParentID;
							}
							if (adOriginal.ID < 0
								|| adOriginal.Pause != adNew.Pause)
							{
								updateAd.Pause = adNew.Pause;
							}
							// Unlike ParentID and Pause, the ad text and URLs are copied every
							// time without comparing them to the backup.
							updateAd.Title = adNew.Title;
							updateAd.Description1 = adNew.Description1;
							updateAd.Description2 = adNew.Description2;
							updateAd.LinkUrl = adNew.LinkUrl;
							updateAd.ShowUrl = adNew.ShowUrl;
							adsToUpdate.Add(updateAd.NativeAd);
						}
						try
						{
							DoProcedureCall(() => {
								ideaService.updateIdea(adsToUpdate.ToArray());
							});
							CollectErrorMessage(ideaService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);
						}
						catch (SoapHeaderException ex)
						{
							errorMessage.Append("\r\n").Append(
								GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
							{
								failedObjects.Add(obj,
									GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
							}
						}
						catch (Exception ex)
						{
							errorMessage.Append("\r\n").Append(
								GetErrorMessage(-1, ex.Message));
							foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
							{
								failedObjects.Add(obj,
									GetErrorMessage(-1, ex.Message));
							}
						}
						finally
						{
							startIndex = end;
						}
                    }
                    if (errorMessage.Length > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects, errorMessage.ToString(), null);
                    }

                    break;                    
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Deletes objects by ID in batches. Each failed batch or reported failure is recorded
        /// against its objects, and one SEMObjectOnlineServiceException is thrown at the end if any
        /// message was collected. A null or empty input returns at once. None of the delete
        /// requests go through the retry helpers.
        /// </summary>
        public void DeleteObjects(SEMAccountBase account, SEMObjectBase parent, IEnumerable<SEMObjectBase> objects)
        {
            if (objects == null)
                return;

            List<SEMObjectBase> objList = new List<SEMObjectBase>(objects);

            if (objList.Count == 0)
                return;

            SEMObjectDetailType objDetailType = objList[0].ObjectDetailType;

            List<SEMObjectBase> objBackup = GetOriginalObjects(account, objList);

            Dictionary<SEMObjectBase, string> failedObjects =
                new Dictionary<SEMObjectBase, string>(objList.Count);
            StringBuilder errorMessage = new StringBuilder(1024);

            int startIndex = 0;

            switch (objDetailType)
            {
                case SEMObjectDetailType.Account:
                    throw new NotImplementedException();

                case SEMObjectDetailType.Campaign:
                    EditorPlanService planService =
                        GetPlanService(account.ParentUser as PhoenixUser, account as PhoenixAccount);

                    while (startIndex < objList.Count)
                    {
                        // Plans are deleted up to MaxNumberOfPlansInBatch (40 by default) per
                        // request. The IDs are narrowed to int for the service.
                        int end = Math.Min(startIndex + MaxNumberOfPlansInBatch, objList.Count);
                        try
                        {
                            planService.deletePlan(
                                objList.GetRange(startIndex, end - startIndex)
                                    .Select(x => (int)x.ID).ToArray());
                            CollectErrorMessage(planService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);
                        }
                        catch (SoapHeaderException ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            }
                        }
                        catch (Exception ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(-1, ex.Message));
                            foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(-1, ex.Message));
                            }
                        }
                        finally
                        {
                            startIndex = end;
                        }
                    }
                    if (errorMessage.Length > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects, errorMessage.ToString(), null);
                    }

                    break;

                case SEMObjectDetailType.AdGroup:
                    while (startIndex < objList.Count)
                    {
                        int end = Math.Min(startIndex + MaxNumberOfUnitsInBatch, objList.Count);
                        try
                        {
                            // Here the proxy is built inside the try block. A null user therefore
                            // fails each batch through the general catch, and every object is
                            // recorded as failed, instead of the exception leaving the method.
                            EditorUnitService unitService =
                                GetUnitService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                            unitService.deleteUnit(
                                objList.GetRange(startIndex, end - startIndex)
                                    .Select(x => (int)x.ID).ToArray());
                            CollectErrorMessage(unitService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);
                        }
                        catch (SoapHeaderException ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                            }
                        }
                        catch (Exception ex)
                        {
                            errorMessage.Append("\r\n").Append(
                                GetErrorMessage(-1, ex.Message));
                            foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                            {
                                failedObjects.Add(obj,
                                    GetErrorMessage(-1, ex.Message));
                            }
                        }
                        finally
                        {
                            startIndex = end;
                        }
                    }
                    if (errorMessage.Length > 0)
                    {
                        errorMessage.Remove(0, 2);
                        throw new SEMObjectOnlineServiceException(failedObjects, errorMessage.ToString(), null);
                    }

                    break;

                case SEMObjectDetailType.Keyword:
                    EditorKeywordService keywordService =
                        GetKeywordService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                    while (startIndex < objList.Count)
                        {
                            int end = Math.Min(startIndex + MaxNumberOfKeywordsInBatch, objList.Count);
                            try
                            {
                                // Each batch sends the int-narrowed IDs of
                                // objList[startIndex..end) in order, so header positions line up
                                // with that slice.
                                keywordService.deleteKeyword(
                                    objList.GetRange(startIndex, end - startIndex)
                                        .Select(x => (int)x.ID).ToArray());
                                CollectErrorMessage(keywordService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);
                            }
                            catch (SoapHeaderException ex)
                            {
                                errorMessage.Append("\r\n").Append(
                                    GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                                foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                                {
                                    failedObjects.Add(obj,
                                        GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                                }
                            }
                            catch (Exception ex)
                            {
                                errorMessage.Append("\r\n").Append(
                                    GetErrorMessage(-1, ex.Message));
                                foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                                {
                                    failedObjects.Add(obj,
                                        GetErrorMessage(-1, ex.Message));
                                }
                            }
                            finally
                            {
                                startIndex = end;
                            }
                        }
                        if (errorMessage.Length > 0)
                        {
                            errorMessage.Remove(0, 2);


                            throw new SEMObjectOnlineServiceException(failedObjects, errorMessage.ToString(), null);
                        }

                        break;                    

                case SEMObjectDetailType.Ad:
                    EditorIdeaService ideaService =
                        GetIdeaService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                    while (startIndex < objList.Count)
                        {
                            int end = Math.Min(startIndex + MaxNumberOfAdsInBatch, objList.Count);
                            try
                            {
                                ideaService.deleteIdea(
                                    objList.GetRange(startIndex, end - startIndex)
                                        .Select(x => (int)x.ID).ToArray());
                                CollectErrorMessage(ideaService.ResHeaderValue, failedObjects, errorMessage, objList, startIndex);
                            }
                            catch (SoapHeaderException ex)
                            {
                                errorMessage.Append("\r\n").Append(
                                    GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                                foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                                {
                                    failedObjects.Add(obj,
                                        GetErrorMessage(int.Parse(ex.Code.Name), string.Empty));
                                }
                            }
                            catch (Exception ex)
                            {
                                errorMessage.Append("\r\n").Append(
                                    GetErrorMessage(-1, ex.Message));
                                foreach (SEMObjectBase obj in objList.GetRange(startIndex, end - startIndex))
                                {
                                    failedObjects.Add(obj,
                                        GetErrorMessage(-1, ex.Message));
                                }
                            }
                            finally
                            {
                                startIndex = end;
                            }
                        }
                        if (errorMessage.Length > 0)
                        {
                            errorMessage.Remove(0, 2);
                            throw new SEMObjectOnlineServiceException(failedObjects, errorMessage.ToString(), null);
                        }

                        break;                    
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 推广状态
        /// </summary>
        /// <param name="semObjects"></param>
        /// <param name="account"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public IEnumerable<SEMObjectBase> ActiveObjects(
            IEnumerable<SEMObjectBase> semObjects, SEMAccountBase account, SEMUserBase user)
        {
            // Activates the keywords or ads that are not yet active, then reads them back to copy
            // the server status into each object's native record. It returns only the objects the
            // status query returned. It gives null when the input is empty or when every object is
            // already active. The user and account are cast directly, so other types throw
            // InvalidCastException.
            if (semObjects.Count() < 1) return null;

            List<int> ids = new List<int>();
            List<SEMObjectBase> objList = new List<SEMObjectBase>();
            SEMObjectDetailType kind = semObjects.FirstOrDefault().ObjectDetailType;
            // ids and objList are filled in step, so ids[k] is the ID of objList[k]. Batch offsets
            // and the IndexOf lookups below depend on this.
            GetAllowableActiveObject(semObjects, kind, out ids, out objList);
            if (ids.Count < 1) return null;

            StringBuilder errorMessage = new StringBuilder();
            Dictionary<SEMObjectBase, string> failedObjects =
                new Dictionary<SEMObjectBase, string>(objList.Count);
            List<SEMObjectBase> returnRes = new List<SEMObjectBase>(objList.Count);

            int startIndex = 0;
            while (startIndex < ids.Count)
            {
                int end = 0;
                // kind is always Keyword or Ad at this point, because GetAllowableActiveObject
                // throws NotImplementedException for any other type. With any other kind, end
                // would stay 0 and the loop would not move forward.
                if (kind == SEMObjectDetailType.Keyword)
                {
                    end = Math.Min(
                        startIndex + MaxNumberOfKeywordsInBatch, ids.Count);
                    EditorKeywordService keywordService =
                        GetKeywordService((PhoenixUser)user, (PhoenixAccount)account);
                    // The activate call is sent once without retry. The status is then read back
                    // with retry for the same ID slice.
                    keywordService.activeKeyword(
                        ids.GetRange(startIndex, end - startIndex).ToArray());

                    //status check
                    KeywordType[] kks = DoFunctionCall(() =>
                        {
                            return keywordService.getKeywordByKeywordId(
                            ids.GetRange(startIndex, end - startIndex).ToArray(), false, true);
                        });
                    // The header checked here is the one from the status query, which replaced the
                    // header of the activate call on the same proxy.
                    CollectErrorMessage(keywordService.ResHeaderValue, 
                        failedObjects, errorMessage, objList, startIndex);
                    foreach (KeywordType kk in kks ?? new KeywordType[0])
                    {
                        // Each returned record is matched to its object by ID. An ID that is not
                        // in ids gives IndexOf -1, which makes the indexer throw. With duplicate
                        // IDs, every result goes to the first matching object.
                        SEMObjectBase semObj = objList[ids.IndexOf(kk.keywordId)];
                        ((KeywordType)semObj.NativeObject).status = kk.status;
                        returnRes.Add(semObj);
                    }
                }
                else if (kind == SEMObjectDetailType.Ad)
                {
                    end = Math.Min(
                        startIndex + MaxNumberOfAdsInBatch, ids.Count);
                    EditorIdeaService adService =
                        GetIdeaService((PhoenixUser)user, (PhoenixAccount)account);
                    adService.activeIdea(
                        ids.GetRange(startIndex, end - startIndex).ToArray());
                    IdeaType[] iql = DoFunctionCall(()=> {
                        return adService.getIdeaByIdeaId(
                        ids.GetRange(startIndex, end - startIndex).ToArray(), false, true);
                    });
                    CollectErrorMessage(adService.ResHeaderValue, 
                        failedObjects, errorMessage, objList, startIndex);
                    foreach (IdeaType iq in iql ?? new IdeaType[0])
                    {
                        SEMObjectBase semObj = objList[ids.IndexOf(iq.ideaId)];
                        ((IdeaType)semObj.NativeObject).status = iq.status;
                        returnRes.Add(semObj);
                    }
                }
                startIndex = end;
            }
            return returnRes;
        }

        private static bool HasResponseError(ResHeader resHeader)
        {
            return resHeader != null && resHeader.failures != null
                   && resHeader.failures.Length > 0;
        }

        /// <summary>
        /// Keeps only the objects whose IsActive is false and fills the parallel ID and object
        /// lists. Every object must be a PhoenixOrderItem for keywords or a PhoenixAd for ads,
        /// otherwise the cast throws. Any other type throws NotImplementedException.
        /// </summary>
        private static void GetAllowableActiveObject(IEnumerable<SEMObjectBase> semObjects,
            SEMObjectDetailType detailType, out List<int> ids, out List<SEMObjectBase> objList)
        {
            ids = new List<int>(semObjects.Count());
            objList = new List<SEMObjectBase>(semObjects.Count());

            switch (detailType)
            {
                case SEMObjectDetailType.Keyword:
                    foreach (SEMObjectBase semObj in semObjects)
                    {
                        if (!((PhoenixOrderItem)semObj).IsActive)
                        {
                            ids.Add((int)semObj.ID);
                            objList.Add(semObj);
                        }
                    }
                    break;
                case SEMObjectDetailType.Ad:
                    foreach (SEMObjectBase semObj in semObjects)
                    {
                        if (!((PhoenixAd)semObj).IsActive)
                        {
                            ids.Add((int)semObj.ID);
                            objList.Add(semObj);
                        }
                    }
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        #region Private events
        /// <summary>
        /// Raises ProgressEventHandler with this service as the sender, and does nothing when there
        /// are no subscribers.
        /// </summary>
        void OnProgressChanged(SEMManagementProgressEventArgs args)
        {
            if (progressEventHandler != null)
            {
                progressEventHandler(this, args);
            }
        }

        /// <summary>
        /// Re-raises progress from another component as this service's own event, keeping the same
        /// arguments.
        /// </summary>
        void Downloader_ProgressEventHandler(object sender, SEMManagementProgressEventArgs e)
        {
            OnProgressChanged(e);
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Probes general internet access with a plain HTTP request to a fixed external address. It
        /// makes up to three attempts with a one-second pause between them: i goes 1, 2, 3, and the
        /// third failure is rethrown. It returns on the first response that does not throw.
        /// </summary>
        public void TestConnection()
        {
			int i = 1;
            while (true)
            {
                try
                {
                    HttpWebRequest req = WebRequest.Create(@"http://www.baidu.com") as HttpWebRequest;
                    // The response is disposed at once, since only reaching the server matters.
                    // HttpWebRequest reports error status codes as WebException, so those count as
                    // failed attempts too.
                    using (HttpWebResponse response = req.GetResponse() as HttpWebResponse) { }
                    break;
                }
                catch
                {
                    if (i >= 3)
                    {
                        throw;
                    }
                    i++;
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Re-downloads objects from the service. Only account objects are supported; any other
        /// type throws NotImplementedException.
        /// </summary>
        public IEnumerable<SEMObjectBase> RefreshObjects(SEMAccountBase account, IEnumerable<SEMObjectBase> objects)
        {
            List<SEMObjectBase> ids = new List<SEMObjectBase>();
            
            foreach (SEMObjectBase obj in objects)
            {
                SEMObjectDetailType dt = obj.ObjectDetailType;
                switch (dt)
                {
                    case SEMObjectDetailType.Account:
                        // The account argument is downloaded again, not obj, so each account-type
                        // entry in objects adds another copy of that same account.
                        ids.AddRange(
                            GetChildObjects(account, account.Parent, SEMObjectDetailType.Account));
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
            return ids;
        }

        /// <summary>
        /// whether user name and password is acceptable
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public bool CheckUserPwd(string userName, string pwd)
        {
			// A failed connectivity probe is reported as a service-unavailable exception, kept
			// separate from the false returned below for a rejected login.
			try
			{
				TestConnection();
			}
			catch
			{
				throw new SEMObjectOnlineServiceException(SR.OnlineServiceNotAvailable);
			}

            // Any exception from the account list request, including network errors that occur
            // after the probe succeeded, gives false.
            try
            {
                PhoenixUser user = new PhoenixUser(userName, pwd);
                GetManagedAccounts(user);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 在线服务商获取所有叶子节点的状态
        /// </summary>
        /// <exception cref="NotImplementedException">
        /// 未实现对除关键词、广告以外对象状态的获取
        /// </exception>
        /// <param name="account"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public Dictionary<int, string> GetLeafObjectsStatus(SEMAccountBase account, SEMObjectDetailType type)
        {
            // Builds a map from keyword or idea ID to status string, with one plan-level status
            // request per campaign of the account. Only keywords and ads are supported.
            Dictionary<int, string> ret = new Dictionary<int, string>();
            switch (type)
            {
                case SEMObjectDetailType.Keyword:
                    EditorKeywordService keywordService =
                        GetKeywordService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                    foreach (SEMObjectBase campaign in account.Campaigns)
                    {
                        KeywordStatusType[] kks = DoFunctionCall(() =>
                            {
                                // The campaign ID is turned into an int by way of its string form,
                                // so an ID outside the int range throws OverflowException.
                                return keywordService.getKeywordStatus(
                                    getKeywordStatusRequestLevel.Plan,
                                    true,
                                    new int[] { int.Parse(campaign.ID.ToString()) });
                            });
                        // Dictionary.Add throws if the same keyword ID shows up for two campaigns.
                        // A null reply for a campaign is skipped.
                        if (kks != null)
                            foreach (KeywordStatusType kk in kks) ret.Add(kk.keywordId, kk.status);
                    }
                    break;
                case SEMObjectDetailType.Ad:
                    EditorIdeaService adService =
                        GetIdeaService(account.ParentUser as PhoenixUser, account as PhoenixAccount);
                    foreach (SEMObjectBase campaign in account.Campaigns)
                    {
                        IdeaStatusType[] iss = DoFunctionCall(() =>
                            {
                                return adService.getIdeaStatus(
                                    getIdeaStatusRequestLevel.Plan,
                                    true,
                                    new int[] { int.Parse(campaign.ID.ToString()) });
                            });
                        if (iss != null)
                            foreach (IdeaStatusType @is in iss) ret.Add(@is.ideaId, @is.status);
                    }
                    break;
                default:
                    throw new NotImplementedException();
            }
            return ret;
        }

        /// <summary>
        /// 获取id为childObjectId的childObjectType的项
        /// </summary>
        /// <param name="account"></param>
        /// <param name="parent"></param>
        /// <param name="childObjectType"></param>
        /// <param name="childObjectId"></param>
        /// <returns></returns>
        public SEMObjectBase GetChildObject(SEMAccountBase account, 
            SEMObjectBase parent, SEMObjectDetailType childObjectType, long childObjectId)
        {
            // Fetches a single child through the batch overload and returns null when the service
            // returns nothing for that ID.
            IEnumerable<SEMObjectBase> result = GetChildObjects(
                account, parent, childObjectType, new long[] { childObjectId });
            if (result == null || result.Count() == 0)
            {
                return null;
            }
            return result.FirstOrDefault();
        }

        /// <summary>
        /// 获取id为ids的childObjectType的所有项
        /// </summary>
        /// <param name="account"></param>
        /// <param name="parent"></param>
        /// <param name="childObjectType"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public IEnumerable<SEMObjectBase> GetChildObjects(SEMAccountBase account, 
            SEMObjectBase parent, SEMObjectDetailType childObjectType, IEnumerable<long> ids)
        {
            // The (int) cast keeps only the low 32 bits in the default unchecked context, so IDs
            // are expected to fit in an int.
            List<int> newIds = new List<int>(ids.Count());
            foreach (long id in ids)
            {
                newIds.Add((int)id);
            }
            return GetChildObjects(account, parent, childObjectType, newIds);
        }

        /// <summary>
        /// Fetches children by ID in batches and converts them to local objects. In incremental
        /// mode it also overlays recorded statuses and appends the recorded deletions for this
        /// parent. The matching between a failure position and an ID depends on each batch starting
        /// at index.
        /// </summary>
        IEnumerable<SEMObjectBase> GetChildObjects(SEMAccountBase account,
            SEMObjectBase parent, SEMObjectDetailType childObjectType, IEnumerable<int> ids)
        {
            bool deletedPlan = false;
            bool deletedKeyword = false;

            List<SEMObjectBase> deletedAds = new List<SEMObjectBase>();
            List<SEMObjectBase> deletedKeywords = new List<SEMObjectBase>();

            ChangedItemsForAccount changedItems = null;
            AccountChangedList.TryGetValue(account.ID, out changedItems);

            // deletedPlan is set only for the Ad case, from DeletedAds of this parent.
            // deletedKeyword is set for the Keyword case, from DeletedKeywords.
            if (changedItems != null
                && childObjectType == SEMObjectDetailType.Ad
                && changedItems.DeletedAds.TryGetValue(parent.ID, out deletedAds))
            {
                deletedPlan = (deletedAds.Count > 0);
            }

            if (changedItems != null
                && childObjectType == SEMObjectDetailType.Keyword
                && changedItems.DeletedKeywords.TryGetValue(parent.ID, out deletedKeywords))
            {
                deletedKeyword = (deletedKeywords.Count > 0);
            }

            // With no IDs and no recorded deletions there is nothing to fetch. With deletions but
            // no IDs, the loops below are skipped and only the deleted entries are returned.
            if (!deletedKeyword && !deletedPlan)
            {
                if (ids == null || ids.Count() == 0)
                {
                    return new SEMObjectBase[0];
                }
            }

            int index = 0;
            List<int> idsList = ids.ToList();
            List<SEMObjectBase> invalidObjects = new List<SEMObjectBase>(idsList.Count);
            List<SEMObjectBase> results = new List<SEMObjectBase>(idsList.Count);
            SEMObjectServerStatus status = 0;

            switch (childObjectType)
            {
                case SEMObjectDetailType.Account:
                    return GetChildObjects(account, parent, childObjectType);
                    

                case SEMObjectDetailType.Campaign:
                    EditorPlanService campaignService =
                        GetPlanService((account as PhoenixAccount).ParentUser, account as PhoenixAccount);
                    
                    while (index < idsList.Count)
                    {
                        // Here end is the inclusive last index of the batch. For 95 IDs with a
                        // batch size of 40, the batches are 0–39, 40–79 and 80–94, and the last
                        // one sends 15 IDs.
                        int end = Math.Min(index + MaxNumberOfPlansInBatch, idsList.Count) - 1;
                        // The lambda runs synchronously inside DoFunctionCall, so it reads index
                        // and end for the current batch.
                        PlanType[] result = DoFunctionCall(() =>
                            {
                                return campaignService.getPlanByPlanId(idsList.GetRange(index, end - index + 1).ToArray());
                            });

                        //Check the invalid ids
                        if (campaignService.ResHeaderValue != null 
                            && campaignService.ResHeaderValue.failures != null
                            && campaignService.ResHeaderValue.failures.Length > 0)
                        {
                            // One cached object is added for each run of the same position, which
                            // gives CheckResHeaderAndThrow the one-object-per-run list it expects.
                            // A position is relative to the batch, so idsList[index + position] is
                            // the rejected ID.
                            int lastFailure = -1;
                            for (int i = 0; i < campaignService.ResHeaderValue.failures.Length; i++)
                            {
                                if (campaignService.ResHeaderValue.failures[i].position != lastFailure)
                                {
                                    lastFailure = campaignService.ResHeaderValue.failures[i].position;
                                    invalidObjects.Add(Cache.Find(idsList[index + lastFailure], childObjectType));
                                }
                            }
                        }
                        CheckResHeaderAndThrow(invalidObjects, campaignService.ResHeaderValue, index);
                        results.AddRange(ConvertCampaign(parent, result).ToList());                        
                        index = end + 1;
                    }
                    return results.Cast<SEMObjectBase>();

                case SEMObjectDetailType.AdGroup:
                    EditorUnitService AdGroupService =
                        GetUnitService((account as PhoenixAccount).ParentUser, account as PhoenixAccount);
                        while (index < idsList.Count)
						{
							int end = Math.Min(index + MaxNumberOfUnitsInBatch, idsList.Count) - 1;
							UnitType[] results2 = DoFunctionCall(() =>
							{
								return AdGroupService.getUnitByUnitId(idsList.GetRange(index, end - index + 1).ToArray());
							});

							//Check the invalid ids
							if (AdGroupService.ResHeaderValue != null 
								&& AdGroupService.ResHeaderValue.failures != null 
								&& AdGroupService.ResHeaderValue.failures.Length > 0)
							{
								int lastFailure = -1;
								for (int i = 0; i < AdGroupService.ResHeaderValue.failures.Length; i++)
								{
									if (AdGroupService.ResHeaderValue.failures[i].position != lastFailure)
									{
										lastFailure = AdGroupService.ResHeaderValue.failures[i].position;
										invalidObjects.Add(Cache.Find(idsList[index + lastFailure], childObjectType));
									}
								}
							}
							CheckResHeaderAndThrow(invalidObjects, AdGroupService.ResHeaderValue, index);
							results.AddRange(ConvertAdGroups(parent, results2).ToList());
							index = end + 1;

						}
						return results.Cast<SEMObjectBase>();
					

                case SEMObjectDetailType.Keyword:
                    EditorKeywordService keywordService =
                        GetKeywordService(((PhoenixAccount)account).ParentUser, (PhoenixAccount)account);
                        while (index < idsList.Count)
						{
							int end = Math.Min(index + MaxNumberOfKeywordsInBatch, idsList.Count) - 1;
							KeywordType[] results2 = DoFunctionCall(() =>
								{
									return keywordService.getKeywordByKeywordId(
										idsList.GetRange(index, end - index + 1).ToArray(), false, true);
								});
							//Check the invalid ids
							if (keywordService.ResHeaderValue != null 
								&& keywordService.ResHeaderValue.failures != null 
								&& keywordService.ResHeaderValue.failures.Length > 0)
							{
								int lastFailure = -1;
								for (int i = 0; i < keywordService.ResHeaderValue.failures.Length; i++)
								{
									if (keywordService.ResHeaderValue.failures[i].position != lastFailure)
									{
										lastFailure = keywordService.ResHeaderValue.failures[i].position;
										invalidObjects.Add(Cache.Find(idsList[index + lastFailure], childObjectType));
									}
								}
							}
							CheckResHeaderAndThrow(invalidObjects, keywordService.ResHeaderValue, index);
							// The same batch is fetched a second time with the first flag set, and
							// this time without retry. invalidObjects is cleared first so that
							// only this second call's failures are matched.
							KeywordType[] results2Temp = keywordService.getKeywordByKeywordId(
								idsList.GetRange(index, end - index + 1).ToArray(), true, true);
							//Check the invalid ids
							if (keywordService.ResHeaderValue != null 
								&& keywordService.ResHeaderValue.failures != null 
								&& keywordService.ResHeaderValue.failures.Length > 0)
							{
								invalidObjects.Clear();
								int lastFailure = -1;
								for (int i = 0; i < keywordService.ResHeaderValue.failures.Length; i++)
								{
									if (keywordService.ResHeaderValue.failures[i].position != lastFailure)
									{
										lastFailure = keywordService.ResHeaderValue.failures[i].position;
										invalidObjects.Add(Cache.Find(idsList[index + lastFailure], childObjectType));
									}
								}
							}
							CheckResHeaderAndThrow(invalidObjects, keywordService.ResHeaderValue, index);
							// ConvertKeywords merges the two replies by keyword ID. Where the
							// second reply has the keyword, the object is built from that reply
							// and the first reply is kept as its Blob.
							results.AddRange(ConvertKeywords(parent, results2, results2Temp));
							index = end + 1;
						}
						//状态
						if (changedItems != null)
						{
							// Recorded server statuses from AccountChangedList replace the status
							// of any downloaded keyword whose ID appears there.
							foreach (SEMObjectBase semObj in results)
							{
								if (changedItems.KeywordItems.TryGetValue(semObj.ID, out status))
								{
									semObj.ServerStatus = status;
								}
							}
							// Recorded deletions are appended after the downloaded keywords and
							// marked Deleted, so callers can remove the local copies.
							if (deletedKeyword)
							{
								foreach (SEMObjectBase delKeyword in deletedKeywords)
								{
									delKeyword.ServerStatus = SEMObjectServerStatus.Deleted;
									results.Add(delKeyword);
								}
							}
						}
						return results.Cast<SEMObjectBase>();

                case SEMObjectDetailType.Ad:
                    EditorIdeaService AdService =
                        GetIdeaService(((PhoenixAccount)account).ParentUser, (PhoenixAccount)account);
                        while (index < idsList.Count)						
						{
							int end = Math.Min(index + MaxNumberOfAdsInBatch, idsList.Count) - 1;
							IdeaType[] results2 = DoFunctionCall(() =>
								{
									return AdService.getIdeaByIdeaId(
										idsList.GetRange(index, end - index + 1).ToArray(), false, true);
								});

							//Check the invalid ids
							if (AdService.ResHeaderValue != null 
								&& AdService.ResHeaderValue.failures != null 
								&& AdService.ResHeaderValue.failures.Length > 0)
							{
								int lastFailure = -1;
								for (int i = 0; i < AdService.ResHeaderValue.failures.Length; i++)
								{
									if (AdService.ResHeaderValue.failures[i].position != lastFailure)
									{
										lastFailure = AdService.ResHeaderValue.failures[i].position;
										invalidObjects.Add(Cache.Find(idsList[index + lastFailure], childObjectType));
									}
								}
							}
							CheckResHeaderAndThrow(invalidObjects, AdService.ResHeaderValue, index);

							IdeaType[] results2Temp = AdService.getIdeaByIdeaId(
								idsList.GetRange(index, end - index + 1).ToArray(), true, true);
							//Check the invalid ids
							if (AdService.ResHeaderValue != null 
								&& AdService.ResHeaderValue.failures != null 
								&& AdService.ResHeaderValue.failures.Length > 0)
							{
								invalidObjects.Clear();
								int lastFailure = -1;
								for (int i = 0; i < AdService.ResHeaderValue.failures.Length; i++)
								{
									if (AdService.ResHeaderValue.failures[i].position != lastFailure)
									{
										lastFailure = AdService.ResHeaderValue.failures[i].position;
										invalidObjects.Add(Cache.Find(idsList[index + lastFailure], childObjectType));
									}
								}
							}
							CheckResHeaderAndThrow(invalidObjects, AdService.ResHeaderValue, index);

							results.AddRange(ConvertAds(parent, results2, results2Temp));
							index = end + 1;
						}
						//状态
						if (changedItems != null)
						{
							foreach (SEMObjectBase semObj in results)
							{
								if (changedItems.AdItems.TryGetValue(semObj.ID, out status))
								{
									semObj.ServerStatus = status;
								}
							}
							if (deletedPlan)
							{
								foreach (SEMObjectBase delKeyword in deletedAds)
								{
									delKeyword.ServerStatus = SEMObjectServerStatus.Deleted;
									results.Add(delKeyword);
								}
							}
						}
						return results.Cast<SEMObjectBase>();

                default:
                    throw new NotImplementedException();
            }
        }


        /// <summary>
        /// Wraps each plan in a PhoenixCampaign under parent, takes the ID from planId and marks it
        /// Normal locally. Null or empty input gives an empty array.
        /// </summary>
        static IEnumerable<PhoenixCampaign> ConvertCampaign(SEMObjectBase parent, PlanType[] results)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixCampaign[0];
            }
            List<PhoenixCampaign> advs = new List<PhoenixCampaign>(results.Length);

            for (int i = 0; i < results.Length; i++)
            {
                PhoenixCampaign camp = new PhoenixCampaign(results[i], parent as PhoenixAccount);
                camp.ID = results[i].planId;
                camp.Parent = parent;
                camp.LocalStatus = SEMObjectStatus.Normal;
                advs.Add(camp);
            }
            return advs;
        }

        /// <summary>
        /// Wraps each unit in a PhoenixAdGroup under parent and marks it Normal locally. Null or
        /// empty input gives an empty array.
        /// </summary>
        static IEnumerable<PhoenixAdGroup> ConvertAdGroups(SEMObjectBase parent, UnitType[] results)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixAdGroup[0];
            }
            List<PhoenixAdGroup> advs = new List<PhoenixAdGroup>(results.Length);

            for (int i = 0; i < results.Length; i++)
            {
                PhoenixAdGroup camp = new PhoenixAdGroup(results[i]);
                camp.Parent = parent;
                camp.LocalStatus = SEMObjectStatus.Normal;
                advs.Add(camp);
            }
            return advs;
        }

        /// <summary>
        /// Returns one keyword per entry of results, in the same order, so results decides which
        /// keywords exist. resultsTemp only supplies an alternative record for the same ID.
        /// Duplicate IDs in resultsTemp make Dictionary.Add throw.
        /// </summary>
        static IEnumerable<PhoenixOrderItem> ConvertKeywords(
            SEMObjectBase parent, KeywordType[] results, KeywordType[] resultsTemp)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixOrderItem[0];
            }
            Dictionary<long, KeywordType> keywordTemps;
            if (resultsTemp != null && resultsTemp.Length > 0)
            {
                keywordTemps = new Dictionary<long, KeywordType>(resultsTemp.Length);
                foreach (KeywordType kt in resultsTemp)
                {
                    keywordTemps.Add(kt.keywordId, kt);
                }
            }
            else
            {
                keywordTemps = new Dictionary<long, KeywordType>(10);
            }

            List<PhoenixOrderItem> keywords = new List<PhoenixOrderItem>(results.Length);
            for (int i = 0; i < results.Length; i++)
            {
                KeywordType tempObject = null;
                keywordTemps.TryGetValue(results[i].keywordId, out tempObject);
                // Example: results has IDs 1 and 2, and resultsTemp has only 2. Keyword 1 is built
                // from results with no Blob. Keyword 2 is built from resultsTemp, and its Blob is
                // created from the results record.
                PhoenixOrderItem kw = new PhoenixOrderItem(tempObject == null ? results[i] : tempObject);
                if (tempObject != null)
                {
                    kw.Blob = PhoenixOrderItem.CreateBlob(results[i]);
                }
                kw.Parent = parent;
                kw.LocalStatus = SEMObjectStatus.Normal;
                keywords.Add(kw);
            }
            return keywords;
        }

        /// <summary>
        /// Works the same way as ConvertKeywords, for ideas keyed by ideaId: results decides which
        /// ads exist, and a matching resultsTemp entry is used for the object while the results
        /// record becomes its Blob.
        /// </summary>
        static IEnumerable<PhoenixAd> ConvertAds(
            SEMObjectBase parent, IdeaType[] results, IdeaType[] resultsTemp)
        {
            if (results == null || results.Length == 0)
            {
                return new PhoenixAd[0];
            }
            Dictionary<long, IdeaType> IdeaTemps;
            if (resultsTemp != null && resultsTemp.Length > 0)
            {
                IdeaTemps = new Dictionary<long, IdeaType>(resultsTemp.Length);
                foreach (IdeaType kt in resultsTemp)
                {
                    IdeaTemps.Add(kt.ideaId, kt);
                }
            }
            else
            {
                IdeaTemps = new Dictionary<long, IdeaType>(10);
            }

            List<PhoenixAd> Ideas = new List<PhoenixAd>(results.Length);
            for (int i = 0; i < results.Length; i++)
            {
                IdeaType tempObject = null;
                IdeaTemps.TryGetValue(results[i].ideaId, out tempObject);
                PhoenixAd kw = new PhoenixAd(tempObject == null ? results[i] : tempObject);
                if (tempObject != null)
                {
                    kw.Blob = PhoenixAd.CreateBlob(results[i]);
                }
                kw.Parent = parent;
                kw.LocalStatus = SEMObjectStatus.Normal;
                Ideas.Add(kw);
            }

            return Ideas;
        }


        /// <summary>
        /// Runs procedure and retries only SocketException, WebException and
        /// InvalidOperationException. Trace: failures with i at 0, 1 and 2 each sleep and retry,
        /// and the fourth failure, with i at 3, is rethrown. Any other exception type is rethrown
        /// at once.
        /// </summary>
        internal static void DoProcedureCall(Action procedure)
        {
			int i = 0;
            while (true)
            {
                try
                {
                    procedure();
                    return;
                }
                catch (Exception ex)
                {
                    if (ex is SocketException
                        || ex is WebException
                        || ex is InvalidOperationException)
                    {
                        if (i < TimeoutRetryTimes)
                        {
                            Thread.Sleep(WaitMSecOnTimeoutException);
                            i++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The same retry rule as DoProcedureCall, but it returns the function's value. The
        /// function is called again from the start on each retry, so it must be safe to repeat.
        /// </summary>
        internal static TValue DoFunctionCall<TValue>(Func<TValue> function)
        {
            int i = 0;
            while (true)
            {
                try
                {
                    return function();
                }
                catch (Exception ex)
                {
                    if (ex is SocketException
                        || ex is WebException
                        || ex is InvalidOperationException)
                    {
                        if (i < TimeoutRetryTimes)
                        {
                            Thread.Sleep(WaitMSecOnTimeoutException);
                            i++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// True only when the account has a last download date less than 90 days before the current
        /// local time. For example, 89.5 days gives true, while 90 days or no date at all gives
        /// false. A null account throws ArgumentNullException.
        /// </summary>
        public bool AllowDownloadRecentChanged(SEMAccountBase account)
        {
            if (account == null)
            {
                throw new ArgumentNullException("account");
            }

            if (account.LastDownloadDate != null)
            {
                return (DateTime.Now.Subtract(account.LastDownloadDate.Value).TotalDays < 90.0);
            }
            return false;
        }

        /// <summary>
        /// Looked up from ServiceProvider on every access, so ServiceProvider must be set before
        /// any ID-based download reports failures. The cast yields null if no cache service is
        /// registered.
        /// </summary>
        ISEMObjectCacheService Cache
        {
            get
            {
                return (ISEMObjectCacheService)serviceProvider.GetService(typeof(ISEMObjectCacheService));
            }
        }

        #region Internal methods
        /// <summary>
        /// Maps null to an empty array and returns any other array unchanged.
        /// </summary>
        static string[] GetUpdateValue(string[] value)
        {
            if (value == null)
            {
                return new string[] { };
            }
            return value;
        }

        /// <summary>
        /// Adds each failure in a header to failedObjects and errorMessage, without throwing.
        /// Callers decide whether to throw after all batches have run. operatedObject[startIdx +
        /// position] identifies the object. The first message always begins with CR-LF, since the
        /// first failure for any object takes that branch. That is why callers strip exactly two
        /// characters before they throw.
        /// </summary>
        static void CollectErrorMessage(ResHeader header, 
            Dictionary<SEMObjectBase, string> failedObjects, StringBuilder errorMessage, 
            List<SEMObjectBase> operatedObject, int startIdx)
        {
            if (!HasResponseError(header))
                return;
            // Sorts the response's own failures array in place by position. Array.Sort is not
            // stable, so failures that share a position may change order among themselves.
            Array.Sort(header.failures, PosionCompare.Instance);
            foreach (Failure f in header.failures)
            {

                string failureString = OutputFailure(f);
                
                // Example: with startIdx 400 and a failure at position 7, the object is
                // operatedObject[407]. A position outside the list makes the indexer throw.
                SEMObjectBase obj = operatedObject[startIdx + f.position];
                if (failedObjects.ContainsKey(obj))
                {
                    failedObjects[obj] += "\r\n" + failureString;
                    // A further failure for the same object is appended to the combined text after
                    // a bare line feed, while it is joined to the object's own text with CR-LF.
                    errorMessage.Append("\n").Append(failureString);
                }
                else
                {
                    failedObjects.Add(obj, failureString);
                    errorMessage.Append("\r\n").Append(failureString);
                }                
            }
        }
        #endregion
    }
}
