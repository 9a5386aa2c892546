/*
 * Flags account-tree nodes whose descendants carry errors, warnings or changes. CanUpdate resolves
 * the node's account and asks that search engine's provider for the node's descendant status, then
 * stores the matching status name in a field. UpdateStyle reads that stored name, so it depends on
 * the last CanUpdate call. It bolds the node and, except for "Changed", applies the base status
 * style. TryUpdate then passes the same context to an optional chained updater.
 */
using System;
using VeldaBex.Concert.Core;
using System.Drawing;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.SEMObjects;
using System.Windows.Forms;
using VeldaBex.ObjectContainer;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class CascadeStatusStyleUpdator : StatusStyleUpdator
    {
        /// <summary>
        /// Static, so every instance shares one bold font for nodes that have no font of their own.
        /// </summary>
        private static Font BoldNodeFont = new Font("Tahoma", 9, FontStyle.Bold);
        private IObjectContainer objectContainer;
        private IStatusStyleUpdator statusStyleUpdatorChain;
        private string statusName;
        private bool superposed;

        public CascadeStatusStyleUpdator(IObjectContainer objectContainer)
            : this(objectContainer, null)
        {
        }

        /// <summary>
        /// The chain may be null; only the container is required.
        /// </summary>
        public CascadeStatusStyleUpdator(IObjectContainer objectContainer, IStatusStyleUpdator statusStyleUpdatorChain)
        {

            if (objectContainer == null)
                throw new ArgumentNullException("objectContainer");

            this.objectContainer = objectContainer;
            this.statusStyleUpdatorChain = statusStyleUpdatorChain;
        }

        public override bool TryUpdate(StyleUpdateContext context) 
        {
            // Only this updater's result is returned; the chained updater runs either way and its
            // result is dropped.
            bool b = base.TryUpdate(context);
            if (this.statusStyleUpdatorChain != null)
                this.statusStyleUpdatorChain.TryUpdate(context);
            return b;
        }

        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            bool retVal = false;

            // An account node is its own account; any other node uses its ancestor account, which
            // may be null.
            SEMAccountBase account = (targetObject is SEMAccountBase) ? targetObject as SEMAccountBase : targetObject.GetParent<SEMAccountBase>();

            ISEMObjectsProvider SearchEngine;

            // The provider is looked up by the search engine ID as a string, e.g. 3 becomes "3".
            SearchEngine = objectContainer.Get<ISEMObjectsProvider>( Convert.ToString(targetObject.SearchEngineID));

            // Only nodes within an account are updated, and only while their descendants carry an
            // error, a warning or a change.
            if (account != null)
            {
                // One ID is queried, and the result is indexed by that same ID.
                this.statusName = this.ConvertToStatusName(SearchEngine.HasErrorWarningChangedDescendants(account.ID, targetObject.ObjectDetailType, new long[] { targetObject.ID }, false)[targetObject.ID]);
                retVal = this.statusName != null;
            }

            return retVal;
        }

        protected override void UpdateStyle(StyleUpdateContext context)
        {
            // Keeps the existing font family and size but replaces its style with bold only.
            context.Target.NodeFont = context.Target.NodeFont == null ? BoldNodeFont : new Font(context.Target.NodeFont.Name, context.Target.NodeFont.Size, FontStyle.Bold);
            // For "Changed" only bold is applied, and Superposed reports that the base style was
            // skipped.
            this.superposed = this.StatusName == "Changed";
            if (!this.superposed)
                base.UpdateStyle(context);
        }

        protected override string StatusName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return this.statusName; }
        }

        /// <summary>
        /// Error outranks Warning, which outranks Changed: Error|Changed gives "Error", and no flag
        /// gives null.
        /// </summary>
        private string ConvertToStatusName(DescendantStatus status)
        {
            string statusName = null;

            if ((status & DescendantStatus.Error) == DescendantStatus.Error)
            {
                statusName = "Error";
            } else if ((status & DescendantStatus.Warning) == DescendantStatus.Warning)
            {
                statusName = "Warning";
            } else if ((status & DescendantStatus.Changed) == DescendantStatus.Changed)
            {
                statusName = "Changed";
            }
            return statusName;
        }

        public override bool Superposed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return this.superposed; }
        }
    }
}
