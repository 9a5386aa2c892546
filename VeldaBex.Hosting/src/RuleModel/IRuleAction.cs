using System.Workflow.Activities.Rules;

namespace VeldaBex.Hosting.RuleModel
{
    /// <summary>
    /// A rule component that performs an effect when run within a WF rule execution context.
    /// </summary>
    public interface IRuleAction : IRuleComponent
    {
        // Summary:
        //     Executes the action with the specified rule execution.
        //
        // Parameters:
        //   ruleExecution:
        //     Contains the context for rule execution like Activity, ActivityExecutionContext
        //     etc.
        void Execute(RuleExecution execution);
    }
}
