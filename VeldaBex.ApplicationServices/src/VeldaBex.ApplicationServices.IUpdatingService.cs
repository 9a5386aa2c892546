using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using VeldaBex.Hosting.RuleModel;

/// <summary>
/// The service to check and execeute software updating.
/// </summary>
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IUpdatingService")]
public interface IUpdatingService
{
    /// <summary>
    /// Gets the information of the updating version.
    /// </summary>
    /// <param name="currentVersion">The current version.</param>
    /// <param name="userAgent">The user agent indicating the caller.</param>
    /// <returns>The information of the updating version.</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IUpdatingService/GetUpdatingVersionInformation", ReplyAction = "http://VeldaBex.Hosting.Services/IUpdatingService/GetUpdatingVersionInformationResponse")]
    UpdatingVersionInfo GetUpdatingVersionInformation(string currentVersion, string userAgent);

    /// <summary>
    /// Gets information of crawler engine rule updated if available
    /// </summary>
    /// <param name="currentVersion">the current version of local crawler engine rule</param>
    /// <returns>the information of crawler engine rule, empty if it not need updated</returns>
    [OperationContract(Action = "http://VeldaBex.Hosting.Services/IUpdatingService/GetCrawlerEngineConfigInfo", ReplyAction = "http://VeldaBex.Hosting.Services/IUpdatingService/GetCrawlerEngineConfigInfoResponse")]
    IDictionary<string, string> GetCrawlerEngineConfigInfo(string currentVersion);
}
