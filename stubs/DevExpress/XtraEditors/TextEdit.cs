// Stand-in for DevExpress.XtraEditors.TextEdit, ButtonEdit and MemoEdit (commercial, not available): a WinForms TextBox with the editor's value model.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class TextEdit : BaseEdit
    {
        private TextBoxMaskBox maskBox;
        protected TextBoxMaskBox MaskBox { get { return maskBox ?? (maskBox = CreateMaskBox()); } }
        protected virtual TextBoxMaskBox CreateMaskBox() { return new TextBoxMaskBox(); }

        public TextEdit()
        {
            MaskBox.TextChanged += (s, e) => SetEditValueFromInner(MaskBox.Text);
            MaskBox.KeyPress += OnMaskBoxKeyPress;
            HostInner(MaskBox);
            Size = new Size(100, 20);
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        private void OnMaskBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (Properties.Mask.MaskType != MaskType.Numeric || char.IsControl(e.KeyChar)) return;
            string separators = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
            if (!char.IsDigit(e.KeyChar) && separators.IndexOf(e.KeyChar) < 0)
            {
                e.Handled = true;
                if (Properties.Mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
            }
        }

        protected override void OnPropertiesApplied()
        {
            
            MaskBox.ReadOnly = Properties.ReadOnly;
            MaskBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            MaskBox.PasswordChar = Properties.PasswordChar;
        }

        protected override void UpdateInnerCore()
        {
            
            object value = EditValue;
            string text = value is string ? (string)value : Properties.GetDisplayText(value);
            if (MaskBox.Text != text) MaskBox.Text = text;
        }

        public override string Text
        {
            get { return MaskBox.Text; }
            set { EditValue = value; }
        }

        public int SelectionStart { get { return MaskBox.SelectionStart; } set { MaskBox.SelectionStart = value; } }
        public int SelectionLength { get { return MaskBox.SelectionLength; } set { MaskBox.SelectionLength = value; } }
        public string SelectedText { get { return MaskBox.SelectedText; } set { MaskBox.SelectedText = value; } }
        public override void SelectAll() { MaskBox.SelectAll(); }
        public void Undo() { MaskBox.Undo(); }
    }

    public partial class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

        public ButtonEdit()
        {
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            RefreshButtons();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected override void OnPropertiesApplied()
        {
            base.OnPropertiesApplied();
            
            MaskBox.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            RefreshButtons();
        }

        protected void RefreshButtons()
        {
            if (buttonPanel == null) return;
            buttonPanel.Controls.Clear();
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible) continue;
                var button = new Button { Width = 20, Height = 18, Margin = Padding.Empty, Image = editorButton.Image, Enabled = editorButton.Enabled, Tag = editorButton };
                if (editorButton.Image == null) button.Text = ButtonText(editorButton);
                button.Click += (s, e) => PerformClick((EditorButton)((Control)s).Tag);
                buttonPanel.Controls.Add(button);
            }
        }

        private static string ButtonText(EditorButton button)
        {
            if (!string.IsNullOrEmpty(button.Caption)) return button.Caption;
            switch (button.Kind)
            {
                case ButtonPredefines.Combo:
                case ButtonPredefines.DropDown:
                case ButtonPredefines.Down: return "v";
                case ButtonPredefines.Glyph: return string.Empty;
                case ButtonPredefines.Close:
                case ButtonPredefines.Delete:
                case ButtonPredefines.Clear: return "x";
                default: return "...";
            }
        }

        public void PerformClick(EditorButton button)
        {
            if (!Enabled || button == null) return;
            var args = new ButtonPressedEventArgs(button);
            OnButtonPressed(args);
            OnButtonClick(args);
        }

        protected virtual void OnButtonPressed(ButtonPressedEventArgs e) { var h = ButtonPressed; if (h != null) h(this, e); }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            var h = ButtonClick;
            if (h != null) h(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() { Size = new Size(100, 96); }
        protected override TextBoxMaskBox CreateMaskBox() { return new TextBoxMaskBox { Multiline = true, AcceptsReturn = true }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        protected override void OnPropertiesApplied()
        {
            base.OnPropertiesApplied();
            
            MaskBox.ScrollBars = Properties.ScrollBars;
            MaskBox.WordWrap = Properties.WordWrap;
        }
        public string[] Lines { get { return MaskBox.Lines; } set { EditValue = string.Join(Environment.NewLine, value); } }
    }
}
