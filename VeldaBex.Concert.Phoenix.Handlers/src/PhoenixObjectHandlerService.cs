/*
 * Serves as the single access point for Phoenix object handlers: one lazily built instance holds
 * the account, campaign, keyword, ad group and ad handlers, each created on first read and then
 * reused. Providers are not stored here; every provider property looks one up in a shared
 * container under the Phoenix category key. Handlers receive the object, validation and reports
 * providers resolved when they are created, so the container must already hold those before any
 * handler is first read. The export data and URL sync providers are exposed but passed to no
 * handler.
 */
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Connector.Providers;

namespace VeldaBex.Concert.Phoenix.Handlers
{
    public sealed class PhoenixObjectHandlerService
    {
         /// <summary>
        /// Private constructor restricts the constuction to this class only
        /// </summary>
        private PhoenixObjectHandlerService()
        { 
        }

        /// <summary>
        /// getter for the singleton instance
        /// </summary>
        public static PhoenixObjectHandlerService Instance
        {
            // Double-checked creation of the single instance, guarded by the static syncObj.
            get
            {
                // Skips the lock entirely once the instance exists, so later reads cost only this
                // check.
                if (instance == null)
                {
                    lock (syncObj)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (instance == null)
                        {
                            instance = new PhoenixObjectHandlerService();
                        }
                    }
                }
                return instance;
            }
        }

        #region Handler Setters/Getters

        /// <summary>
        /// Key under which all five providers are looked up in the shared container.
        /// </summary>
        private const string CATAGORY_NAME = "Phoenix";

        public ISEMObjectsProvider SEMObjectsProvider
        {
            // Resolved on every access and not cached, so each read reflects whatever the
            // container holds at that moment.
            get { return SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(CATAGORY_NAME); }
        }

        public IExportDataProvider ExportDataProvider
        {
            get { return SingleObjectContainer.Instance.Get<IExportDataProvider>(CATAGORY_NAME); }
        }

        public IReportsProvider ReportsProvider
        {
            get { return SingleObjectContainer.Instance.Get<IReportsProvider>(CATAGORY_NAME); }
        }

        public IValidationProvider ValidationProvider
        {
            get { return SingleObjectContainer.Instance.Get<IValidationProvider>(CATAGORY_NAME); }
        }
        
        public IKeywordUrlSyncProvider KeywordUrlSyncProvider
        {
            get { return SingleObjectContainer.Instance.Get<IKeywordUrlSyncProvider>(CATAGORY_NAME); }
        }

        /// <summary>
        /// Returns the Phoenix specific PhoenixAccount object handler instance.
        /// </summary>
        public ObjectHandler<PhoenixAccount, Condition> AccountHandler
        {
            get
            {
                // Created on first read without any lock, unlike AdHandler.
                if (accountHandler == null)
                {
                    // Providers are read once here and kept by the handler, so later changes in
                    // the container do not reach an already built handler.
                    accountHandler = new PhoenixAccountHandler(SEMObjectsProvider, ValidationProvider, ReportsProvider);
                }
                return accountHandler;
            }
        }

        /// <summary>
        /// Returns the Phoneix specific Phoenix campaign object handler instance.
        /// </summary>
        public ObjectHandler<PhoenixCampaign, Condition> CampaignHandler
        {
            get
            {
                if (campaignHandler == null)
                {
                    campaignHandler = new PhoenixCampaignHandler(SEMObjectsProvider, ValidationProvider, ReportsProvider);
                }
                return campaignHandler;
            }
        }

        /// <summary>
        /// Returns the Phoenix specific Phoenix keyword object handler instance.
        /// </summary>
        public ObjectHandler<PhoenixOrderItem, Condition> KeywordHandler
        {
            get
            {
                if (keywordHandler == null)
                {
                    keywordHandler = new PhoenixKeywordHandler(SEMObjectsProvider, ValidationProvider, ReportsProvider);
                }
                return keywordHandler;
            }
        }
        /// <summary>
        /// Returns the Phoenix specific Phoenix group object handler instance
        /// </summary>
        public ObjectHandler<PhoenixAdGroup, Condition> AdGroupHandler
        {
            get
            {
                if (adGroupHandler == null)
                {
                    adGroupHandler = new PhoenixAdGroupHandler(SEMObjectsProvider, ValidationProvider, ReportsProvider);
                }
                return adGroupHandler;
            }
        }
        /// <summary>
        /// Returns the Phoenix specific Phoenix ad object handler instance
        /// </summary>
        public ObjectHandler<PhoenixAd, Condition> AdHandler
        {
            get
            {
                if (adHandler == null)
                {
                    // Locks on this service instance, which is a different object from the static
                    // syncObj used for the singleton.
                    lock (this)
                    {
                        // Re-checked inside the lock so that only one ad handler is built when
                        // threads race past the outer check.
                        if (adHandler == null)
                        {
                            adHandler = new PhoenixAdHandler(SEMObjectsProvider, ValidationProvider, ReportsProvider);
                        }
                    }
                }
                return adHandler;
            }
        }

        #endregion

        /// <summary>
        /// Null until Instance is first read.
        /// </summary>
        private static PhoenixObjectHandlerService instance;
        private static object syncObj = new object();

        /// <summary>
        /// Each handler field stays null until its property is first read, then holds that handler
        /// for the life of the service.
        /// </summary>
        private ObjectHandler<PhoenixAccount, Condition> accountHandler;
        private ObjectHandler<PhoenixCampaign, Condition> campaignHandler;
        private ObjectHandler<PhoenixAdGroup, Condition> adGroupHandler;
        private ObjectHandler<PhoenixOrderItem, Condition> keywordHandler;
        private ObjectHandler<PhoenixAd, Condition> adHandler;
    }
}
