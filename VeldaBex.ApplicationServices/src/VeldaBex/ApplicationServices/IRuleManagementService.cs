using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using VeldaBex.Hosting.JobModel;
using VeldaBex.Hosting.RuleModel;

namespace VeldaBex.ApplicationServices
{
    /// <summary>
    /// Rule sets of an advertiser; operations as RuleManagementServiceClient calls them.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://VeldaBex.Hosting.Services/", ConfigurationName = "IRuleManagementService")]
    public interface IRuleManagementService
    {
        [OperationContract]
        void CreateRuleSet(long advertiserId, RuleSetDefinition ruleSet);

        [OperationContract]
        void CreateAutoRuleSet(long userId, long advertiserId, RuleSetDefinition ruleSet);

        [OperationContract]
        void CreateAPORuleSet(long advertiserId, VeldaBex.Hosting.RuleModel.RuleSetDefinition ruleSet, int conversionId, double targetCPA, int[] refAreaArray);

        [OperationContract]
        int CheckRuleName(long advertiserId, string name, int type);

        [OperationContract]
        int RenameRule(long advertiserId, long ruleId, string name);

        [OperationContract]
        VeldaBex.Hosting.RuleModel.RuleSetDefinition CreateCopy(long advertiserId, long ruleId, int langPage);

        [OperationContract]
        RuleSetDefinition GetRuleSetDetailByID(long ID);

        [OperationContract]
        RuleSetDefinition[] GetRuleSets(long advertiserId);

        [OperationContract]
        RuleSetDefinition GetRuleSet(long advertiserId, string name);

        [OperationContract]
        RuleSetDefinition GetPositionSchedule(long userId, long advertiserId, string name);

        [OperationContract]
        Dictionary<bool, IEnumerable<RuleSetDefinition>> GetRuleSetTemplate(int objecttype);

        [OperationContract]
        RuleSetDefinition[] GetRuleSetsByType(long advertiserId, VeldaBex.Hosting.JobModel.SEMMicroObject[] accounts, RuleSetTypes downloadType);

        [OperationContract]
        void UpdateRuleSet(long advertiserId, string ruleSetName, RuleSetDefinition ruleSet);

        [OperationContract]
        void UpdatePositionRuleSet(long userId, long advertiserId, string ruleSetName, RuleSetDefinition ruleSet);

        [OperationContract]
        void DeleteRuleSet(long advertiserId, long ruleId);

        [OperationContract]
        void ResetRestorePoint(long advertiserId, long ruleId);

        [OperationContract]
        void StartRestorePoint(long advertiserId, long ruleId);

        [OperationContract]
        void UpdateRestorePoint(long advertiserId, string ruleSetName, Dictionary<int, long[]> backupObjects, int operationType);

        [OperationContract]
        void CreateRestorePoint(long advertiserId, string ruleSetName, Dictionary<int, long[]> backupObjects, int operationType);

        [OperationContract]
        System.DateTime GetLastRestoreTime(long advertiserId, long ruleId);

        [OperationContract]
        RulesetSimpleObject GetRuleSetReportConfig(long advertiserId, long ruleId);

        [OperationContract]
        void SetRuleSetReportConfig(RulesetSimpleObject simpleObject);

        [OperationContract]
        bool CheckExistAutoPositionRuleSet(long advertiserId);

        [OperationContract]
        void SetAutoDownload(long advertiserId, SEMMicroObject[] accounts, System.DateTime autoDownloadStartTime, RuleSetTypes downloadType, string timeZone);

        [OperationContract]
        void CacelAutoDownload(long advertiserId, SEMMicroObject[] accounts, RuleSetTypes downloadType);

        [OperationContract]
        RuleSetInfo[] GetRuleSetInfos(long advertiserId);

        [OperationContract]
        RuleSetInfo[] GetRuleSetInfosByType(long advertiserId, RuleSetTypes type);

        [OperationContract]
        Dictionary<SEMMicroObject, System.Nullable<System.DateTime>> GetAutoDownloadTime(long advertiserId, SEMMicroObject[] accounts, RuleSetTypes downloadType);

        [OperationContract]
        RuleSetDefinition UpdateGoogleTimeZone(RuleSetDefinition def);
    }
}
