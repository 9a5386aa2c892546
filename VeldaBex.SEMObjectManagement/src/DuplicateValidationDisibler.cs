/*
 * Suspends duplicate checking on a validation engine for the lifetime of a using block. The
 * constructor removes the duplicate rule, and Dispose registers a new duplicate rule for
 * campaigns, ad groups and order items. A null engine makes both steps do nothing.
 */
using System;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    public class DuplicateValidationDisibler : IDisposable
    {
        private ISEMObjectSyntaxValidation validationEngine;
        
        public DuplicateValidationDisibler(ISEMObjectSyntaxValidation engine)
        {
            this.validationEngine = engine;
            if (this.validationEngine != null)
            {
                validationEngine.RemoveRule(typeof(SEMObjectDuplicateValidate));
            }
        }

        public void Dispose()
        {
            if (validationEngine == null)
            {
                return;
            }
            validationEngine.AddRule(typeof(PhoenixCampaign), new SEMObjectDuplicateValidate());
            validationEngine.AddRule(typeof(PhoenixAdGroup), new SEMObjectDuplicateValidate());
            validationEngine.AddRule(typeof(PhoenixOrderItem), new SEMObjectDuplicateValidate());
        }        
    }
}
