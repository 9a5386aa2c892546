/*
 * Captures one selection of SEM objects. It counts them once at construction and derives the
 * selection mode from that count. The detail type comes from the first object, or is BaseInfo when
 * the selection is below Single. SetExtendDetailType can later replace that detail type and supply
 * the display label.
 */
namespace VeldaBex.Concert.SEMObjectEditing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VeldaBex.Concert.SEMObjects;

    public class SelectedObject
    {
        private int count;
        private SEMObjectDetailType detailType;
        private string displayType;
        private IEnumerable<SEMObjectBase> selectedObjects;

        public int Count
        {
            get
            {
                return count;
            }
        }

        public SEMObjectDetailType DetailType
        {
            get
            {
                return detailType;
            }
        }

        public string DisplayType
        {
            get
            {
                // Falls back to the enum name whenever no label was set, including when
                // SetExtendDetailType was given null or an empty string.
                if (string.IsNullOrEmpty(displayType))
                {
                    return DetailType.ToString();
                }

                return displayType;
            }
        }

        public SourceMode SelectMode
        {
            get
            {
                // 0 gives None, 1 gives Single, and any larger count gives Multiple.
                switch (count)
                {
                    case 0:
                        return SourceMode.None;
                    case 1:
                        return SourceMode.Single;
                    default:
                        return SourceMode.Multiple;
                }
            }
        }

        public SEMObjectBase ActiveObject
        {
            get
            {
                if (SelectedObjects != null)
                {
                    // Enumerates the sequence again on each read and returns its first element.
                    return SelectedObjects.FirstOrDefault();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the select objects.
        /// </summary>
        /// <value>The select objects.</value>
        public IEnumerable<SEMObjectBase> SelectedObjects
        {
            get { return this.selectedObjects; }
        }

        public SelectedObject()
            : this(null)
        {
        }

        public SelectedObject(IEnumerable<SEMObjectBase> selectedObjects)
        {
            this.selectedObjects = selectedObjects;
            // The count is taken once. If the sequence changes later, Count and SelectMode do not
            // follow it.
            this.count = selectedObjects == null ? 0 : selectedObjects.Count();
            // ActiveObject is read only on the Single-or-above branch, so an empty or null
            // selection never dereferences a missing first object.
            this.detailType = SelectMode < SourceMode.Single ? SEMObjectDetailType.BaseInfo : this.ActiveObject.ObjectDetailType;
        }

        public void SetExtendDetailType(SEMObjectDetailType extendType, string displayType)
        {
            detailType = extendType;
            this.displayType = displayType;
        }
    }
}
