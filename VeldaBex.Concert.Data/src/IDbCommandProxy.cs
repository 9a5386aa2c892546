using System;
using System.Data;
using System.Data.Common;

namespace VeldaBex.Concert.Data
{
    /// <summary>
    /// A command on a pooled connection, as DbConnectionWrapper.CreateCommand hands it out.
    /// </summary>
    public interface IDbCommandProxy : IDisposable
    {
        DbOperationMode Mode { get; }

        string CommandText { get; set; }

        DbParameterCollection Parameters { get; }

        DbTransaction Transaction { get; set; }

        int ExecuteNonQuery();

        object ExecuteScalar();

        DbDataReader ExecuteReader();
    }

    internal sealed class DbCommandProxy : IDbCommandProxy
    {
        private readonly DbCommand command;

        public DbCommandProxy(DbCommand command, DbOperationMode mode)
        {
            this.command = command;
            this.Mode = mode;
        }

        public DbOperationMode Mode { get; private set; }

        public string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        public DbParameterCollection Parameters
        {
            get { return command.Parameters; }
        }

        public DbTransaction Transaction
        {
            get { return command.Transaction; }
            set { command.Transaction = value; }
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return command.ExecuteScalar();
        }

        public DbDataReader ExecuteReader()
        {
            return command.ExecuteReader();
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }
}
