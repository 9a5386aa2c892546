using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using VeldaBex.Hosting.AutoPositionModel;
using VeldaBex.Hosting.RuleModel;

namespace VeldaBex.ApplicationServices
{
    /// <summary>
    /// Server-side auto positioning of keywords; operations as AutoPositionServiceV2Client calls them.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IAutoPositionServiceV2")]
    public interface IAutoPositionServiceV2
    {
        [OperationContract]
        void AutoPositionExecute(long userId, long advertiserId);

        [OperationContract]
        void AutoPositionObjectExecute(long userId, long advertiserId, string keywordIds);

        [OperationContract]
        int AddKeywords(long userId, long advertiserId, AutoPositionObject[] objects);

        [OperationContract]
        void UpdateKeywords(long userId, long advertiserId, AutoPositionObject[] objects);

        [OperationContract]
        int DeleteKeywords(long userId, long advertiserId, AutoPositionObject[] objects);

        [OperationContract]
        int DeleteAllKeywords(long userId, long advertiserId);

        [OperationContract]
        IEnumerable<AutoPositionObject> GetAllRequest(long userId, long advertiserId);

        [OperationContract]
        IEnumerable<AutoPositionObject> GetRequest(long userId, long advertiserId, string keywordIds);

        [OperationContract]
        IEnumerable<AutoPositionObject> GetAllPageRequest(long userId, long advertiserId, int pageSize, int pageIndex, string orderby, string direction);

        [OperationContract]
        int GetAllRequestCount(long userId, long advertiserId);

        [OperationContract]
        bool CheckFinished(long advertiserId, string keywordIds);

        [OperationContract]
        int GetSurplusNumbers(long advertiserId);

        [OperationContract]
        IEnumerable<AutoArea> GetArea();

        [OperationContract]
        void UpdateSchedule(long userId, long advertiserId, RuleSetDefinitionSchedule schedule);

        [OperationContract]
        RuleSetDefinitionSchedule GetSchedule(long userId, long advertiserId);

        [OperationContract]
        DataTable GetAllStatusReport(long userId, long advertiserId, string groupBy);

        [OperationContract]
        DataTable GetReportByKeyword(long userId, long advertiserId, string keywordIds, DateTime startTime, DateTime endTime, string orderBy, int type, int pageIndex, int pageSize);

        [OperationContract]
        void SetAutoPositionMail(long advertiserId, long userId, string mailTo, string mailCC, bool flag);

        [OperationContract]
        IEnumerable<string> GetAtuoPostitionMail(long advertiserId, long userId);
    }
}
