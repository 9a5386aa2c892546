namespace VeldaBex.SEMObjectManagement
{
    #region usings

    using System.Data.SqlClient;

    #endregion

    /// <summary>
    /// Command pattern
    /// </summary>
    internal abstract class SqlCommandExecutor
    {
        #region fields

        /// <summary>
        /// DB connection string
        /// </summary>
        protected string connectionString;

        /// <summary>
        /// SQL command time out
        /// </summary>
        protected int commandTimeOut;

        #endregion
       
        /// <summary>
        /// Initializes a new instance of the SqlCommandExecutor class.
        /// </summary>
        /// <param name="connectionString">SQL connection string</param>
        /// <param name="commandTimeOut">SQL command time out</param>
        public SqlCommandExecutor(string connectionString, int commandTimeOut)
        {
            // Both values are only stored here; no connection is opened until a derived command
            // runs.
            this.connectionString = connectionString;
            // The timeout is kept as given, with no range check, so zero or negative values reach
            // the derived command unchanged.
            this.commandTimeOut = commandTimeOut;
        }
    }
}
