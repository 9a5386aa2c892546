/*
 * Builds a single Fenvitor API crawler and registers it once with the shared CrawlManager. The
 * manager is exposed only after that setup, so Initialize must run before Engine is read.
 */
using VeldaBex.Concert.CrawlEngine.FenvitorCrawler;
using VeldaBex.Concert.CrawlEngine.Service;
using System;

namespace VeldaBex.Conert.Fenvitor.PlatformAPI
{
    public static class FenvitorCrawlEngine
    {
        private static object locker = new object();
        /// <summary>
        /// Guarded by locker, so concurrent Initialize calls register the crawler only once and
        /// later calls do nothing.
        /// </summary>
        private static bool initialized = false;

        public static void Initialize()
        {
            lock (locker)
            {
                if (!initialized)
                {
                    APICrawler = new FenvitorAPICrawler();
                    CrawlManager.Instance.RegisterCrawlers(new[]
                    {
                        APICrawler
                    });

                    initialized = true;
                }
            }
        }

        public static FenvitorAPICrawler APICrawler
        {
            // Null until Initialize has run.
            get; private set;
        }

        public static CrawlManager Engine
        {
            get
            {
                lock (locker)
                {
                    if (!initialized)
                    {
                        throw new InvalidOperationException("Crawler has not been initialized for Fenvitor");
                    }
                }
                
                // The lock covers only the check; the returned manager is the same singleton the
                // crawler was registered with.
                return CrawlManager.Instance;
            }
        }
    }
}
