/*
 * Keeps, for the whole process, the signed-in user, the advertisers that user may manage, the
 * selected advertiser and the accounts synchronised for it, and derives functional and campaign
 * permissions from them. Setting SupportedAdvertisers fills the security host's list and then
 * picks a current advertiser. Setting CurrentAdvertiser raises a cancellable Changing event, saves
 * the choice, raises Changed, refreshes campaign permissions and starts SyncAccounts. SyncAccounts
 * runs the provider on a worker thread and publishes the result to CurrentAccountInfos, with a
 * version counter so that only the latest sync publishes. All events share one EventHandlerList
 * keyed by static objects. A keyword limit is read from an app setting and an encrypted licence
 * file when the singleton is first created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.ComponentModel;

using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Utils;
using System.IO;
using System.Reflection;
using VeldaBex.Hosting.MembershipModel;
using System.Configuration;
using VeldaBex.Concert.Configuration;
using System.ServiceModel.Security;
using System.ServiceModel;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Threading;
using VeldaBex.Concert.Permission;

namespace VeldaBex.Concert.Security
{
	/// <summary>
	/// The constructor is private, so the only instance is the one reached through Default.
	/// </summary>
	public class SecurityService
	{
		/// <summary>
		/// Shared empty sequences are returned instead of null so callers can enumerate without
		/// checks. Because the instances are shared, the reference comparison in the
		/// SupportedAdvertisers setter treats a second empty assignment as no change.
		/// </summary>
		private static readonly IEnumerable<AdvertiserDefinition> EmptyAdvertiserArray
			= new AdvertiserDefinition[0];
		private static readonly IEnumerable<SEMAccountInfo> EmptyAccountArray
			= new SEMAccountInfo[0];
		private static readonly IEnumerable<AdvertiserFunctionalPermission> EmptyAdvertiserFunctionalPermissionArray
			= new AdvertiserFunctionalPermission[0];
		private static readonly IEnumerable<AccountFunctionalPermission> EmptyAccountFunctionalPermissionArray
			= new AccountFunctionalPermission[0];
		/// <summary>
		/// A single dictionary instance shared by every empty result, including the one
		/// GetSyncAccountsParam returns for an advertiser with no accounts.
		/// </summary>
		private static readonly IDictionary<int, IEnumerable<long>> EmptyCurrentAccountInfos
			= new Dictionary<int, IEnumerable<long>>();

        /// <summary>
        /// Holds 20000 until VersionKeywordCount first runs. Being static, it can be read before
        /// Default is touched and will then show that starting value.
        /// </summary>
        private static int bidMaxKeywordCount = 20000;

		private static SecurityService obj = null;
		/// <summary>
		/// Double-checked lock. The keyword limit is computed once, under the lock, the first time
		/// Default is read.
		/// </summary>
		public static SecurityService Default
		{
			get
			{
				if (obj == null)
				{
					lock (typeof(SecurityService))
					{
						if (obj == null)
						{
							obj = new SecurityService();
                            VersionKeywordCount();
						}
					}
				}
				return obj;
			}
		}

        /// <summary>
        /// Writes the licence file that VersionKeywordCount reads. A fixed limit string is
        /// encrypted and binary-serialized as a plain string to Common\VeldaBex.Concert.dat under
        /// the application base directory. FileMode.Create replaces any existing file, and reading
        /// this file back gives a limit of 60.
        /// </summary>
        public static void licenseEncrypt()
        {
            string newValue = CryptoHelper.Encrypt("BidMaxKeywordCount:60;");

            using (FileStream typedStream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Common\\VeldaBex.Concert.dat"), FileMode.Create))
            {
                BinaryFormatter typedFormatter = new BinaryFormatter();
                typedFormatter.Serialize(typedStream, newValue);
            }
        }
        /// <summary>
        /// Works out the keyword limit in order: the application setting, then the licence file,
        /// which overrides it when present and matching. A non-numeric setting gives 20000; a
        /// missing one converts to 0.
        /// </summary>
        private static void VersionKeywordCount()
        {
            try
            {
                BidMaxKeywordCount = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["5BC62DE5697B47D889C305EF487FFDF3"]);
            }
            catch
            {
                // A configured value beyond the int range also throws here and ends at 20000.
                BidMaxKeywordCount = 20000;
            }
            try
            {
                string cfg = string.Empty;
                // The path is taken from the application base directory, not the current
                // directory, so the result does not depend on where the process was started.
                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Common\\VeldaBex.Concert.dat");
                if (File.Exists(filePath))
                {
                    using (FileStream stream = new FileStream(
                    filePath,
                    FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        BinaryFormatter formatter = new BinaryFormatter();
                        // The binder throws for every type it is asked to resolve. A string is
                        // stored as a primitive record that needs no binding, so a plain string
                        // still loads, while any payload that needs a type lookup throws and falls
                        // to the catch below.
                        formatter.Binder = new StringOnlyBinder();
                        cfg = formatter.Deserialize(stream) as string;
                        cfg = CryptoHelper.Decrypt(cfg);
                        // The lazy digits end at the first ';'. "BidMaxKeywordCount:60;" gives
                        // Target "60". "BidMaxKeywordCount:;" still matches with an empty Target,
                        // TryParse fails, and the limit becomes 0.
                        System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"BidMaxKeywordCount:(?<Target>\d*?);");
                        System.Text.RegularExpressions.Match matche = reg.Match(cfg);
                        // Without a match, the value taken from the app setting stays in force.
                        if (matche.Success)
                        {
                            string bidMaxKeywordCount = matche.Groups["Target"].Value;
                            int bidMaxKeywordCountValue;
                            int.TryParse(bidMaxKeywordCount, out bidMaxKeywordCountValue);
                            BidMaxKeywordCount = bidMaxKeywordCountValue;
                        }

                    }
                }
            }
            catch
            {
                // Any failure to read, deserialize or decrypt an existing file sets 60, whatever
                // the app setting gave.
                BidMaxKeywordCount = 60;
            }
        }

        private sealed class StringOnlyBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                throw new SerializationException("Unexpected type in license file.");
            }
        }


        /// <summary>
        /// Only VersionKeywordCount assigns this value, through the private setter.
        /// </summary>
        public static int BidMaxKeywordCount
        {
            get { return bidMaxKeywordCount; }
            private set { bidMaxKeywordCount = value; }
        }

		/// <summary>
		/// Per-account campaign permissions for the current user. RefreshCampaignPermissionStorage
		/// replaces it as a whole and GetAccountCampaignIds reads it. It is never null.
		/// </summary>
		private SEMAccountInfo[] campaignPermissionStorage = new SEMAccountInfo[0];
		private IEnumerable<AdvertiserDefinition> _supportedAdvertisers = EmptyAdvertiserArray;
		private IDictionary<int, IEnumerable<long>> _currentAccountInfos = EmptyCurrentAccountInfos;
		private AdvertiserDefinition _currentAdvertiser = null;
		/// <summary>
		/// Created on the first sync that finds a host with a form, then reused by every later
		/// sync, even after the host changes.
		/// </summary>
		private LoadingCircleDriver hostingFormLoader = null;
		/// <summary>
		/// Incremented by each SyncAccounts start. A completion publishes only while its captured
		/// value is still the latest.
		/// </summary>
		private int syncAccountsVersion = 0;


		/// <summary>
		/// PermissionProvider is created once here and stays fixed for the life of the singleton.
		/// </summary>
		private SecurityService()
		{
			this.Events = new EventHandlerList();
			this.LockMe = new object();

			this.PermissionProvider = new PermissionProvider();
		}


		#region shared properties

		protected EventHandlerList Events { get; private set; }
		protected object LockMe { get; private set; }

        private DateTime serverDateTime;
        public DateTime ServerDateTime { get { return this.serverDateTime; } }

        /// <summary>
        /// Falls back to the local clock when the provider returns no time. Until this runs,
        /// ServerDateTime holds default(DateTime).
        /// </summary>
        public void RefreshServerDateTime()
        {
            DateTime? dt = this.PermissionProvider.GetServerTime();
            this.serverDateTime = (dt.HasValue ? dt.Value : DateTime.Now);
        }

        #region CurrentUser Public

        private ApplicationUser _currentUser = null;
		public ApplicationUser CurrentUser
		{
			get { return this._currentUser; }
			// Change is judged by reference, so assigning a different object for the same user
			// still raises the event. Setting the user does not by itself reload the supported
			// advertisers.
			set
			{
				if (! object.ReferenceEquals(this._currentUser, value))
				{
					this._currentUser = value;
					this.OnCurrentUserChanged(EventArgs.Empty);
				}
			}
		}


		public event EventHandler CurrentUserChanged
		{
			add { this.Events.AddHandler(EventCurrentUserChanged, value); }
			remove { this.Events.RemoveHandler(EventCurrentUserChanged, value); }
		}
		protected virtual void OnCurrentUserChanged(EventArgs e)
		{
			EventHandler e_SecurityHostChanged
				= (EventHandler)this.Events[EventCurrentUserChanged];

			if (e_SecurityHostChanged != null)
			{
				e_SecurityHostChanged(this, e);
			}
		}

		private static readonly object EventCurrentUserChanged
			= new object();

		#endregion

		#region Security Host Public

		private ISecurityHost _securityHost = null;
		public ISecurityHost SecurityHost
		{
			get { return this._securityHost; }
			// The old host is detached before the new one is attached, so selection changes in the
			// old host stop driving CurrentAdvertiser. The advertiser list is not pushed to the
			// new host here; that happens on the next SupportedAdvertisers change.
			set
			{
				if (! object.ReferenceEquals(this._securityHost, value))
				{
					if (this._securityHost != null)
					{
						this._securityHost.SelectedAdvertiserIdChanged
							-= new EventHandler(this.SecurityHost_SelectedAdvertiserIdChanged);
					}

					this._securityHost = value;

					if (this._securityHost != null)
					{
						this._securityHost.SelectedAdvertiserIdChanged
							+= new EventHandler(this.SecurityHost_SelectedAdvertiserIdChanged);
					}

					this.OnSecurityHostChanged(EventArgs.Empty);
				}
			}
		}

		public event EventHandler SecurityHostChanged
		{
			add { this.Events.AddHandler(EventSecurityHostChanged, value); }
			remove { this.Events.RemoveHandler(EventSecurityHostChanged, value); }
		}
		protected virtual void OnSecurityHostChanged(EventArgs e)
		{
			EventHandler e_SecurityHostChanged
				= (EventHandler)this.Events[EventSecurityHostChanged];

			if (e_SecurityHostChanged != null)
			{
				e_SecurityHostChanged(this, e);
			}
		}

		/// <summary>
		/// Maps the host's selected id to an advertiser. No host, no selection, or an id missing
		/// from SupportedAdvertisers all clear CurrentAdvertiser to null. The setter then writes
		/// the id back to the host; if the host raises this event again on that write, the setter
		/// sees the same reference and stops.
		/// </summary>
		private void SecurityHost_SelectedAdvertiserIdChanged(object sender, EventArgs e)
		{
			AdvertiserDefinition advertiser = null;

			ISecurityHost host = this.SecurityHost;
			if (host != null)
			{
				if (host.SelectedAdvertiserId != null)
				{
					advertiser = this.SupportedAdvertisers.FirstOrDefault(
						p => p.Id == host.SelectedAdvertiserId.Value);
				}
			}

			this.CurrentAdvertiser = advertiser;
		}

		private static readonly object EventSecurityHostChanged
			= new object();

		#endregion

		#region Supported advertisers

		public IEnumerable<AdvertiserDefinition> SupportedAdvertisers
		{
			get { return this._supportedAdvertisers; }
			set
			{
				// Null is stored as the shared empty array, so the getter never returns null.
				IEnumerable<AdvertiserDefinition> newValue
					= value ?? EmptyAdvertiserArray;

					// The change event, which refills the host, runs before the current advertiser
					// is chosen. Example: a stored id of 42 that is in the list selects advertiser
					// 42. An id of 0, or one not in the list, selects the advertiser first by
					// name. An empty list gives null.
					if (!object.ReferenceEquals(this._supportedAdvertisers, newValue))
					{
						this._supportedAdvertisers = newValue;
						this.OnSupportedAdvertisersChanged(EventArgs.Empty);
					AdvertiserDefinition advertiser = null;
					
					// Reads CurrentUser through the singleton; with no signed-in user there is no
					// earlier choice. A stored id of zero or less means no earlier
					// choice.
					long lastSelectedAdvertiserId = (SecurityService.Default.CurrentUser == null) ? 0 : LastSelectedAdvertiserHelper.Instance.GetLastSelectedAdvertiserId(SecurityService.Default.CurrentUser.Id);

					if (lastSelectedAdvertiserId > 0)
						{
						advertiser = this.SupportedAdvertisers.FirstOrDefault(p => p.Id== lastSelectedAdvertiserId);
						}

					// Alphabetical fallback. With an empty list this yields null, which clears the
					// current advertiser.
					if (advertiser == null)
					{
						advertiser = this.SupportedAdvertisers.OrderBy(a => a.Name).FirstOrDefault();
					}

					// Goes through the full CurrentAdvertiser setter, so a different choice also
					// saves the selection and starts a waiting sync.
					this.CurrentAdvertiser = advertiser;
				}
			}
		}

		public event EventHandler SupportedAdvertisersChanged
		{
			add { this.Events.AddHandler(EventSupportedAdvertisersChanged, value); }
			remove { this.Events.RemoveHandler(EventSupportedAdvertisersChanged, value); }
		}
		protected virtual void OnSupportedAdvertisersChanged(EventArgs e)
		{
			// The host is refilled before subscribers run, so they see the host already populated
			// with the new list in name order.
			this.ApplySupportedAdvertisersToHost(this.SecurityHost, this.SupportedAdvertisers);

			EventHandler e_SupportedAdvertisersChanged
				= (EventHandler)this.Events[EventSupportedAdvertisersChanged];

			if (e_SupportedAdvertisersChanged != null)
			{
				e_SupportedAdvertisersChanged(this, e);
			}
		}

		/// <summary>
		/// Clears the host and adds each advertiser ordered by name, passing null for the third
		/// argument. A null host is skipped.
		/// </summary>
		private void ApplySupportedAdvertisersToHost(ISecurityHost host, IEnumerable<AdvertiserDefinition> advertisers)
		{
			if (host != null)
			{
				host.Clear();

				foreach (AdvertiserDefinition adv in advertisers.OrderBy(
					p => p.Name))
				{
					host.AddAdvertiser(
						adv.Id, adv.Name, null,
						adv.Description);
				}
			}
		}

		private static readonly object EventSupportedAdvertisersChanged
			= new object();

		#endregion

		#region Current advertiser

		public AdvertiserDefinition CurrentAdvertiser
		{
			get { return this._currentAdvertiser; }
			set
			{
				if (!object.ReferenceEquals(this._currentAdvertiser, value))
				{
					// Only a member of SupportedAdvertisers, or null, may become current.
					if (value != null && ! this.SupportedAdvertisers.Contains(value))
					{
						throw new NotSupportedException("Unsupported advertiser is used as the current advertiser.");
					}

					CurrentAdvertiserChangingEventArgs currentAdvertiserChangingEventArgs
						= new CurrentAdvertiserChangingEventArgs(value);
					// A handler can set Cancel to veto the change. The field, the host selection
					// and the synchronised accounts then stay as they were.
					this.OnCurrentAdvertiserChanging(currentAdvertiserChangingEventArgs);

					if (! currentAdvertiserChangingEventArgs.Cancel)
					{
						// The previous value is kept so that the field can be restored if anything
						// below throws.
						AdvertiserDefinition advertiser_cache = this._currentAdvertiser;
						this._currentAdvertiser = value;
						try
						{
							// OnCurrentAdvertiserChanged ends by refreshing permissions and
							// running a waiting sync, so connection and permission errors from
							// that work surface in this try.
							this.OnCurrentAdvertiserChanged(EventArgs.Empty);

							ISecurityHost host = this.SecurityHost;
							if (host != null)
							{
								AdvertiserDefinition advertiser = this.CurrentAdvertiser;
								host.SelectedAdvertiserId = (advertiser == null) ? null : new long?(advertiser.Id);
							}
						}
						catch (Exception ex)
						{
							// Only the field is restored. No event is raised again and no new sync
							// starts for the old advertiser.
							this._currentAdvertiser = advertiser_cache;

							string msg = null;

							// A MessageSecurityException whose inner message is "invalid
							// password." (ignoring case) gets a credentials message. Any other
							// security fault gets a message stamped with the local time that
							// points at clock difference with the server. Connection exceptions
							// get a network message, and a PermissionException shows its own text.
							if (ex is MessageSecurityException)
							{
                                if (ex.InnerException != null && ex.InnerException.Message != null && string.Equals(ex.InnerException.Message, "invalid password.", StringComparison.InvariantCultureIgnoreCase))
                                {
                                   msg="用户名或密码错误，请重新输入。";
                                }
                                else
                                {
							        msg = string.Join(Environment.NewLine, new string[] {
								        string.Format("[{0}]服务端返回安全错误。", DateTime.Now),
                                        "本地时间与服务器时间有较大误差。请调整电脑时间至北京标准时间。"
							        });
                                }
							}
							else if (ex is WebException || ex is SocketException || ex is CommunicationException || ex is EndpointNotFoundException)
							{
								msg = "同步账户失败，无法连接到远程服务器，请检查网络连接后重试。";
							}
							else if (ex is PermissionException)
							{
								msg = ex.Message;
							}

							// The exception is rethrown in every case. A message box is shown
							// first only for the recognised types.
							if (msg == null)
							{
								throw;
							}
							else
							{
								SimpleMessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								throw;
							}
						}
					}
				}

			}
		}


		public event CurrentAdvertiserChangingEventHandler CurrentAdvertiserChanging
		{
			add { this.Events.AddHandler(EventCurrentAdvertiserChanging, value); }
			remove { this.Events.RemoveHandler(EventCurrentAdvertiserChanging, value); }
		}
		protected virtual void OnCurrentAdvertiserChanging(CurrentAdvertiserChangingEventArgs e)
		{
			// The `as` cast means a stored delegate of another type is ignored rather than
			// throwing.
			CurrentAdvertiserChangingEventHandler e_CurrentAdvertiserChanging
				= this.Events[EventCurrentAdvertiserChanging] as CurrentAdvertiserChangingEventHandler;

			if (e_CurrentAdvertiserChanging != null)
			{
				e_CurrentAdvertiserChanging(this, e);
			}
		}


		public event EventHandler CurrentAdvertiserChanged
		{
			add { this.Events.AddHandler(EventCurrentAdvertiserChanged, value); }
			remove { this.Events.RemoveHandler(EventCurrentAdvertiserChanged, value); }
		}
		/// <summary>
		/// No current advertiser is stored as int.MinValue, widened to long. The finally block
		/// below runs even when a subscriber throws.
		/// </summary>
		protected virtual void OnCurrentAdvertiserChanged(EventArgs e)
		{
			try
			{
				//保存最近一次选中的ID
				UserSettings.Instance.Set<long>("CurrentAdvertiserId",
					(this.CurrentAdvertiser == null) ? int.MinValue : this.CurrentAdvertiser.Id);

				EventHandler e_CurrentAdvertiserChanged
					= this.Events[EventCurrentAdvertiserChanged] as EventHandler;

				if (e_CurrentAdvertiserChanged != null)
				{
					e_CurrentAdvertiserChanged(this, e);
				}
			}
			finally
			{
				// This refresh uses the CurrentAccountInfos still held from the previous sync. The
				// sync that follows replaces both with data for the new advertiser.
				this.RefreshCampaignPermissionStorage();
                
				this.SyncAccounts(this.CurrentAdvertiser);
            }
        }

		private static readonly object EventCurrentAdvertiserChanging
			= new object();
		private static readonly object EventCurrentAdvertiserChanged
			= new object();

		#endregion

		#region Current advertiser info

		/// <summary>
		/// object.Equals on dictionaries compares references, so each new sync result raises the
		/// event, while reassigning the same shared empty instance does not.
		/// </summary>
		public IDictionary<int, IEnumerable<long>> CurrentAccountInfos
		{
			get { return this._currentAccountInfos; }
			private set
			{
				if (!object.Equals(this._currentAccountInfos, value))
				{
					this._currentAccountInfos = value;
					this.OnCurrentAccountInfosChanged(EventArgs.Empty);
				}
			}
		}

		public event EventHandler CurrentAccountInfosChanged
		{
			add { this.Events.AddHandler(EventCurrentAccountInfosChanged, value); }
			remove { this.Events.RemoveHandler(EventCurrentAccountInfosChanged, value); }
		}
		protected virtual void OnCurrentAccountInfosChanged(EventArgs e)
		{
			EventHandler e_CurrentAccountInfosChanged
				= this.Events[EventCurrentAccountInfosChanged] as EventHandler;

			if (e_CurrentAccountInfosChanged != null)
			{
				e_CurrentAccountInfosChanged(this, e);
			}
		}

		private static readonly object EventCurrentAccountInfosChanged
			= new object();

		#endregion

		#region Sychronizer

		private ISyncAccountProvider _syncAccountProvider = null;
		public ISyncAccountProvider SyncAccountProvider
		{
			get { return this._syncAccountProvider; }
			set
			{
				// With no provider set, SyncAccounts does nothing at all, not even its Before and
				// After events.
				if (!object.Equals(this._syncAccountProvider, value))
				{
					this._syncAccountProvider = value;
					this.OnSyncAccountProviderChanged(EventArgs.Empty);
				}
			}
		}

		public event EventHandler SyncAccountProviderChanged
		{
			add { this.Events.AddHandler(EventSyncAccountProviderChanged, value); }
			remove { this.Events.RemoveHandler(EventSyncAccountProviderChanged, value); }
		}
		protected virtual void OnSyncAccountProviderChanged(EventArgs e)
		{
			EventHandler e_SyncAccountProviderChanged
				= this.Events[EventSyncAccountProviderChanged] as EventHandler;

			if (e_SyncAccountProviderChanged != null)
			{
				e_SyncAccountProviderChanged(this, e);
			}
		}

		private static readonly object EventSyncAccountProviderChanged
			= new object();

		#endregion

		#region Permission provider

		public IPermissionProvider PermissionProvider { get; private set; }

		#endregion

		#endregion


		#region Sychronize Events

		public event EventHandler BeforeSyncAccounts
		{
			add { this.Events.AddHandler(EventBeforeSyncAccounts, value); }
			remove { this.Events.RemoveHandler(EventBeforeSyncAccounts, value); }
		}
		/// <summary>
		/// The loading overlay is shown before subscribers run. Without a host or a hosting form,
		/// no overlay is created and only the event is raised.
		/// </summary>
		protected virtual void OnBeforeSyncAccounts(EventArgs e)
		{
            if (hostingFormLoader == null)
            {
                ISecurityHost host = this.SecurityHost;
                if (host != null)
                {
                    Form form = host.HostingForm;
                    if (form != null)
                    {
                        hostingFormLoader = LoadingCircleDriver.GetLoadingCircle(form);
                        hostingFormLoader.SetLoadingText(VeldaBex.Concert.StringManagement.Framework.SR.GetString("Loading"));
                    }
                }
            }

            if (hostingFormLoader != null)
            {
                hostingFormLoader.ShowLoading();
            }

            EventHandler e_BeforeSyncAccounts
                = this.Events[EventBeforeSyncAccounts] as EventHandler;

            if (e_BeforeSyncAccounts != null)
            {
                e_BeforeSyncAccounts(this, e);
            }
		}


		public event AsyncCompletedEventHandler AfterSyncAccounts
		{
			add { this.Events.AddHandler(EventAfterSyncAccounts, value); }
			remove { this.Events.RemoveHandler(EventAfterSyncAccounts, value); }
		}
		/// <summary>
		/// The overlay is hidden in finally, so it goes away even when an AfterSyncAccounts handler
		/// throws.
		/// </summary>
		protected virtual void OnAfterSyncAccounts(AsyncCompletedEventArgs e)
		{
			try
			{
				AsyncCompletedEventHandler e_AfterSyncAccounts
					= this.Events[EventAfterSyncAccounts] as AsyncCompletedEventHandler;

				if (e_AfterSyncAccounts != null)
				{
					e_AfterSyncAccounts(this, e);
				}
			}
			finally
			{
                if (hostingFormLoader != null)
                {
                    hostingFormLoader.HideLoading();
                }
			}
		}


        private static readonly object EventBeforeSyncAccounts
			= new object();
		private static readonly object EventAfterSyncAccounts
			= new object();

		#endregion

		#region Sychronize

		/// <summary>
		/// The id overloads resolve the advertiser from SupportedAdvertisers. An unknown id becomes
		/// a null advertiser, which syncs to an empty result.
		/// </summary>
		public void SyncAccounts(long advertiserid)
		{
			this.SyncAccounts(advertiserid, true);
		}
		public void SyncAccounts(long advertiserId, bool waitComplete)
		{
			this.SyncAccounts(
				this.SupportedAdvertisers.FirstOrDefault(p => p.Id == advertiserId),
				waitComplete);
		}
		public void SyncAccounts(AdvertiserDefinition advertiser)
		{
			this.SyncAccounts(advertiser, true);
		}
		/// <summary>
		/// Starts a worker that computes account ids for the advertiser and publishes them on
		/// completion. With waitComplete true, the call returns only after that completion has run.
		/// </summary>
		public void SyncAccounts(AdvertiserDefinition advertiser, bool waitComplete)
		{
			ISyncAccountProvider provider = SyncAccountProvider;
			if (provider != null)
			{
				IDictionary<int, IEnumerable<long>> result = null;

				// Raised on the calling thread before the worker starts, so the overlay is visible
				// while the provider runs.
				this.OnBeforeSyncAccounts(EventArgs.Empty);

                ThreadWorker worker = null;
                // Example: sync A starts with version 1 and sync B with version 2. If A completes
                // after B has started, 1 no longer equals 2, so A's result is dropped. A still
                // raises AfterSyncAccounts.
                int syncVersion = System.Threading.Interlocked.Increment(ref this.syncAccountsVersion);
                // The event is set, and waitHandle cleared, only once the completion below has run.
                System.Threading.AutoResetEvent waitHandle = new System.Threading.AutoResetEvent(false);
                worker = 
                    ThreadWorker.Start(
                        () =>
                        {
                            // For a null advertiser the provider is not called;
                            // GetSyncAccountsParam(null) yields the shared empty dictionary.
                            if (advertiser != null)
                            {
                                result = provider.SyncAccounts(advertiser);
                            }
                            else
                            {
                                result = this.GetSyncAccountsParam(advertiser);
                            }
                        },
                        (ThreadWorkerCompletedEventArg args) =>
                        {
                            try
                            {
                                // Only the most recently started sync may publish its result; a
                                // completion that arrives before the assignment to worker has run
                                // (worker still null) passes the worker check as well.
                                if ((worker == null || worker.Id == args.ThreadId)
                                    && syncVersion == System.Threading.Thread.VolatileRead(ref this.syncAccountsVersion))
                                {
                                    // A cancelled run publishes nothing. A failed run shows an
                                    // error box and leaves the earlier account infos in place.
                                    if (!args.IsCancelled)
                                    {
                                        if (args.Error == null)
                                        {
                                            // Campaign permissions are refreshed before
                                            // CurrentAccountInfos changes, so
                                            // CurrentAccountInfosChanged subscribers see matching
                                            // permissions.
                                            this.RefreshCampaignPermissionStorage(result);
                                            this.CurrentAccountInfos = result;
                                        }
                                        else
                                        {
                                            MessageBox.Show("存在同步失败的账户，请联系管理员处理。" + Environment.NewLine + args.Error.Message,
                                                "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }
                                }

                                // Raised for every completion, including stale, cancelled and
                                // failed ones. On failure the result passed as user state may be
                                // null.
                                this.OnAfterSyncAccounts(new AsyncCompletedEventArgs(args.Error, args.IsCancelled, result));
                            }
                            finally
                            {
                                // Cleared even when publishing throws, so a caller waiting below
                                // does not wait forever.
                                waitHandle.Set();
                                waitHandle.Close();
                                // Clearing the captured variable is what ends the wait loop below.
                                waitHandle = null;
                            }
                        }
                );

                // With waitComplete false the method returns right after starting the worker, and
                // publishing happens later.
                if (waitComplete)
                {
                    // The completion is posted back to this thread when it has a window context,
                    // as the UI thread has, so messages are pumped until it has run.
                    while (waitHandle != null)
                    {
                        // Polls every 10 ms. DoEvents runs other UI messages during the wait, so
                        // handlers can run re-entrantly and may start another sync, which makes
                        // this one stale.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                }
			}
		}

		void RefreshCampaignPermissionStorage()
		{
			this.RefreshCampaignPermissionStorage(this.CurrentAccountInfos);
		}
		/// <summary>
		/// A missing user or missing account map gives an empty storage. Otherwise the provider's
		/// answer for the user id is copied into an array.
		/// </summary>
		void RefreshCampaignPermissionStorage(IDictionary<int, IEnumerable<long>> searchEngineAccountIds)
		{
			ApplicationUser currentUser = this.CurrentUser;
			if (currentUser == null || searchEngineAccountIds == null)
			{
				this.campaignPermissionStorage = new SEMAccountInfo[0];
			}
			else
			{
				this.campaignPermissionStorage
					= this.PermissionProvider.GetCampaignPermission(
						currentUser.Id, searchEngineAccountIds).ToArray();
			}
		}


		/// <summary>
		/// Groups the advertiser's accounts by search engine. Example: accounts (1,100), (1,101),
		/// (2,200) give {1: [100, 101], 2: [200]}. The cast to List further down holds because only
		/// List values are added here.
		/// </summary>
		IDictionary<int, IEnumerable<long>> GetSyncAccountsParam(AdvertiserDefinition advertiser)
		{
			IEnumerable<SEMAccountInfo> accountInfos = (advertiser == null) ? null : advertiser.SEMAccountInfos;
            if (accountInfos!=null&&accountInfos.Any())
			{
				Dictionary<int, IEnumerable<long>> newAccountInfos = new Dictionary<int, IEnumerable<long>>();
				IEnumerable<long> searchEngineAccountIds;
				List<long> accountIdList;
				foreach (SEMAccountInfo ai in accountInfos)
				{
					if (!newAccountInfos.TryGetValue(ai.SearchEngineId, out searchEngineAccountIds))
					{
						searchEngineAccountIds = new List<long>();
						newAccountInfos.Add(ai.SearchEngineId, searchEngineAccountIds);
					}

					accountIdList = (List<long>)searchEngineAccountIds;
					accountIdList.Add(ai.AccountId);
				}

				return newAccountInfos;
			}

			return EmptyCurrentAccountInfos;
		}

		#endregion


		#region Advertiser management

		public bool IsManagedAdvertiser(long advertiserId)
		{
			return this.SupportedAdvertisers
				.Any(p => p.Id == advertiserId);
		}


		public IEnumerable<SEMAccountInfo> GetAccountInfos(long advertiserId)
		{
			return this.GetAccountInfos(
				this.SupportedAdvertisers.FirstOrDefault(
					p => p.Id == advertiserId));
		}

		/// <summary>
		/// A null advertiser or a null account list both yield the shared empty array.
		/// </summary>
		public IEnumerable<SEMAccountInfo> GetAccountInfos(AdvertiserDefinition advertiser)
		{
			IEnumerable<SEMAccountInfo> r = null;
			if (advertiser != null)
			{
				r = advertiser.SEMAccountInfos;
			}
			return r ?? SecurityService.EmptyAccountArray;
		}

		public IEnumerable<SEMAccountInfo> GetCurrentAccountInfos()
		{
			return this.GetAccountInfos(this.CurrentAdvertiser);
		}

		#endregion

		#region Functional Permissions

		public IEnumerable<AdvertiserFunctionalPermission> GetAdvertiserFunctionalPermissions(
			long advertiserId)
		{
            return this.GetAdvertiserFunctionalPermissions(
                this.SupportedAdvertisers.FirstOrDefault(
                    p => p.Id == advertiserId));
		}

		/// <summary>
		/// The advertiser's FeatureList is read as Feature flags and mapped to permissions.
		/// </summary>
		public IEnumerable<AdvertiserFunctionalPermission> GetAdvertiserFunctionalPermissions(
			AdvertiserDefinition advertiser)
		{
            IEnumerable<AdvertiserFunctionalPermission> r = null;
            if (advertiser != null)
            {
                r = this.GetAdvertiserFunctionalPermissionsByFeatureList(
                    (Feature)advertiser.FeatureList);
            }
			return r ?? SecurityService.EmptyAdvertiserFunctionalPermissionArray;
		}

        public IEnumerable<AdvertiserFunctionalPermission> GetCurrentAdvertiserFunctionalPermissions()
        {
            return this.GetAdvertiserFunctionalPermissions(this.CurrentAdvertiser);
        }

        /// <summary>
        /// Common is always first, and the others follow in the order of the checks. Example:
        /// PopshowVisible|ACI gives Common, Editing, ACI, EditAccount, since PopshowVisible is
        /// tested twice.
        /// </summary>
        AdvertiserFunctionalPermission[] GetAdvertiserFunctionalPermissionsByFeatureList(
			Feature featureList)
		{
			List<AdvertiserFunctionalPermission> permissionList
				= new List<AdvertiserFunctionalPermission>(10);

			permissionList.Add(AdvertiserFunctionalPermission.Common);

			if ((featureList & Feature.PopshowVisible) == Feature.PopshowVisible)
			{
				permissionList.Add(AdvertiserFunctionalPermission.Editing);
			}
			if ((featureList & Feature.ACI) == Feature.ACI)
			{
				permissionList.Add(AdvertiserFunctionalPermission.ACI);
			}
			if ((featureList & Feature.Reverse) == Feature.Reverse)
			{
				permissionList.Add(AdvertiserFunctionalPermission.AutoPosition);
			}
			if ((featureList & Feature.RecordPriceUpAndDown) == Feature.RecordPriceUpAndDown)
			{
				permissionList.Add(AdvertiserFunctionalPermission.ManageConversion);
			}
			if ((featureList & Feature.ArtProduce) == Feature.ArtProduce)
			{
				permissionList.Add(AdvertiserFunctionalPermission.AddAccount);
			}
			if ((featureList & Feature.PopshowVisible) == Feature.PopshowVisible)
			{
				permissionList.Add(AdvertiserFunctionalPermission.EditAccount);
			}

			return permissionList.ToArray();
		}

		public IEnumerable<AccountFunctionalPermission> GetAccountFunctionalPermissions(
			int searchEngineId, long accountId)
		{
			return this.GetAccountFunctionalPermissions(searchEngineId, accountId, true);
		}
		/// <summary>
		/// The current advertiser is searched first. Only when justInCurrentAdvertiser is false and
		/// nothing was found are the other supported advertisers searched, in their enumeration
		/// order, and the first match wins.
		/// </summary>
		public IEnumerable<AccountFunctionalPermission> GetAccountFunctionalPermissions(
			int searchEngineId, long accountId, bool justInCurrentAdvertiser)
		{
			AdvertiserDefinition currentAdvertiser = this.CurrentAdvertiser;

			SEMAccountInfo account = FindAccountInfo(currentAdvertiser, searchEngineId, accountId);
			if (account == null && !justInCurrentAdvertiser)
			{
				foreach (AdvertiserDefinition adv in this.SupportedAdvertisers)
				{
					if (!object.ReferenceEquals(adv, currentAdvertiser))
					{
						account = FindAccountInfo(adv, searchEngineId, accountId);
						if (account != null)
						{
							break;
						}
					}
				}
			}

			IEnumerable<AccountFunctionalPermission> r = null;
			if (account != null)
			{
				r = this.GetAccountFunctionalPermissions(account);
			}
			return r ?? SecurityService.EmptyAccountFunctionalPermissionArray;
		}

		public IEnumerable<AccountFunctionalPermission> GetAccountFunctionalPermissions(SEMAccountInfo account)
		{
			IEnumerable<AccountFunctionalPermission> r = null;
			if (account != null)
			{
				r = this.GetAccountFunctionalPermissionsByOperation(
					(SEMObjectOperation)account.Operation);
			}
			return r ?? SecurityService.EmptyAccountFunctionalPermissionArray;
		}

		/// <summary>
		/// Both the account id and the search engine id must match; the same account id under
		/// another engine is a different account.
		/// </summary>
		SEMAccountInfo FindAccountInfo(AdvertiserDefinition advertiser, int searchEngineId, long accountId)
		{
			if (advertiser != null)
			{
				IEnumerable<SEMAccountInfo> accountInfos = advertiser.SEMAccountInfos;

				if (accountInfos != null)
				{
					return accountInfos.FirstOrDefault(
						p => p.AccountId == accountId && p.SearchEngineId == searchEngineId);
				}
			}

			return null;
		}
		/// <summary>
		/// Common is always granted. AddCampaign is added only when the Create bit is set.
		/// </summary>
		AccountFunctionalPermission[] GetAccountFunctionalPermissionsByOperation(
			SEMObjectOperation operation)
		{
			List<AccountFunctionalPermission> permissionList
				= new List<AccountFunctionalPermission>(10);

			permissionList.Add(AccountFunctionalPermission.Common);

			if ((operation & SEMObjectOperation.Create) == SEMObjectOperation.Create)
			{
				permissionList.Add(AccountFunctionalPermission.AddCampaign);
			}

			return permissionList.ToArray();
		}

		/// <summary>
		/// Reads the user-specific campaign storage, not the advertiser's data. An empty array
		/// comes back both when the account is absent and when it is fully controlled (IsEntirely),
		/// so the result alone does not tell these cases apart.
		/// </summary>
		public IEnumerable<long> GetAccountCampaignIds(int searchEngineId, long accountId)
		{
            SEMAccountInfo account = this.campaignPermissionStorage.FirstOrDefault(
                p => p.SearchEngineId == searchEngineId && p.AccountId == accountId);

            if (account == null)
			{
				return new long[0];
			}
			else
			{
				if (!account.IsEntirely)
				{
					SEMCampaignInfo[] campaigns = account.Campaigns ?? new SEMCampaignInfo[0];
					return campaigns.Select(p => p.CampaignId).ToArray();
				}
			}

			return new long[0];
		}

		/// <summary>
		/// An account not found under the current advertiser counts as full control here.
		/// </summary>
		public bool IsFullControl(int searchEngineId, long accountId)
		{
			SEMAccountInfo accountInfo = this.FindAccountInfo(
				this.CurrentAdvertiser, searchEngineId, accountId);

			return accountInfo == null || accountInfo.IsEntirely;
		}

		/// <summary>
		/// Requires the account to be under the current advertiser, to be fully controlled, and to
		/// carry the Create operation bit.
		/// </summary>
		public bool AllowNewCampaign(int searchEngineId, long accountId)
		{
			bool r = false;

			SEMAccountInfo accountInfo = this.FindAccountInfo(
				this.CurrentAdvertiser, searchEngineId, accountId);

			if (accountInfo != null)
			{
				r = accountInfo.IsEntirely
					&& this.GetAccountFunctionalPermissionsByOperation((SEMObjectOperation)accountInfo.Operation).Contains(AccountFunctionalPermission.AddCampaign);
			}

			return r;
		}

		#endregion

		#region Account management

		/// <summary>
		/// If the advertiser is unknown, the list is reloaded once through the SupportedAdvertisers
		/// setter, which can also change the current advertiser and start a sync. The advertiser's
		/// arrays are replaced with new arrays that include the addition.
		/// </summary>
		public bool AddAccount(long advertiserId, SEMAccountInfo accountInfo, out EditAccountFaultReasons faultReason)
		{
			if (accountInfo == null)
			{
				throw new ArgumentNullException("accountInfo", "The account to add cannot be null.");
			}
			if (accountInfo.ParentUserInfo == null)
			{
				throw new ArgumentException("The ParentUserInfo of the account to add cannot be null.", "accountInfo");
			}

			// find the advertiser
			AdvertiserDefinition advertiser = this.SupportedAdvertisers.FirstOrDefault(
				p => p.Id == advertiserId);

			if (advertiser == null)
			{
				this.RefreshSupportedAdvertisers();
			}

			advertiser = this.SupportedAdvertisers.FirstOrDefault(
				p => p.Id == advertiserId);

			if (advertiser == null)
			{

				faultReason = EditAccountFaultReasons.NoAdvertiserPermission;
				return false;
			}

			// find the account
			SEMAccountInfo accountInfoTemp = advertiser.SEMAccountInfos.FirstOrDefault(
				p => p.SearchEngineId == accountInfo.SearchEngineId && p.AccountId == accountInfo.AccountId);

			if (accountInfoTemp == null)
			{
				// find the user related to the account
				SEMUserInfo userInfoTemp = advertiser.SEMUserInfos.FirstOrDefault(
					p => p.SearchEngineId == accountInfo.SearchEngineId && p.UserId == accountInfo.ParentUserInfo.UserId);

				// An unknown user is appended as given from ParentUserInfo. accountInfo itself is
				// added to a user's AccountInfos only in the other branch.
				if (userInfoTemp == null)
				{
					List<SEMUserInfo> advertiserUsers = new List<SEMUserInfo>(advertiser.SEMUserInfos);
					userInfoTemp = accountInfo.ParentUserInfo;
					advertiserUsers.Add(userInfoTemp);
					advertiser.SEMUserInfos = advertiserUsers.ToArray();
				}
				else
				{
					List<SEMAccountInfo> accountInfos = new List<SEMAccountInfo>(userInfoTemp.AccountInfos);
					accountInfos.Add(accountInfo);
					userInfoTemp.AccountInfos = accountInfos.ToArray();
				}

				// A waiting sync runs only when the edited advertiser is the current one.
				if (this.CurrentAdvertiser.Id == advertiserId)
				{
					this.SyncAccounts(advertiser);
				}

				faultReason = EditAccountFaultReasons.None;
				return true;
			}
			else
			{
				faultReason = EditAccountFaultReasons.AddingAccountExist;
				return false;
			}
		}

		/// <summary>
		/// Removal works on the ParentUserInfo of the found account. A user left with no accounts
		/// is removed from the advertiser; otherwise that user gets a new, shorter array.
		/// </summary>
		public bool RemoveAccount(long advertiserId, int searchEngineId, long accountId, out EditAccountFaultReasons faultReason)
		{
			// find the advertiser
			AdvertiserDefinition advertiser = this.SupportedAdvertisers.FirstOrDefault(
				p => p.Id == advertiserId);

			if (advertiser == null)
			{
				this.RefreshSupportedAdvertisers();
			}

			advertiser = this.SupportedAdvertisers.FirstOrDefault(
				p => p.Id == advertiserId);

			if (advertiser == null)
			{
				faultReason = EditAccountFaultReasons.NoAdvertiserPermission;
				return false;
			}

			// find the account
			SEMAccountInfo account = advertiser.SEMAccountInfos.FirstOrDefault(
				p => p.SearchEngineId == searchEngineId && p.AccountId == accountId);

			if (account == null)
			{
				faultReason = EditAccountFaultReasons.DeletingAccountNotExist;
				return false;
			}

			SEMUserInfo userInfo = account.ParentUserInfo;

			List<SEMAccountInfo> accounts = new List<SEMAccountInfo>(userInfo.AccountInfos);
			accounts.Remove(account);

			if (accounts.Count <= 0)
			{
				List<SEMUserInfo> users = new List<SEMUserInfo>(advertiser.SEMUserInfos);
				users.Remove(userInfo);
				advertiser.SEMUserInfos = users.ToArray();
			}
			else
			{
				userInfo.AccountInfos = accounts.ToArray();
			}

			if (this.CurrentAdvertiser.Id == advertiserId)
			{
				this.SyncAccounts(advertiser);
			}

			faultReason = EditAccountFaultReasons.None;
			return true;
		}

		public bool RemoveAccount(long advertiserId, SEMAccountInfo accountInfo, out EditAccountFaultReasons faultReason)
		{
			if (accountInfo == null)
			{
				throw new ArgumentNullException("accountInfo", "The account to delete cannot be null.");
			}

			return this.RemoveAccount(advertiserId, accountInfo.SearchEngineId, accountInfo.AccountId, out faultReason);
		}

		/// <summary>
		/// Works in two passes. The first groups the requests by advertiser and user and drops
		/// duplicate (engine, account) pairs, throwing for a missing ParentUserInfo before anything
		/// is changed. The second removes the accounts. Requests whose advertiser or user is not
		/// found are skipped without error.
		/// </summary>
		public int RemoveAccounts(IEnumerable<SEMAccountInfo> accounts)
		{
			if (accounts == null)
			{
				throw new ArgumentNullException("accounts", "The accounts to delete cannot be null.");
			}

			IEnumerable<AdvertiserDefinition> advertisers = this.SupportedAdvertisers;

			Dictionary<AdvertiserDefinition, Dictionary<SEMUserInfo, List<SEMAccountInfo>>> deletingAccounts
				= new Dictionary<AdvertiserDefinition, Dictionary<SEMUserInfo, List<SEMAccountInfo>>>();

			foreach (SEMAccountInfo account in accounts)
			{
				SEMUserInfo userInfo = account.ParentUserInfo;
				if (userInfo == null)
				{
					throw new ArgumentException("At least 1 account in the accounts to delete doesn't caontains the ParentUserInfo data.", "accounts");
				}

				// The advertiser is located through the parent user's AdvertiserId, not through
				// any argument.
				AdvertiserDefinition advertiser = advertisers.FirstOrDefault(
					p => p.Id == userInfo.AdvertiserId);

				SEMUserInfo user = (advertiser == null) ? null : advertiser.SEMUserInfos.FirstOrDefault(
					p => p.UserId == userInfo.UserId && p.SearchEngineId == userInfo.SearchEngineId);

				if (advertiser != null && user != null)
				{
					Dictionary<SEMUserInfo, List<SEMAccountInfo>> deletingAccountsInAdvertiser;
					if (!deletingAccounts.TryGetValue(advertiser, out deletingAccountsInAdvertiser))
					{
						deletingAccountsInAdvertiser = new Dictionary<SEMUserInfo, List<SEMAccountInfo>>();
						deletingAccounts.Add(advertiser, deletingAccountsInAdvertiser);
					}

					List<SEMAccountInfo> deletingAccountsInUser;
					if (!deletingAccountsInAdvertiser.TryGetValue(user, out deletingAccountsInUser))
					{
						deletingAccountsInUser = new List<SEMAccountInfo>();
						deletingAccountsInAdvertiser.Add(user, deletingAccountsInUser);
					}

					if (!deletingAccountsInUser.Any(
						p => p.AccountId == account.AccountId
							&& p.SearchEngineId == account.SearchEngineId))
					{
						deletingAccountsInUser.Add(account);
					}
				}
			}

			int deletedCount = 0;
			AdvertiserDefinition currentAdvertiser = this.CurrentAdvertiser;
			bool hasAdvertiserRelated = false;

			foreach (AdvertiserDefinition advertiser in deletingAccounts.Keys)
			{
				List<SEMUserInfo> users = new List<SEMUserInfo>(advertiser.SEMUserInfos);

				Dictionary<SEMUserInfo, List<SEMAccountInfo>> deletingAccountsInAdvertiser
					= deletingAccounts[advertiser];

				foreach (SEMUserInfo user in deletingAccountsInAdvertiser.Keys)
				{
					List<SEMAccountInfo> deletingAccountsInUser = deletingAccountsInAdvertiser[user];

					List<SEMAccountInfo> accountInfos = new List<SEMAccountInfo>(user.AccountInfos);

					foreach (SEMAccountInfo deletingAccount in deletingAccountsInUser)
					{
						// Only accounts actually present are counted. Example: requests A, A and
						// B, where B is absent, are reduced to A and B; removing A counts 1, and B
						// adds nothing, so 1 is returned.
						int index = accountInfos.FindIndex(
							p => p.SearchEngineId == deletingAccount.SearchEngineId
								&& p.AccountId == deletingAccount.AccountId);
						if (index >= 0)
						{
							accountInfos.RemoveAt(index);
							deletedCount++;
						}
					}

					user.AccountInfos = accountInfos.ToArray();

					// A user with no remaining accounts is dropped from the advertiser's user
					// list.
					if (user.AccountInfos.Length <= 0)
					{
						users.Remove(user);
					}
				}

				advertiser.SEMUserInfos = users.ToArray();

				if (currentAdvertiser != null && currentAdvertiser.Id == advertiser.Id)
				{
					hasAdvertiserRelated = true;
				}
			}

			// One waiting sync covers every change, and only when the current advertiser was
			// touched.
			if (hasAdvertiserRelated)
			{
				this.SyncAccounts(this.CurrentAdvertiser);
			}

			return deletedCount;
		}

		#endregion


		/// <summary>
		/// ToArray always yields a new reference, so each reload raises SupportedAdvertisersChanged
		/// and picks the current advertiser again.
		/// </summary>
		private void RefreshSupportedAdvertisers()
		{
			ApplicationUser currentUser = this.CurrentUser;
			if (currentUser == null)
			{
				this.SupportedAdvertisers = SecurityService.EmptyAdvertiserArray;
			}
			else
			{
				this.SupportedAdvertisers
					= this.PermissionProvider.GetPermissions(
						currentUser.Id).ToArray();
			}
		}
	}
}
