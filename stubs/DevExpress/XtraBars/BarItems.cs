// Stand-in for DevExpress XtraBars (commercial, not available): button, check, edit, static and sub-menu bar items.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public partial class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, LinkStyle style)
        {
            if (ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null) return base.CreateToolStripItem(link, style);
            ToolStripDropDownItem button;
            if (style == LinkStyle.Menu) button = new ToolStripMenuItem();
            else if (ActAsDropDown) button = new ToolStripDropDownButton();
            else
            {
                var split = new ToolStripSplitButton();
                split.ButtonClick += (s, e) => OnClick(link);
                button = split;
            }
            if (style == LinkStyle.Large) button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.DropDownItems.Add(new ToolStripSeparator());
            button.DropDownOpening += (s, e) => DropDownControl.FillDropDown(button.DropDownItems);
            return button;
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;
        public bool CloseSubMenuOnClick { get; set; }
        public override bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                OnChanged();
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null));
            }
        }
        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        internal override BarItemLink CreateLink(BarItemLinkCollection owner) { return new BarCheckItemLink(this, owner); }

    }

    public partial class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, LinkStyle style)
        {
            var label = new ToolStripLabel();
            label.Click += (s, e) => OnClick(link);
            return label;
        }
    }

    public partial class BarEditItem : BarItem
    {
        private object editValue;
        public BarEditItem() { Width = 100; AppearanceDisabled = new AppearanceObject(); }
        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }
        public bool CausesValidation { get; set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
                OnChanged();
            }
        }
        public event EventHandler EditValueChanged;

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, LinkStyle style)
        {
            if (Edit == null) return new ToolStripLabel();
            var editor = Edit.CreateEditor();
            editor.EditValue = editValue;
            editor.Width = Width;
            // As in the ribbon, typed text is posted when the editor is left or Enter is pressed;
            // the other editors post each change at once.
            if (editor.GetType() == typeof(TextEdit))
            {
                editor.Leave += (s, e) => EditValue = editor.EditValue;
                editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) EditValue = editor.EditValue; };
            }
            else
            {
                editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            }
            var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, BackColor = Color.Transparent };
            var label = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            panel.Controls.Add(label);
            panel.Controls.Add(editor);
            var host = new ToolStripControlHost(panel);
            host.Tag = editor;
            return host;
        }

        internal override void UpdateToolStripItem(ToolStripItem tsi, BarItemLink link)
        {
            var editor = tsi.Tag as BaseEdit;
            var host = tsi as ToolStripControlHost;
            if (editor == null || host == null) { base.UpdateToolStripItem(tsi, link); return; }
            host.Control.Controls[0].Text = Caption;
            host.Enabled = Enabled;
            host.Visible = IsShown && link.Visible;
            if (!Equals(editor.EditValue, editValue)) editor.EditValue = editValue;
        }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(this); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public event EventHandler Popup; // declared, not raised
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, LinkStyle style)
        {
            var button = style == LinkStyle.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            if (style == LinkStyle.Large) button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.DropDownItems.Add(new ToolStripSeparator());
            button.DropDownOpening += (s, e) =>
            {
                PopupMenu.ClearItems(button.DropDownItems);
                ItemLinks.AddToolStripItems(button.DropDownItems, LinkStyle.Menu);
            };
            return button;
        }
    }
}
