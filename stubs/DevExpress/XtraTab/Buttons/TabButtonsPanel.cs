// Stand-in for DevExpress XtraTab.Buttons (commercial, not available): the header buttons of a tab control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab.Buttons
{
    public enum TabButtonType { Prev, Next, Close, ActiveFiles, User }

    [Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, ActiveFiles = 8 }

    public partial class TabButtonInfo
    {
        public TabButtonInfo(EditorButton button, TabButtonType buttonType) { Button = button; ButtonType = buttonType; }
        public EditorButton Button { get; private set; }
        public TabButtonType ButtonType { get; private set; }
        public Rectangle Bounds { get; set; }
    }

    public partial class TabButtonInfoCollection : IEnumerable
    {
        private readonly List<TabButtonInfo> list = new List<TabButtonInfo>();
        public int Count { get { return list.Count; } }
        public TabButtonInfo this[int index] { get { return list[index]; } }
        public void Add(TabButtonInfo info) { list.Add(info); }
        public void Clear() { list.Clear(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public partial class TabButtonsPanel
    {
        protected int keepButtons;

        public TabButtonsPanel(BaseTabControlViewInfo tabViewInfo) { TabViewInfo = tabViewInfo; Buttons = new TabButtonInfoCollection(); Orientation = TabOrientation.Horizontal; }
        public BaseTabControlViewInfo TabViewInfo { get; private set; }
        public TabButtonInfoCollection Buttons { get; private set; }
        public TabOrientation Orientation { get; set; }

        public virtual void CreateButtons(TabButtons buttons)
        {
            if (keepButtons > 0) return;
            Buttons.Clear();
            foreach (TabButtonType type in new[] { TabButtonType.Prev, TabButtonType.Next, TabButtonType.Close, TabButtonType.ActiveFiles })
                if ((buttons & (TabButtons)(1 << (int)type)) != 0) Buttons.Add(CreateButton(type));
        }

        protected virtual TabButtonInfo CreateButton(TabButtonType button)
        {
            ButtonPredefines kind = button == TabButtonType.Prev ? ButtonPredefines.Left : button == TabButtonType.Next ? ButtonPredefines.Right : button == TabButtonType.Close ? ButtonPredefines.Close : ButtonPredefines.DropDown;
            return new TabButtonInfo(new EditorButton(kind), button);
        }

        public Size CalcSize(Graphics g)
        {
            int width = 0, height = 0;
            foreach (TabButtonInfo info in Buttons)
            {
                var size = Size.Ceiling(g.MeasureString(GetText(info), Control.DefaultFont));
                width += size.Width + 8;
                height = Math.Max(height, size.Height + 6);
            }
            return new Size(width, height);
        }

        internal static string GetText(TabButtonInfo info)
        {
            switch (info.ButtonType)
            {
                case TabButtonType.Prev: return "<";
                case TabButtonType.Next: return ">";
                case TabButtonType.Close: return "x";
                default: return info.Button != null && !string.IsNullOrEmpty(info.Button.Caption) ? info.Button.Caption : "v";
            }
        }
    }
}
