using System;
using System.CodeDom.Compiler;
using System.Data;
using System.ServiceModel;
using VeldaBex.Hosting.Business;
using VeldaBex.Hosting.ErrorHandling;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting.Proxy;
using VeldaBex.Hosting.Services;
using VeldaBex.Hosting.Services.PersistenceService;

namespace VeldaBex.ApplicationServices
{
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IAFSCommandExecutionService")]
    [ServiceKnownType(typeof(AFSCommandParameter[]))]
    [ServiceKnownType(typeof(AFSCommandResultNullField))]
    [ServiceKnownType(typeof(AFSSqlFault))]
    [ServiceKnownType(typeof(AFSGenericFault))]
    [ServiceKnownType(typeof(ResultManifest))]
    public interface IAFSCommandExecutionService : IChunkableServiceProxy
    {
        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        object ExecuteScalar(string commandName, AFSCommandParameter[] parameters);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        void ExecuteNonQuery(string commandName, AFSCommandParameter[] parameters);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        [MaxDataContractSerializerFormat]
        AFSCommandResultReader ExecuteReader(string commandName, AFSCommandParameter[] parameters);

        [OperationContract]
        [FaultContract(typeof(AFSSqlFault), Action = "http://VeldaBex.Hosting.Services/AFSGenericFault", Name = "AFSSqlFault", Namespace = "http://VeldaBex.Hosting.Services/")]
        DataTable ExecuteTable(string commandName, AFSCommandParameter[] parameters);

    }
}
