/*
 * Describes a selection: a parent object, the selected objects, which one is active by object and
 * by index, and the selection mode.
 */
using System.Collections.Generic;

namespace VeldaBex.SEMObjects.Design
{
    public class SelectedObject
    {
        public int ActiveIndex
        {
            get;
            set;
        }

        public SourceMode SelectMode
        {
            get;
            set;
        }

        public SEMObjectBase ActiveObject
        {
            get;
            set;
        }

        public SEMObjectBase SEMObjectParent
        {
            get;
            set;
        }

        public List<SEMObjectBase> SEMObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Sets only the parent and the list. SelectMode keeps the enum's default value and
        /// ActiveIndex is 0, unlike the parameterless constructor.
        /// </summary>
        public SelectedObject(SEMObjectBase parent, List<SEMObjectBase> adds)
        {
            SEMObjectParent = parent;
            SEMObjects = adds;
        }

        /// <summary>
        /// Starts empty: mode None, no objects, and ActiveIndex -1 for no active item.
        /// </summary>
        public SelectedObject()
        {
            SelectMode = SourceMode.None;
            SEMObjectParent = null;
            ActiveObject = null;
            SEMObjects = null;
            ActiveIndex = -1;
        }
    }
}
