using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace VeldaBex.Hosting.ErrorHandling
{
    /// <summary>
    /// Fault detail for a database error on the service side, with the SQL Server error number.
    /// </summary>
    [DataContract(Namespace = "http://VeldaBex.Hosting.Services/")]
    public class AFSSqlFault : AFSGenericFault
    {
        public AFSSqlFault()
        {
        }

        public AFSSqlFault(SqlException error)
            : base(error)
        {
            Number = error.Number;
        }

        [DataMember]
        public int Number { get; set; }
    }
}
