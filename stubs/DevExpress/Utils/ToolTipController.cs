// Stand-in for DevExpress.Utils.ToolTipController and super tips (commercial, not available): hints shown through a WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public partial class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        private Control shownOn;

        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { if (container != null) container.Add(this); }

        public bool AllowHtmlText { get; set; }
        public int AutoPopDelay { get { return toolTip.AutoPopDelay; } set { toolTip.AutoPopDelay = value; } }
        public DefaultBoolean CloseOnClick { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public void SetToolTip(Control control, string text) { toolTip.SetToolTip(control, text); }
        public void SetTitle(Control control, string title) { titles[control] = title; toolTip.ToolTipTitle = title; }
        public void SetSuperTip(object target, SuperToolTip superTip)
        {
            var control = target as Control;
            if (control != null) toolTip.SetToolTip(control, superTip == null ? null : superTip.ToString());
        }

        public void ShowHint(string text) { ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text }); }
        public void ShowHint(ToolTipControllerShowEventArgs args)
        {
            HideHint();
            Form form = Form.ActiveForm ?? Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (form == null || args == null) return;
            string text = args.SuperTip != null ? args.SuperTip.ToString() : args.ToolTip;
            if (string.IsNullOrEmpty(text)) return;
            shownOn = form;
            Point p = form.PointToClient(Cursor.Position);
            toolTip.Show(text, form, p.X + 12, p.Y + 16);
        }
        public void HideHint() { if (shownOn != null && !shownOn.IsDisposed) toolTip.Hide(shownOn); shownOn = null; }

        internal void AttachControl(Control control)
        {
            control.MouseMove += (s, e) =>
            {
                var handler = GetActiveObjectInfo;
                if (handler == null) return;
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
                handler(this, args);
                string text = args.Info == null ? null : args.Info.SuperTip != null ? args.Info.SuperTip.ToString() : args.Info.Text;
                if (toolTip.GetToolTip(control) != (text ?? string.Empty)) toolTip.SetToolTip(control, text);
            };
        }

        protected override void Dispose(bool disposing) { if (disposing) toolTip.Dispose(); base.Dispose(disposing); }
    }

    public partial class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) { SelectedControl = control; ControlMousePosition = position; }
        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public partial class ToolTipControllerShowEventArgs : EventArgs
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool ShowBeak { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }

    public partial class SuperToolTip
    {
        public SuperToolTip() { Items = new ToolTipItemCollection(); }
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool FixedTooltipWidth { get; set; }
        public ToolTipItemCollection Items { get; private set; }
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            AllowHtmlText = args.AllowHtmlText;
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(args.Title);
            if (!string.IsNullOrEmpty(args.Contents.Text)) Items.Add(args.Contents);
        }
        public override string ToString() { return string.Join(Environment.NewLine, Items.Select(i => i.Text).Where(t => t != null)); }
    }

    public partial class SuperToolTipSetupArgs
    {
        public SuperToolTipSetupArgs() { Title = new ToolTipTitleItem(); Contents = new ToolTipItem(); }
        public DefaultBoolean AllowHtmlText { get; set; }
        public ToolTipTitleItem Title { get; private set; }
        public ToolTipItem Contents { get; private set; }
    }

    public partial class BaseToolTipItem
    {
        public virtual string Text { get; set; }
    }

    public partial class ToolTipItem : BaseToolTipItem
    {
        private Font font;
        public ToolTipItem() { Appearance = new AppearanceObject(); }
        public DefaultBoolean AllowHtmlText { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; } }
        public Image Image { get; set; }
        public int LeftIndent { get; set; }
    }

    public partial class ToolTipTitleItem : ToolTipItem { }

    public partial class ToolTipSeparatorItem : BaseToolTipItem { }

    public partial class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string text) { var item = new ToolTipTitleItem { Text = text }; Add(item); return item; }
        public ToolTipSeparatorItem AddSeparator() { var item = new ToolTipSeparatorItem(); Add(item); return item; }
    }
}
