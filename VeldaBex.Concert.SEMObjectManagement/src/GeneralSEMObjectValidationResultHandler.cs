using System.Data.SQLite;
using VeldaBex.Concert.Data;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SQLiteManager;

namespace VeldaBex.Concert.SEMObjectManagement
{
    /// <summary>
    /// Stores the validation results of objects in tblSEMObjectValidationResult over an open
    /// connection: a positive message code as its digits, otherwise the message text, which is the
    /// form GetValidationResult reads back. The row is keyed by the object's id, so a later result
    /// of the same object replaces an earlier one.
    /// </summary>
    internal abstract class GeneralSEMObjectValidationResultHandler
    {
        private readonly DbConnectionWrapper<SQLiteConnection> connection;

        protected GeneralSEMObjectValidationResultHandler(DbConnectionWrapper<SQLiteConnection> connection)
        {
            this.connection = connection;
        }

        protected abstract bool IsError { get; }

        public void Set(SEMObjectValidationResult result)
        {
            var semObject = (SEMObjectBase)result.ValidateObject;
            using (var command = connection.CreateCommand(DbOperationMode.Update))
            {
                command.CommandText = "insert or replace into tblSEMObjectValidationResult (ObjectDetailTypeId, ID, ValidationResult, IsError, LastUpdateTime) values(@type, @id, @result, @isError, strftime('%s','now','localtime'))";
                command.Parameters.Add(SQLiteHelper.MakeParam("@type"));
                command.Parameters.Add(SQLiteHelper.MakeParam("@id"));
                command.Parameters.Add(SQLiteHelper.MakeParam("@result"));
                command.Parameters.Add(SQLiteHelper.MakeParam("@isError"));
                command.Parameters["@type"].Value = (int)semObject.ObjectDetailType;
                command.Parameters["@id"].Value = semObject.ID;
                command.Parameters["@result"].Value = result.MessageCode > 0 ? result.MessageCode.ToString() : result.Message;
                command.Parameters["@isError"].Value = IsError;
                command.ExecuteNonQuery();
            }
        }
    }

    internal sealed class GeneralSEMObjectValidationErrorHandler : GeneralSEMObjectValidationResultHandler
    {
        public GeneralSEMObjectValidationErrorHandler(DbConnectionWrapper<SQLiteConnection> connection)
            : base(connection)
        {
        }

        protected override bool IsError
        {
            get { return true; }
        }
    }

    internal sealed class GeneralSEMObjectValidationWarningHandler : GeneralSEMObjectValidationResultHandler
    {
        public GeneralSEMObjectValidationWarningHandler(DbConnectionWrapper<SQLiteConnection> connection)
            : base(connection)
        {
        }

        protected override bool IsError
        {
            get { return false; }
        }
    }
}
