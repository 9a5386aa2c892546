/*
 * Abstract provider base that concrete query-expansion providers extend. They must report the
 * range of dates for which data is available.
 */
using System;
using System.Configuration.Provider;

namespace VeldaBex.Hosting.UserQueryExpansion
{
    public abstract class QueryExpansionProvider : ProviderBase
    {
        public abstract void GetAvailableDateRange(out DateTime start, out DateTime end);
    }
}
