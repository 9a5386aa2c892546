using System;
using System.Configuration.Provider;

namespace VeldaBex.Hosting.RuleModel
{
    /// <summary>
    /// 规则集服务
    /// </summary>
    public abstract class RuleSetProvider : ProviderBase
    {
        /// <summary>
        /// 取得指定时间的规则集
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public abstract RuleSetDefinition[] GetRuleSets(DateTime datetime);

        /// <summary>
        /// 修改规则集的下次运行时间
        /// </summary>
        /// <param name="ruleDef"></param>
        public abstract void ChangeRuleSetRunTime(RuleSetDefinition ruleDef);

        /// <summary>
        /// 根据ID 返回规则集的详细信息
        /// </summary>
        /// <param name="id"></param>
        public abstract RuleSetDefinition GetRuleSetDetailByID(long id);

        /// <summary>
        /// 创建规则集的运行记录
        /// </summary>
        /// <param name="summary"></param>
        public abstract void CreateServiceSummary(RuleSetExecutionSummary summary);
    }
}
