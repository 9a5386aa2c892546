using System;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Data of a switch between view modes of the quick editor.
    /// </summary>
    public class ViewModeArgs : EventArgs
    {
        public ViewModeArgs(SEMViewMode fromMode, SEMViewMode toMode)
        {
            this.FromMode = fromMode;
            this.ToMode = toMode;
        }

        public SEMViewMode FromMode { get; private set; }

        public SEMViewMode ToMode { get; private set; }
    }

    /// <summary>
    /// Data of an object picked to be shown on the page of the given type.
    /// </summary>
    public class SelectObjectEventArgs : EventArgs
    {
        public SelectObjectEventArgs(SEMObjectBase selectObject, SEMObjectType targetPage)
        {
            this.SelectObject = selectObject;
            this.TargetPage = targetPage;
        }

        public SEMObjectBase SelectObject { get; private set; }

        public SEMObjectType TargetPage { get; private set; }
    }

    /// <summary>
    /// Data of ParentLocalizerEventHandler: the parent object picked.
    /// </summary>
    public class ParentLocalizerEventArgs : EventArgs
    {
        public ParentLocalizerEventArgs(SEMObjectBase parentObject)
        {
            this.ParentObject = parentObject;
        }

        public SEMObjectBase ParentObject { get; private set; }
    }

    /// <summary>
    /// A run of consecutive selected grid rows, from StartIndex to EndIndex inclusive.
    /// </summary>
    public struct SelectedRange
    {
        public SelectedRange(int startIndex, int endIndex)
            : this()
        {
            this.StartIndex = startIndex;
            this.EndIndex = endIndex;
        }

        public int StartIndex { get; private set; }

        public int EndIndex { get; private set; }

        public int RangeCount
        {
            get { return this.EndIndex - this.StartIndex + 1; }
        }
    }
}
