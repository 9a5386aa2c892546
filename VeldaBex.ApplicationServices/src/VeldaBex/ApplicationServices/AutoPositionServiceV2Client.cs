namespace VeldaBex.ApplicationServices
{
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using VeldaBex.Hosting.AutoPositionModel;
    using System;
    using VeldaBex.Hosting.RuleModel;
    using System.Data;

    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AutoPositionServiceV2Client : System.ServiceModel.ClientBase<IAutoPositionServiceV2>, IAutoPositionServiceV2
    {

        public AutoPositionServiceV2Client()
        {
        }

        public AutoPositionServiceV2Client(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public AutoPositionServiceV2Client(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AutoPositionServiceV2Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AutoPositionServiceV2Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public void AutoPositionExecute(long userId, long advertiserId)
        {
            base.Channel.AutoPositionExecute(userId, advertiserId);
        }
        public void AutoPositionObjectExecute(long userId, long advertiserId, string keywordIds)
        {
             base.Channel.AutoPositionObjectExecute(userId, advertiserId, keywordIds);
        }

        public int AddKeywords(long userId, long advertiserId, AutoPositionObject[] objects)
        {
            return base.Channel.AddKeywords(userId, advertiserId, objects);
        }

        public void UpdateKeywords(long userId, long advertiserId, AutoPositionObject[] objects)
        {
             base.Channel.UpdateKeywords(userId, advertiserId, objects);
        }

        public int DeleteKeywords(long userId, long advertiserId, AutoPositionObject[] objects)
        {
            return base.Channel.DeleteKeywords(userId, advertiserId, objects);
        }

        public int DeleteAllKeywords(long userId, long advertiserId)
        {
            return base.Channel.DeleteAllKeywords(userId, advertiserId);
        }

        public IEnumerable<AutoPositionObject> GetAllRequest(long userId, long advertiserId)
        {
            return base.Channel.GetAllRequest(userId, advertiserId);
        }

        public IEnumerable<AutoPositionObject> GetRequest(long userId, long advertiserId, string keywordIds)
        {
            return base.Channel.GetRequest(userId, advertiserId, keywordIds);
        }

        public IEnumerable<AutoPositionObject> GetAllPageRequest(long userId, long advertiserId, int pageSize, int pageIndex, string orderby, string direction)
        {
            return base.Channel.GetAllPageRequest(userId, advertiserId, pageSize, pageIndex, orderby, direction);
        }

        public int GetAllRequestCount(long userId, long advertiserId)
        {
            return base.Channel.GetAllRequestCount(userId, advertiserId);
        }

        public bool CheckFinished(long advertiserId, string keywordIds)
        {
            return base.Channel.CheckFinished(advertiserId, keywordIds);
        }

        public int GetSurplusNumbers(long advertiserId)
        {
            return base.Channel.GetSurplusNumbers(advertiserId);
        }

        public IEnumerable<AutoArea> GetArea()
        {
            return base.Channel.GetArea();
        }

        public void UpdateSchedule(long userId, long advertiserId, RuleSetDefinitionSchedule schedule)
        {
            base.Channel.UpdateSchedule(userId, advertiserId, schedule);
        }

        public RuleSetDefinitionSchedule GetSchedule(long userId, long advertiserId)
        {
            return base.Channel.GetSchedule(userId, advertiserId);
        }

        public DataTable GetAllStatusReport(long userId, long advertiserId, string groupBy)
        {
            return base.Channel.GetAllStatusReport(userId, advertiserId, groupBy);
        }

        public DataTable GetReportByKeyword(long userId, long advertiserId, string keywordIds, DateTime startTime, DateTime endTime, string orderBy, int type, int pageIndex, int pageSize)
        {
            return base.Channel.GetReportByKeyword(userId, advertiserId, keywordIds, startTime, endTime, orderBy, type, pageIndex, pageSize);
        }



        public void SetAutoPositionMail(long advertiserId, long userId, string mailTo, string mailCC, bool flag)
        {
            base.Channel.SetAutoPositionMail(advertiserId, userId, mailTo, mailCC, flag);
        }

        public IEnumerable<string> GetAtuoPostitionMail(long advertiserId, long userId)
        {
            return base.Channel.GetAtuoPostitionMail(advertiserId, userId);
        }

    }

    public class CannotFindObjectException : ApplicationException
    {
        public CannotFindObjectException(string message) : base(message)
        {
        }
        public CannotFindObjectException(string message, Exception innerEx) : base(message, innerEx)
        {
        }
    }
}
