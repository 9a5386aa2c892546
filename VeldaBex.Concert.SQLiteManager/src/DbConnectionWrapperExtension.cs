/*
 * Runs a database call and, when it fails because the SQLite connection was closed, renews the
 * connection and runs the call again. Both extension methods use the same retry test, which checks
 * the error messages registered in the static constructor. They differ only in whether the call
 * returns a value.
 */
using System;
using System.Collections.Generic;

using VeldaBex.Concert.Data;
using System.Data.SQLite;

namespace VeldaBex.Concert.SQLiteManager
{
    public static class DbConnectionWrapperExtension
    {
        private const string dbNotOpenError = "database is not open";
        private const string operationInvalidError = "operation is not valid due to the current state of the object.";
        // The same closed-connection failure as System.Data.SQLite 2.x words it.
        private const string connectionNotOpenError = "The connection is not open.";

        /// <summary>
        /// Used as a set: only the keys are checked, and the values are never read.
        /// </summary>
        private static Dictionary<string, bool> retriableConnectionErrors;

        /// <summary>
        /// Keys are exact exception messages, compared without regard to case; a message in any other
        /// form is not retried.
        /// </summary>
        static DbConnectionWrapperExtension()
        {
            retriableConnectionErrors = new Dictionary<string, bool>(10, StringComparer.OrdinalIgnoreCase);
            retriableConnectionErrors.Add(dbNotOpenError, true);
            retriableConnectionErrors.Add(operationInvalidError, true);
            retriableConnectionErrors.Add(connectionNotOpenError, true);
        }

        public static T DoFunctionCall<T>(this DbConnectionWrapper<SQLiteConnection> connectionWrapper, Func<T> function)
        {
            while (true)
            {
                try
                {
                    return function();
                }
                catch (InvalidOperationException ex)
                {
                    // Retries only when the exception comes from System.Data.SQLite, its message
                    // is one of the registered ones, and RenewConnection reports success; anything
                    // else is rethrown with its stack trace intact. There is no retry limit, so
                    // the function may run several times and must tolerate being repeated.
                    if (String.Compare(ex.Source, "System.Data.SQLite", StringComparison.InvariantCultureIgnoreCase) != 0 ||
                            !retriableConnectionErrors.ContainsKey(ex.Message) || !connectionWrapper.RenewConnection())
                    {
                        throw;
                    }
                    // else -> renew connection and retry operation
                }
            }
        }

        public static void DoProcedureCall(this DbConnectionWrapper<SQLiteConnection> connectionWrapper, Action action)
        {
            while (true)
            {
                try
                {
                    action();
                    break;
                }
                catch (InvalidOperationException ex)
                {
                    // Same retry test as in DoFunctionCall; the break ends the loop only after the
                    // action completes without throwing.
                    if (String.Compare(ex.Source, "System.Data.SQLite", StringComparison.InvariantCultureIgnoreCase) != 0 ||
                            !retriableConnectionErrors.ContainsKey(ex.Message) || !connectionWrapper.RenewConnection())
                    {
                        throw;
                    }
                    // else -> renew connection and retry operation
                }
            }
        }
    }  
}
