// Stand-in for the DevExpress.XtraEditors.Repository item classes (commercial, not available): settings for each editor kind.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit() { Mask = new MaskProperties(); }
        public MaskProperties Mask { get; private set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        private char passwordChar;
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        private int maxLength;
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public int EditValueChangedDelay { get; set; }
        public bool HideSelection { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new TextEdit(); }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(); Buttons.Changed += (s, e) => OnPropertiesChanged(); }
        public EditorButtonCollection Buttons { get; private set; }
        private TextEditStyles textEditStyle;
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { var h = ButtonClick; if (h != null) h(sender, e); }
        protected override BaseEdit CreateEditorInstance() { return new ButtonEdit(); }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public Size PopupFormSize { get; set; }
        public bool CloseOnOuterMouseClick { get; set; }
        public event EventHandler Popup;
        internal void RaisePopup(object sender, EventArgs e) { var h = Popup; if (h != null) h(sender, e); }
        public event CloseUpEventHandler CloseUp;
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { var h = CloseUp; if (h != null) h(sender, e); }
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(); Items.Changed += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; private set; }
        public bool Sorted { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event ListBoxDrawItemEventHandler DrawItem;
        internal ListBoxDrawItemEventHandler DrawItemHandler { get { return DrawItem; } }
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { var h = SelectedIndexChanged; if (h != null) h(sender, e); }
        internal void RaiseSelectedValueChanged(object sender, EventArgs e) { var h = SelectedValueChanged; if (h != null) h(sender, e); }
        protected override BaseEdit CreateEditorInstance() { return new ComboBoxEdit(); }
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items = new ImageComboBoxItemCollection(this); Items.Changed += (s, e) => OnPropertiesChanged(); TextEditStyle = TextEditStyles.DisableTextEditor; }
        public new ImageComboBoxItemCollection Items { get; private set; }
        public object SmallImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(object editValue)
        {
            var item = Items.GetItem(editValue);
            return item != null ? item.Description : base.GetDisplayText(editValue);
        }
        protected override BaseEdit CreateEditorInstance() { return new ImageComboBoxEdit(); }
    }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items = new ComboBoxItemCollection(); }
        public ComboBoxItemCollection Items { get; private set; }
    }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { VistaTimeProperties = new RepositoryItemTimeEdit(); NullDate = DateTime.MinValue; }
        public DateTime NullDate { get; set; }
        public bool ShowClear { get; set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }
        protected override BaseEdit CreateEditorInstance() { return new DateEdit(); }
    }

    public partial class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit { }

    public partial class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        protected override BaseEdit CreateEditorInstance() { return new TimeEdit(); }
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemSpinEdit() { Increment = 1; MaxValue = 0; MinValue = 0; }
        public decimal Increment { get; set; }
        public bool IsFloatValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new SpinEdit(); }
    }

    public partial class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCalcEdit() { Precision = 6; }
        public int Precision { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new CalcEdit(); }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public RepositoryItemMemoEdit() { ScrollBars = ScrollBars.Vertical; WordWrap = true; }
        public ScrollBars ScrollBars { get; set; }
        public bool WordWrap { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new MemoEdit(); }
    }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemHyperLinkEdit() { LinkColor = Color.Blue; }
        public Color LinkColor { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new HyperLinkEdit(); }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        public RepositoryItemCheckEdit() { RadioGroupIndex = -1; }
        private string caption;
        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public bool AutoWidth { get; set; }
        public event EventHandler CheckStateChanged;
        public event EventHandler CheckedChanged;
        internal void RaiseCheckStateChanged(object sender, EventArgs e) { var h = CheckStateChanged; if (h != null) h(sender, e); }
        internal void RaiseCheckedChanged(object sender, EventArgs e) { var h = CheckedChanged; if (h != null) h(sender, e); }
        protected override BaseEdit CreateEditorInstance() { return new CheckEdit(); }
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool ShowMenu { get; set; }
        public PictureBoxSizeMode SizeMode { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new PictureEdit(); }
    }
}
