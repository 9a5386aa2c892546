/*
 * Resets the performance notifier for a set of accounts by passing them to
 * SEMObjectSynchronizationUtils, adding no logic of its own.
 */
#region Using Directives

using System.Collections.Generic;

using VeldaBex.Concert.SEMObjects;

#endregion

namespace VeldaBex.Concert.SynchronizationApp.Utils {
    public static class SynchronizationUtils {
        public static void ResetPerformanceNotifier (IEnumerable<SEMAccountBase> accounts) {
            // No null or empty check happens here; the accounts are passed on unchanged.
            SEMObjectSynchronizationUtils.ResetPerformanceNotifier (accounts);
        }
    }
}
