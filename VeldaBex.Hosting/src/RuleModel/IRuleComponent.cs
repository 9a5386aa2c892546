using System.ComponentModel;
using System.Workflow.Activities.Rules;

namespace VeldaBex.Hosting.RuleModel
{
    /// <summary>
    /// Components are IComponent, IDisposable and ICloneable. Owners should dispose them, and a
    /// clone yields an independent copy for reuse across rule sets. Validate returns whether the
    /// component passes the checks of the given RuleValidation.
    /// </summary>
    public interface IRuleComponent : IComponent, System.IDisposable, System.ICloneable
    {
        // Summary:
        //     Gets the name of the RuleComponent.
        //
        // Returns:
        //     The name of the rule.
        string Name { get; set; }
        //
        // Summary:
        //     Gets or sets the description of the RuleComponent.
        //
        // Returns:
        //     The description of the rule.
        string Description { get; set; }

        // Summary:
        //     Validates rule component
        //
        // Parameters:
        //   validation:
        //     RuleValidation object.
        bool Validate(RuleValidation validator);
    }
}
