using System.Workflow.Activities.Rules;

namespace VeldaBex.Hosting.RuleModel
{
    /// <summary>
    /// A rule component that returns a boolean for the given WF rule execution context, which
    /// decides whether the rule fires.
    /// </summary>
    public interface IRuleCondition : IRuleComponent
    {
        // Summary:
        //     Evaluates the rule with the specified rule execution.
        //
        // Parameters:
        //   execution:
        //     Contains the context for rule execution like Activity, ActivityExecutionContext
        //     etc.
        bool Evaluate(RuleExecution execution);
    }
}
