/*
 * Acts as a static factory for bid strategies. The static constructor reads the "strategyManager"
 * configuration section through a lazily built ConfigHelper and keeps that section's Strategies
 * collection. If the section is missing, the type initializer fails and every later use of the
 * class throws. AssembleStartegy passes a task and its keywords to an AssembleProcessor. The
 * internal Create methods turn a configured provider name into a new IStrategy instance.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.CrawlEngine.Parser;
using VeldaBex.Concert.AutoBidStrategyBase;
namespace VeldaBex.Concert.AutoBidStrategy.Assemble
{
    /// <summary>
    /// Startegy 管理器(Factory)
    /// </summary>
    public static class AssembleManagement
    {
        private static bool isInitialized;
        private static ProviderSettingsCollection providers;
        private static ProviderSettingsCollection providerstep;
        private static readonly IList<string> stepname;
        private static ConfigHelper configHelper;
        private static readonly object lockObj;

        static AssembleManagement()
        {
            stepname = new List<string>(10);
            lockObj = new object();
            Initialize();
        }

        /// <summary>
        /// 策略名
        /// </summary>
        public static IList<string> SetpName
        {
            get { return stepname; }
        }

        /// <summary>
        /// 配置文件读取
        /// </summary>
        private static ConfigHelper Helper
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the helper exists,
                // and the inner test stops two threads that both saw null from each creating a
                // helper.
                if (configHelper == null)
                {
                    lock (lockObj)
                    {
                        if (configHelper == null)
                        {
                            configHelper = new ConfigHelper(typeof(AssembleManagement));
                        }
                    }
                }

                return configHelper;
            }
        }

        /// <summary>
        /// 构造
        /// </summary>
        private static void Initialize()
        {

            // Runs from the static constructor; a null section throws ConfigurationErrorsException
            // before isInitialized is set.
            if (!isInitialized)
            {
                StrategySection section = (StrategySection)Helper.GetSection("strategyManager");
                if (section == null)
                {
                    throw new ConfigurationErrorsException("strategyManager");
                }

                providers = section.Strategies;
            }
            isInitialized = true;
        }


        /// <summary>
        /// 自动出价
        /// </summary>
        public static void AssembleStartegy(AutoPositionTask task,IEnumerable<AutoPositionKeyword> keywords)
        {
            AssembleProcessor assemble = new AssembleProcessor(task);
            assemble.Assemble(keywords);
        }

        

        #region  CreateStartegyProvider

        /// <summary>
        /// 工序provider
        /// </summary>
        internal static IStrategy CreateStrategyStepProvider(string name)
        {
            // Does the same lookup as CreateStrategysProvider against the step collection; an
            // empty collection or an unknown name throws NotImplementedException instead of
            // returning null.
            if (providerstep == null || providerstep.Count == 0)
            {
                throw new NotImplementedException("providerstep  is null");
            }

            ProviderSettings rightProviders = providerstep[name];
            if (rightProviders == null)
            {
                throw new NotImplementedException("rightProviders name is null");
            }

            // Type.GetType must resolve the configured string, so it needs an assembly-qualified
            // name unless the type is in the calling assembly or mscorlib. The type needs a public
            // parameterless constructor and must implement IStrategy, or the cast throws.
            return (IStrategy)Activator.CreateInstance(Type.GetType(rightProviders.Type));
        }

        /// <summary>
        /// strategy provider
        /// </summary>
        internal static IStrategy CreateStrategysProvider(string name)
        {

            // Fails fast when the strategies section held no entries, so callers never receive a
            // null strategy.
            if (providers == null || providers.Count == 0)
            {
                throw new NotImplementedException("startegys  is null");
            }

            ProviderSettings rightProviders = providers[name];
            if (rightProviders == null)
            {
                throw new NotImplementedException("startegys name is null");
            }

            return (IStrategy)Activator.CreateInstance(Type.GetType(rightProviders.Type));
        }
        #endregion

    }
}
