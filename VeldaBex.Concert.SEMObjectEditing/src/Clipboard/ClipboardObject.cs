/*
 * Keeps one process-wide clipboard selection of SEMObjects and notifies listeners when it changes.
 * The single instance is built through a nested holder class on first access. Setting
 * CopiedObjects raises ClipboardChanged only when the value differs. DetailType falls back to
 * Default while nothing is copied.
 */
using System;

using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing.Clipboard
{
    public class ClipboardObject
    {
        public static ClipboardObject SingletonInstance
        {
            get
            {
                // The nested class has an explicit static constructor, so the instance is created
                // on the first read of this property, and the runtime creates it only once.
                return SingletonCreator.instance;
            }
        }

        public ClipboardType ClipboardType { get; set; }
        public bool DeepCopy { get; set; }
        private SelectedObject copiedObjects;

        public event Action ClipboardChanged;


        protected void OnClipboardChanged()
        {
            if (this.ClipboardChanged!=null)
            {
                this.ClipboardChanged();
            }
        }
        public SEMObjectDetailType DetailType
        {
            get
            {
                if (CopiedObjects != null)
                {
                    return CopiedObjects.DetailType;
                }
                return SEMObjectDetailType.Default;
            }
        }
        public SelectedObject CopiedObjects
        {
            get
            {
                return this.copiedObjects;
            }
            set
            {
                // Assigning a value that equals the current one under != raises no event.
                if (this.copiedObjects != value)
                {
                    this.copiedObjects = value;
                    OnClipboardChanged();
                }
            }
        }

        class SingletonCreator
        {
            static SingletonCreator() { }

            internal static readonly ClipboardObject instance = new ClipboardObject();
        }
    }
}
