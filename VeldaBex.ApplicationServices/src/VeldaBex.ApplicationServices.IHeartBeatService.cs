using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

/// <summary>
/// A service to reply heart beating in roles.
/// </summary>
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IHeartBeatService")]
public interface IHeartBeatService
{
    /// <summary>
    /// get the time span of service created;
    /// </summary>
    /// <returns>The time span value.</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IHeartBeatService/GetServiceRunningTimeSpan", ReplyAction = "http://VeldaBex.Hosting.Services/IHeartBeatService/GetServiceRunningTimeSpanResponse")]
    TimeSpan GetServiceRunningTimeSpan();
}
