/*
 * Hands out one shared set of Fenvitor object handlers, each built on first request and then
 * reused. The process-wide instance is created through a double-checked lock on a static object.
 * Each handler is built from three providers (objects, validation, reports) fetched from
 * SingleObjectContainer under the "Fenvitor" key. The ad and sublink-ad handlers are built under a
 * lock on the service, while the account, campaign, keyword and ad-group handlers are built
 * without one.
 */
using System;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Core;

namespace VeldaBex.Concert.Fenvitor.Handlers
{
    public sealed class FenvitorObjectHandlerService
    {
        /// <summary>
        /// Key for every provider lookup in SingleObjectContainer; the four provider getters depend
        /// on providers having been registered under this key.
        /// </summary>
        const string CATAGORY_NAME = "Fenvitor";
        private static FenvitorObjectHandlerService instance;
        /// <summary>
        /// Guards only creation of the singleton; the ad and sublink-ad getters lock on the service
        /// instance instead.
        /// </summary>
        private static Object syncObj = new Object();
        /// <summary>
        /// Each handler field stays null until its getter is first read, then holds the handler for
        /// all later reads.
        /// </summary>
        private ObjectHandler<FenvitorAccount, Condition> accountHandler;
        private ObjectHandler<FenvitorCampaign, Condition> campaignHandler;
        private ObjectHandler<FenvitorAdGroup, Condition> adGroupHandler;
        private ObjectHandler<FenvitorKeyword, Condition> keywordHandler;
        private ObjectHandler<FenvitorAd, Condition> adHandler;
        private ObjectHandler<FenvitorSublinkAd, Condition> sublinkAdHandler;

        /// <summary>
        /// Private so that Instance is the only way to obtain the service.
        /// </summary>
        private FenvitorObjectHandlerService()
        {
        }

        public static FenvitorObjectHandlerService Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops a
                // second thread that passed the outer check while the first held the lock from
                // building another instance.
                if ((instance == null))
                {
                    lock (syncObj)
                    {
                        if ((instance == null))
                        {
                            instance = new FenvitorObjectHandlerService();
                        }
                    }
                }
                return instance;
            }
        }

        public ISEMObjectsProvider SEMObjectsProvider
        {
            get
            {
                // Looked up in the container on every read; nothing is cached on the service.
                return SingleObjectContainer.Instance.Get<ISEMObjectsProvider>(CATAGORY_NAME);
            }
        }
        /// <summary>
        /// Unlike the other three providers, this one is never passed to a handler by this class.
        /// </summary>
        public IExportDataProvider ExportDataProvider
        {
            get
            {
                return SingleObjectContainer.Instance.Get<IExportDataProvider>(CATAGORY_NAME);
            }
        }
        public IReportsProvider ReportsProvider
        {
            get
            {
                return SingleObjectContainer.Instance.Get<IReportsProvider>(CATAGORY_NAME);
            }
        }
        public IValidationProvider ValidationProvider
        {
            get
            {
                return SingleObjectContainer.Instance.Get<IValidationProvider>(CATAGORY_NAME);
            }
        }

        public ObjectHandler<FenvitorAccount, Condition> AccountHandler
        {
            get
            {
                if (accountHandler == null)
                {
                    // The handler gets the providers the container returns at this first read, and
                    // later reads return this same handler.
                    accountHandler = new FenvitorAccountHandler(this.SEMObjectsProvider, this.ValidationProvider, this.ReportsProvider);
                }
                return accountHandler;
            }
        }

        public ObjectHandler<FenvitorCampaign, Condition> CampaignHandler
        {
            get
            {
                if (campaignHandler == null)
                {
                    campaignHandler = new FenvitorCampaignHandler(this.SEMObjectsProvider, this.ValidationProvider, this.ReportsProvider);
                }
                return campaignHandler;
            }
        }
        public ObjectHandler<FenvitorKeyword, Condition> KeywordHandler
        {
            get
            {
                if (keywordHandler == null)
                {
                    keywordHandler = new FenvitorKeywordHandler(this.SEMObjectsProvider, this.ValidationProvider, this.ReportsProvider);
                }
                return keywordHandler;
            }
        }

        public ObjectHandler<FenvitorAdGroup, Condition> AdGroupHandler
        {
            get
            {
                if (adGroupHandler == null)
                {
                    adGroupHandler = new FenvitorAdGroupHandler(this.SEMObjectsProvider, this.ValidationProvider, this.ReportsProvider);
                }
                return adGroupHandler;
            }
        }

        public ObjectHandler<FenvitorAd, Condition> AdHandler
        {
            get
            {
                if (adHandler == null)
                {
                    // Double-checked like Instance, but locking on the service itself, so two
                    // threads can't each build an ad handler.
                    lock (this)
                    {
                        if (adHandler == null)
                        {
                            adHandler = new FenvitorAdHandler(this.SEMObjectsProvider, this.ValidationProvider, this.ReportsProvider);
                        }
                    }
                }
                return adHandler;
            }
        }
        public ObjectHandler<FenvitorSublinkAd, Condition> SublinkAdHandler
        {
            get
            {
                if (sublinkAdHandler == null)
                {
                    // Same locking as AdHandler, sharing that lock, so building one of these two
                    // handlers waits for the other.
                    lock (this)
                    {
                        if (sublinkAdHandler == null)
                        {
                            // The class is named FenvitorSunlinkAdHandler; it handles FenvitorSublinkAd
                            // objects.
                            sublinkAdHandler = new FenvitorSunlinkAdHandler(this.SEMObjectsProvider, this.ValidationProvider, this.ReportsProvider);
                        }
                    }
                }
                return sublinkAdHandler;
            }
        }

    }
}
