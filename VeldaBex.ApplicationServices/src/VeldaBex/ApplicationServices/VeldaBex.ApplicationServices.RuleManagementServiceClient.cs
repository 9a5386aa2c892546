using System.Diagnostics;
using System.ServiceModel;
using System.CodeDom.Compiler;
using VeldaBex.Hosting.RuleModel;
using VeldaBex.Hosting.JobModel;
using System.Collections.Generic;

namespace VeldaBex.ApplicationServices {
	[GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[DebuggerStepThroughAttribute()]
	public class RuleManagementServiceClient : System.ServiceModel.ClientBase<IRuleManagementService>, IRuleManagementService {
		
		public RuleManagementServiceClient() {
		}

		public RuleManagementServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}

		public RuleManagementServiceClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public RuleManagementServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}

		public RuleManagementServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}

		public void CreateRuleSet(long advertiserId, RuleSetDefinition ruleSet) {
			base.Channel.CreateRuleSet(advertiserId, ruleSet);
		}
		
		public void CreateAutoRuleSet(long userId, long advertiserId, RuleSetDefinition ruleSet) {
			base.Channel.CreateAutoRuleSet(userId, advertiserId, ruleSet);
		}

		public void CreateAPORuleSet(long advertiserId, VeldaBex.Hosting.RuleModel.RuleSetDefinition ruleSet,int conversionId
			,double targetCPA,int[] refAreaArray) {
			base.Channel.CreateAPORuleSet(advertiserId, ruleSet, conversionId, targetCPA,refAreaArray);
		}
		
		public int CheckRuleName(long advertiserId,string name,int type) {
			return base.Channel.CheckRuleName(advertiserId, name,type);
		}
		
		public int RenameRule(long advertiserId,long ruleId,string name) {
			return base.Channel.RenameRule(advertiserId, ruleId, name);
		}
		
		public VeldaBex.Hosting.RuleModel.RuleSetDefinition CreateCopy(long advertiserId,long ruleId,int langPage) {
			return base.Channel.CreateCopy(advertiserId, ruleId, langPage);
		}

		public RuleSetDefinition GetRuleSetDetailByID(long ID) {
			return base.Channel.GetRuleSetDetailByID(ID);
		}
		
		public RuleSetDefinition[] GetRuleSets(long advertiserId) {
			return base.Channel.GetRuleSets(advertiserId);
		}
		
		public RuleSetDefinition GetRuleSet(long advertiserId, string name) {
			return base.Channel.GetRuleSet(advertiserId, name);
		}

		public RuleSetDefinition GetPositionSchedule(long userId, long advertiserId, string name) {
			return base.Channel.GetPositionSchedule(userId, advertiserId, name);
		}

		public Dictionary<bool, IEnumerable<RuleSetDefinition>> GetRuleSetTemplate(int objecttype) {
			return base.Channel.GetRuleSetTemplate(objecttype);
		}
		
		public RuleSetDefinition[] GetRuleSetsByType(long advertiserId,VeldaBex.Hosting.JobModel.SEMMicroObject[] accounts,RuleSetTypes downloadType) {
			return base.Channel.GetRuleSetsByType(advertiserId, accounts,downloadType);
		}
		
		public void UpdateRuleSet(long advertiserId, string ruleSetName, RuleSetDefinition ruleSet) {
			base.Channel.UpdateRuleSet(advertiserId, ruleSetName, ruleSet);
		}
		
		public void UpdatePositionRuleSet(long userId, long advertiserId, string ruleSetName, RuleSetDefinition ruleSet) {
			base.Channel.UpdatePositionRuleSet(userId, advertiserId, ruleSetName, ruleSet);
		}
		
		public void DeleteRuleSet(long advertiserId, long ruleId) {
			base.Channel.DeleteRuleSet(advertiserId, ruleId);
		}

		public void ResetRestorePoint(long advertiserId, long ruleId)
		{
			base.Channel.ResetRestorePoint(advertiserId, ruleId);

		}

		public void StartRestorePoint(long advertiserId, long ruleId)
		{
			base.Channel.StartRestorePoint(advertiserId, ruleId);

		}

		public void UpdateRestorePoint(long advertiserId, string ruleSetName, Dictionary<int, long[]> backupObjects,int operationType){
			base.Channel.UpdateRestorePoint(advertiserId, ruleSetName, backupObjects, operationType);
		}

		public void CreateRestorePoint(long advertiserId, string ruleSetName, Dictionary<int, long[]> backupObjects,int operationType) {
			base.Channel.CreateRestorePoint(advertiserId, ruleSetName, backupObjects, operationType);
		}

		public System.DateTime GetLastRestoreTime(long advertiserId,long ruleId){
			return base.Channel.GetLastRestoreTime(advertiserId, ruleId);
		}
		
		public RulesetSimpleObject GetRuleSetReportConfig(long advertiserId, long ruleId) {
			return base.Channel.GetRuleSetReportConfig(advertiserId, ruleId);
		}

		public void SetRuleSetReportConfig(RulesetSimpleObject simpleObject) {
			base.Channel.SetRuleSetReportConfig(simpleObject);
		}

		public bool CheckExistAutoPositionRuleSet(long advertiserId) {
			return base.Channel.CheckExistAutoPositionRuleSet(advertiserId);
		}

		public void SetAutoDownload(long advertiserId, SEMMicroObject[] accounts, System.DateTime autoDownloadStartTime, RuleSetTypes downloadType, string timeZone) {
			base.Channel.SetAutoDownload(advertiserId, accounts, autoDownloadStartTime, downloadType, timeZone);
		}

		public void CacelAutoDownload(long advertiserId, SEMMicroObject[] accounts, RuleSetTypes downloadType) {
			base.Channel.CacelAutoDownload(advertiserId, accounts, downloadType);
		}

		public RuleSetInfo[] GetRuleSetInfos(long advertiserId) {
			return base.Channel.GetRuleSetInfos(advertiserId);
		}

		public RuleSetInfo[] GetRuleSetInfosByType(long advertiserId, RuleSetTypes type) {
			return base.Channel.GetRuleSetInfosByType(advertiserId, type);
		}

		public Dictionary<SEMMicroObject, System.Nullable<System.DateTime>> GetAutoDownloadTime(long advertiserId, SEMMicroObject[] accounts, RuleSetTypes downloadType) {
			return base.Channel.GetAutoDownloadTime(advertiserId, accounts, downloadType);
		}

		public RuleSetDefinition UpdateGoogleTimeZone(RuleSetDefinition def)
		{
			return base.Channel.UpdateGoogleTimeZone(def);
		}
	}
}
