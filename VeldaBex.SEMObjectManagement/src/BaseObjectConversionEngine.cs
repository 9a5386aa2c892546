namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VeldaBex.SEMObjects;

    /// <summary>
    /// Provide base implementation of object conversion engine.
    /// </summary>
    abstract class BaseObjectConversionEngine : ISEMObjectConversionEngine
    {
        /// <summary>
        /// Convert from one SEM object to another.
        /// </summary>
        public abstract SEMObjectBase ConvertTo(SEMObjectBase from, bool includeChildren);

        /// <summary>
        /// Convert from a list of SEM objects to another.
        /// </summary>
        public virtual IEnumerable<SEMObjectBase> ConvertTo(IEnumerable<SEMObjectBase> from, bool includeChildren)
        {
            // Objects that convert to null are dropped, so the output can be shorter than the
            // input.
            List<SEMObjectBase> retList = new List<SEMObjectBase>();
            SEMObjectBase obj;
            foreach (var item in from)
            {
                obj = ConvertTo(item, includeChildren);
                if (obj != null)
                {
                    retList.Add(obj);
                }
            }

            return retList;
        }

        /// <summary>
        /// Convert children
        /// </summary>
        protected void ConvertChildren(SEMObjectBase from, SEMObjectBase to)
        {
            // Leaf objects and objects whose Children is null get no Children collection on the
            // copy.
            if (!from.IsLeafObject && from.Children != null)
            {
                // The new collection takes the copy as its owner, so added children belong to the
                // copy and not to the source.
                to.Children = new SEMObjectCollection<SEMObjectBase>(to);

                SEMObjectBase obj;
                foreach (var child in from.Children)
                {
                    // Children are always converted with their own children, whatever flag the
                    // caller used.
                    obj = ConvertTo(child, true);
                    if (obj != null)
                    {
                        to.Children.Add(obj);
                    }
                }
            }
        }
    }
}
