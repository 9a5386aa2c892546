/*
 * Builds two static service containers on first access and hands them out. GeneralServiceContainer
 * registers the validation engine, object cache, change, management and conversion services, and
 * builds the validation rules. PhoenixServiceContainer takes General as its parent and adds the
 * online service, which it sets up from the first engine sandbox mapping. BuildServices adds
 * ISEMDataService to General, building General first if needed, and copies timeout and batch-size
 * settings onto the same online service. Both containers are built under the one syncObject lock.
 */
using System;
using System.ComponentModel.Design;

using VeldaBex.LocationManagement;
using VeldaBex.OptionConfig;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.Shared.ConfigManage;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    public sealed class SEMObjectServicesContainer : ServiceContainer
    {
        private static object syncObject = new object();

        private static SEMObjectServicesContainer generalServiceContainer;

        // Set once every service is added: until then other threads wait on syncObject, while the
        // building thread, whose services reach back here, gets the container as it stands.
        private static volatile bool generalServiceContainerBuilt;

        private static SEMObjectServicesContainer phoenixServiceContainer;

        private static volatile bool phoenixServiceContainerBuilt;

        private SEMObjectServicesContainer()
        {
        }

        private SEMObjectServicesContainer(IServiceProvider parentProvider)
            : base(parentProvider)
        {

        }

        /// <summary>
        /// 初始化服务
        /// </summary>
        /// <param name="connectionString"></param>
        public static void BuildServices(string connectionString)
        {
            IConfigService configService = DefaultConfigService.GetConfigService();
            // BuildServices and the PhoenixServiceContainer getter each read this section, and
            // both use only AllMappings[0].
            var engineSandBoxConfig = configService.GetUserConfig<EngineSandBoxSection>();
            var baiduObjectDownloadConfig = configService.GetUserConfig<BaiduObjectDownloadSection>();
            int commandTimeOut;
            // A missing or non-numeric TimeOut setting makes TryParse fail, so the timeout falls
            // back to 120.
            if (!int.TryParse(configService["TimeOut"], out commandTimeOut))
            {
                commandTimeOut = 120; //默认2分钟
            }
            // ServiceContainer.AddService throws ArgumentException when the type is already
            // registered, so a second call to BuildServices fails here.
            GeneralServiceContainer.AddService(typeof(ISEMDataService), new SEMDataService(connectionString, commandTimeOut));
            PhoenixOnlineService.OnlineService.SqlConnectionString = connectionString;
            // Only the first mapping is read, and its TimeOut is multiplied by 1000; for example,
            // 30 becomes 30000.
            PhoenixOnlineService.OnlineService.OnlineTimeOut = engineSandBoxConfig.AllMappings[0].TimeOut * 1000;
            PhoenixOnlineService.OnlineService.CommandTimeOut = commandTimeOut;      //命令超时时间
            PhoenixOnlineService.OnlineService.MaxNumberOfKeywordsInBatch = baiduObjectDownloadConfig.MaxKeywordsNumber;		//每次批处理的关键词数量； 0表示不限制
            PhoenixOnlineService.OnlineService.MaxNumberOfAdsInBatch = baiduObjectDownloadConfig.MaxAdsNumber;
            PhoenixOnlineService.OnlineService.MaxNumberOfUnitsInBatch = baiduObjectDownloadConfig.MaxAdGroupsNumber;
            PhoenixOnlineService.OnlineService.MaxNumberOfPlansInBatch = baiduObjectDownloadConfig.MaxCampaignsNumber;  //每次批处理的对象数量
        }

        #region Static Properties
        public static SEMObjectServicesContainer GeneralServiceContainer
        {
            get
            {
                // Once the volatile flag is set, readers return the finished container without
                // taking the lock.
                if (!generalServiceContainerBuilt)
                {
                    lock (syncObject)
                    {
                        if (generalServiceContainer == null)
                        {
                            generalServiceContainer = new SEMObjectServicesContainer();

                            // The same ValidationEngine object is registered under both validation
                            // interfaces and both rule builders fill it, so syntax and semantic
                            // lookups reach one engine with two separate rule tables.
                            generalServiceContainer.AddService(typeof(ISEMObjectSyntaxValidation)
                            , SEMObjectValidationEngine.ValidationEngine);

                            SEMObjectValidationRuleBuilder.BuildSyntaxValidationRules(SEMObjectValidationEngine.ValidationEngine);

                            generalServiceContainer.AddService(typeof(ISEMObjectSemanticValidation)
                                , SEMObjectValidationEngine.ValidationEngine);

                            SEMObjectValidationRuleBuilder.BuildSemanticValidationRules(SEMObjectValidationEngine.ValidationEngine);

                            generalServiceContainer.AddService(typeof(ISEMObjectCacheService)
                                , SEMObjectCacheService.ObjectCache);

                            generalServiceContainer.AddService(typeof(ISEMObjectChangeService)
                                , new SEMObjectChangeServiceImpl());

                            // One Manager instance answers all three management interfaces.
                            generalServiceContainer.AddService(typeof(ISEMObjectManagement)
                                , SEMObjectManagementManager.Manager);

                            generalServiceContainer.AddService(typeof(ISEMObjectManagementEx)
                                , SEMObjectManagementManager.Manager);

                            generalServiceContainer.AddService(typeof(ISEMObjectManagementExt)
                                , SEMObjectManagementManager.Manager);

                            generalServiceContainer.AddService(typeof(ISEMObjectConversion)
                                , new SEMObjectConversionManager());
                            // Set only after the last AddService, so a thread that sees it true
                            // never gets a half-filled container.
                            generalServiceContainerBuilt = true;
                        }
                    }
                }
                return generalServiceContainer;
            }
        }

        public static SEMObjectServicesContainer PhoenixServiceContainer
        {
            get
            {
                if (!phoenixServiceContainerBuilt)
                {
                    lock (syncObject)
                    {
                        if (phoenixServiceContainer == null)
                        {
                            // With General as parent, GetService on this container falls back to
                            // General for any type not added here. Reading General takes
                            // syncObject again, which the same thread may do because Monitor locks
                            // are reentrant.
                            phoenixServiceContainer =
                                new SEMObjectServicesContainer(GeneralServiceContainer);

                            phoenixServiceContainer.AddService(typeof(ISEMOnlineService)
                                , PhoenixOnlineService.OnlineService);

                            // The online service resolves other services through this container,
                            // which reaches both its own entry and General's.
                            PhoenixOnlineService.OnlineService.ServiceProvider = phoenixServiceContainer;
                            IConfigService configService = DefaultConfigService.GetConfigService();
                            var engineSandBoxConfig = configService.GetUserConfig<EngineSandBoxSection>();
                            PhoenixOnlineService.OnlineService.UseSandBox = engineSandBoxConfig.AllMappings[0].UseSandBox;
                            // UseSandBox true picks SandBoxUrl, and false picks Url.
                            PhoenixOnlineService.OnlineService.HostUrl = PhoenixOnlineService.OnlineService.UseSandBox ?
                                                                            engineSandBoxConfig.AllMappings[0].SandBoxUrl :
                                                                            engineSandBoxConfig.AllMappings[0].Url;     //设置沙箱URL
                            // Set last, for the same reason as generalServiceContainerBuilt.
                            phoenixServiceContainerBuilt = true;
                        }
                    }
                }
                return phoenixServiceContainer;
            }
        }

        #endregion
    }
}
