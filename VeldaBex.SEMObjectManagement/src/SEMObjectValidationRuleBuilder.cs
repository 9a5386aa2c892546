/*
 * Registers validators for each Phoenix object type on the engines passed in.
 * BuildSyntaxValidationRules adds syntax checks and duplicate checks, and
 * BuildSemanticValidationRules adds semantic checks.
 */
namespace VeldaBex.SEMObjectManagement
{
    using VeldaBex.SEMObjects;
    using VeldaBex.PhoenixManagementObjects;

    internal class SEMObjectValidationRuleBuilder
    {
        internal static void BuildSyntaxValidationRules(ISEMObjectSyntaxValidation engine)
        {
            engine.AddRule(typeof(PhoenixCampaign), new PhoenixCampaignSyntaxValidator());
            engine.AddRule(typeof(PhoenixAdGroup), new PhoenixAdGroupSyntaxValidator());
            engine.AddRule(typeof(PhoenixAd), new PhoenixAdSyntaxValidator());
            engine.AddRule(typeof(PhoenixOrderItem), new PhoenixOrderItemSyntaxValidator());

            // Duplicated object check
            engine.AddRule(typeof(PhoenixCampaign), new SEMObjectDuplicateValidate());
            // Campaign, ad group and order item each get a duplicate validator as a second rule
            // for the same type, while PhoenixAd gets only its syntax validator.
            engine.AddRule(typeof(PhoenixAdGroup), new SEMObjectDuplicateValidate());
            engine.AddRule(typeof(PhoenixOrderItem), new SEMObjectDuplicateValidate());
        }

        internal static void BuildSemanticValidationRules(ISEMObjectSemanticValidation engine)
        {
            // PhoenixAccount gets a semantic rule but no syntax rule, and PhoenixAd gets no
            // semantic rule here.
            engine.AddRule(typeof(PhoenixAccount), new PhoenixAccountSemanticValidator());
            engine.AddRule(typeof(PhoenixCampaign), new PhoenixCampaignSemanticValidator());
            engine.AddRule(typeof(PhoenixAdGroup), new PhoenixAdGroupSemanticValidator());
            engine.AddRule(typeof(PhoenixOrderItem), new PhoenixOrderItemSemanticValidator());
        }
    }
}
