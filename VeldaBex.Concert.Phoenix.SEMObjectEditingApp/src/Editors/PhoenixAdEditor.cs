/*
 * Edits one or several Phoenix ads in a WinForms panel: designer-built fields show the selected
 * ads' status, texts, URLs and pause setting, and each user edit is written back through
 * UserInput, which reads placeholder text as empty. SetSingleModelValue and SetMutiModelValue both
 * end in SetModelValue, which loads every field, while SetNoneModelValue clears them; the
 * moreTxtSelect flag set during loading decides what the length counters in SetLengthDisplay show.
 * Text changes also feed the apcPreview ad, where empty mobile URLs fall back to the PC ones.
 * Three link labels open bulk dialogs for appending text, replacing text and changing URLs. Each
 * dialog either creates edited clones as new ads or edits the matched ads in place and raises
 * TextAppended, TextReplaced or UrlChanged once per property.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Phoenix.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Phoenix;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors
{
    public class PhoenixAdEditor : ObjectEditorBase, ITextReplaceable, ITextAppendable, IUrlChangeable
    {

        //for displaying text
        private static List<SEMObjectPropertyDescription> DisplayTextPropertyMapping = new List<SEMObjectPropertyDescription>();

        /// <summary>
        /// Starts false and is changed only in SetModelValue; once set by a mixed title it stays
        /// set until a later load finds one shared title over several ads.
        /// </summary>
        private bool moreTxtSelect = false;
        #region Constructors

        /// <summary>
        /// The controls are created first because every later step uses them.
        /// </summary>
        public PhoenixAdEditor()
        {
            InitializeComponent();
            ApplyStringResource();
            RegisterEvents();
            InitializeControlDefaultValue();
            UserInput = new UserInputInfo(this);
        }

        /// <summary>
        /// Replaces the designer's fixed link captions with localized SR strings; cboPause also
        /// gets the same "various" text the text fields use for differing values.
        /// </summary>
        private void ApplyStringResource()
        {
            lkbReplaceText.Text = SR.GetString("AdvanceEditing_ReplaceText");
            lkbAppendText.Text = SR.GetString("AdvanceEditing_AppendText");
            lkbAdvanceURlChange.Text = SR.GetString("AdvanceEditing_ChangeURL");
            cboPause.DifferentValueDisplayText = SR.GetString("Editor_Various");
        }

        #endregion


        /// <summary>
        /// Unique keys for the handlers stored in Events.
        /// </summary>
        private static object EventTextAppended = new object();

        private static object EventTextReplaced = new object();
        private static object EventUrlChanged = new object();

        /// <summary>
        /// Initializes static members of the <see cref="PhoenixAdEditor"/> class.
        /// </summary>
        static PhoenixAdEditor()
        {
            // init display text property mapping
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.Title.ToString(), SR.GetString("AdColumn_Title"), SEMObjectPropertyValueType.TextProperty));
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.Description1.ToString(), SR.GetString("AdColumn_Description1"), SEMObjectPropertyValueType.TextProperty));
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.Description2.ToString(),  SR.GetString("AdColumn_Description2"), SEMObjectPropertyValueType.TextProperty));
            // Link and show URLs are typed URLProperty, and that type makes AppendText keep the
            // scheme prefix at the front when text is prepended to them.
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.LinkUrl.ToString(), SR.GetString("AdColumn_LinkUrl"), SEMObjectPropertyValueType.URLProperty));
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.ShowUrl.ToString(), SR.GetString("AdColumn_ShowUrl"), SEMObjectPropertyValueType.URLProperty));
            // This entry and the last two are keyed by UrlReplaceOptions names rather than by a
            // single ad property; their labels name a pair of URLs or all of them.
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(UrlReplaceOptions.PCShowAndLinkUrl.ToString(), SR.GetString("AdColumn_LinkUrlandShowUrl"), SEMObjectPropertyValueType.URLProperty));
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.MLinkUrl.ToString(), SR.GetString("AdColumn_MLinkUrl"), SEMObjectPropertyValueType.URLProperty));
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(PhoenixAdProperty.MShowUrl.ToString(), SR.GetString("AdColumn_MShowUrl"), SEMObjectPropertyValueType.URLProperty));
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(UrlReplaceOptions.MobileShowAndLinkUrl.ToString(), SR.GetString("AdColumn_MLinkUrlandMShowUrl"), SEMObjectPropertyValueType.URLProperty));
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(UrlReplaceOptions.AllUrl.ToString(), SR.GetString("AdColumn_AllLinkUrlandShowUrl"), SEMObjectPropertyValueType.URLProperty));
        }

        #region UserInput

        /// <summary>
        /// Created last in the constructor and never replaced; every ValueChanged and TextChanged
        /// handler reads field values through it.
        /// </summary>
        public UserInputInfo UserInput { get; private set; }
        #endregion

        #region Setup controls' behavior

        /// <summary>
        /// Each field gets two kinds of handler: ValueChanged writes the value to the selected ads,
        /// and TextChanged refreshes the preview. The length counters are hooked separately, to
        /// txt_TextChanged, in InitializeComponent.
        /// </summary>
        private void RegisterEvents()
        {
            lkbAdvanceURlChange.Click += new EventHandler(lkbAdvanceURlChange_Click);
            lkbAppendText.Click += new EventHandler(lkbAppendText_Click);
            lkbReplaceText.Click += new EventHandler(lkbReplaceText_Click);

            cboPause.DrawItem += new DrawItemEventHandler(cboPause_DrawItem);


            // call back inputted values
            txtTitle.ValueChanged += new Action<object, string, object>(txtTitle_ValueChanged);
            txtDescription1.ValueChanged += new Action<object, string, object>(txtDescription1_ValueChanged);
            txtDescription2.ValueChanged += new Action<object, string, object>(txtDescription2_ValueChanged);
            txtShowUrl.ValueChanged += new Action<object, string, object>(txtShowUrl_ValueChanged);
            txtLinkUrl.ValueChanged += new Action<object, string, object>(txtLinkUrl_ValueChanged);
            txtMShowUrl.ValueChanged += new Action<object, string, object>(txtMShowUrl_ValueChanged);
            txtMLinkUrl.ValueChanged += new Action<object, string, object>(txtMLinkUrl_ValueChanged);
            // display text length
            txtTitle.TextChanged += new EventHandler(txtTitle_TextChanged);
            txtDescription1.TextChanged += new EventHandler(txtDescription1_TextChanged);
            txtDescription2.TextChanged += new EventHandler(txtDescription2_TextChanged);
            txtShowUrl.TextChanged += new EventHandler(txtShowUrl_TextChanged);
            txtLinkUrl.TextChanged += new EventHandler(txtLinkUrl_TextChanged);
            txtMShowUrl.TextChanged += new EventHandler(txtMShowUrl_TextChanged);
            txtMLinkUrl.TextChanged += new EventHandler(txtMLinkUrl_TextChanged);
        }

        /// <summary>
        /// Each field writes through UserInput, so a placeholder is stored as an empty string.
        /// </summary>
        private void txtLinkUrl_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(PhoenixAdProperty.LinkUrl.ToString(), UserInput.PcLinkUrl);
        }

        private void txtShowUrl_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(PhoenixAdProperty.ShowUrl.ToString(), UserInput.PcShowUrl);
        }

        private void txtMLinkUrl_ValueChanged(object arg1, string arg2, object arg3)
        {
            // An empty mobile field writes an empty MLinkUrl; the fallback to the PC link URL is
            // applied only to the preview, never to the stored ad.
            this.SetObjectProperty(PhoenixAdProperty.MLinkUrl.ToString(), UserInput.MoblieLinkUrl);
        }


        private void txtMShowUrl_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(PhoenixAdProperty.MShowUrl.ToString(), UserInput.MoblieShowUrl);
        }

        private void txtDescription2_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(PhoenixAdProperty.Description2.ToString(), UserInput.Description2);
        }

        private void txtDescription1_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(PhoenixAdProperty.Description1.ToString(), UserInput.Description1);
        }

        private void txtTitle_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(PhoenixAdProperty.Title.ToString(), UserInput.Title);
        }

        private void cboPause_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        /// <summary>
        /// Each field gets its placeholder key and the shared "various" text. SetLengthDisplay
        /// compares field text against these same SR keys, so a key changed here must be changed
        /// there too.
        /// </summary>
        private void InitializeControlDefaultValue()
        {
            // title
            txtTitle.SetControlBaseValue(SR.GetString("AdEditor_DefalutInputTitle"), SR.GetString("Editor_Various"), PhoenixAdProperty.Title.ToString(), Int32.MaxValue);

            // description
            txtDescription1.SetControlBaseValue(SR.GetString("AdEditor_DefaultInputDescription"), SR.GetString("Editor_Various"), PhoenixAdProperty.Description1.ToString(), Int32.MaxValue);
            txtDescription2.SetControlBaseValue(SR.GetString("AdEditor_DefaultInputDescription"), SR.GetString("Editor_Various"), PhoenixAdProperty.Description2.ToString(), Int32.MaxValue);

            // url
            txtShowUrl.SetControlBaseValue(SR.GetString("AdEditor_DefaultInputShowUrl"), SR.GetString("Editor_Various"), PhoenixAdProperty.ShowUrl.ToString(), Int32.MaxValue);
            txtLinkUrl.SetControlBaseValue(SR.GetString("Editor_DefaultInputUrl"), SR.GetString("Editor_Various"), PhoenixAdProperty.LinkUrl.ToString(), Int32.MaxValue);
            txtMLinkUrl.SetControlBaseValue(SR.GetString("Editor_MobileDefaultInputLinkUrl"), SR.GetString("Editor_Various"), PhoenixAdProperty.MLinkUrl.ToString(), Int32.MaxValue);
            txtMShowUrl.SetControlBaseValue(SR.GetString("Editor_MobileDefaultInputShowUrl"), SR.GetString("Editor_Various"), PhoenixAdProperty.MShowUrl.ToString(), Int32.MaxValue);

            // statistics
            txtTitle.Tag = new LengthDisplayItem(lblTitleLength, 50);
            txtDescription1.Tag = new LengthDisplayItem(lblDescripton1Length, 80);
            txtDescription2.Tag = new LengthDisplayItem(lblDescription2Length, 80);
            txtShowUrl.Tag = new LengthDisplayItem(lblShowUrlLength, 36);
            txtLinkUrl.Tag = new LengthDisplayItem(lblLinkUrlLength, 1024);
            txtMShowUrl.Tag = new LengthDisplayItem(lblMShowUrlLength, 36);
            txtMLinkUrl.Tag = new LengthDisplayItem(lblMLinkUrlLength, 1017);

            //pause combo
            cboPause.DataSource = new BindingSource { DataSource = PhoenixObjectEditingUtils.StatusOptions };
            cboPause.DisplayMember = "Value";
            cboPause.ValueMember = "Key";
        }

        /// <summary>
        /// The link clicks only forward to the public ChangeUrl, ReplaceText and AppendText, so the
        /// same dialogs open when those methods are called directly.
        /// </summary>
        private void lkbAdvanceURlChange_Click(object sender, EventArgs e)
        {
            ChangeUrl();
        }
        private void lkbReplaceText_Click(object sender, EventArgs e)
        {
            ReplaceText();
        }

        private void lkbAppendText_Click(object sender, EventArgs e)
        {
            AppendText();
        }

        #endregion

        #region Implement abstract members from ObjectEditorBase

        /// <summary>
        /// Returns without loading anything when the active object is not a PhoenixAd, which leaves
        /// the fields showing their previous values.
        /// </summary>
        protected override void SetSingleModelValue()
        {
            PhoenixAd ad = SelectedObject.ActiveObject as PhoenixAd;
            if (ad == null)
                return;

            txtTitle.SetSource(SelectedObject);
            txtDescription1.SetSource(SelectedObject);
            txtShowUrl.SetSource(SelectedObject);
            txtLinkUrl.SetSource(SelectedObject);

            SetModelValue();
        }

        /// <summary>
        /// Several selected ads share the same loading path as one; the differences appear inside
        /// SetModelValue through the isMixture results.
        /// </summary>
        protected override void SetMutiModelValue()
        {
            SetModelValue();
        }

        /// <summary>
        /// Clears every field and sets the pause combo to -1, which cboPause_SelectedIndexChanged
        /// ignores.
        /// </summary>
        protected override void SetNoneModelValue()
        {
            txtTitle.Clear();
            txtDescription1.Clear();
            txtDescription2.Clear();
            txtShowUrl.Clear();
            txtLinkUrl.Clear();
            txtMShowUrl.Clear();
            txtMLinkUrl.Clear();

            cboPause.SelectedIndex = -1;
            txtStatus.Text = string.Empty;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Loads status, texts and pause for the current selection. A status that differs across
        /// ads is shown as "various".
        /// </summary>
        private void SetModelValue()
        {
            // Every selected object must be a PhoenixAd: each Cast below throws
            // InvalidCastException as soon as it meets any other type.
            object propertyValue;
            bool isMixture;

            //Status
            propertyValue = PhoenixObjectEditingUtils.GetPropertyValue<PhoenixAd>(PhoenixAdProperty.AdStatus.ToString(), SelectedObject.SelectedObjects.Cast<PhoenixAd>().ToArray(), out isMixture);
            // isMixture, filled by the call above, reports that the selected ads do not all share
            // one AdStatus.
            if (isMixture)
            {
                txtStatus.Text = SR.GetString("Editor_Various");
            }
            else
            {
                // A shared status is cast to PAdStatus and turned into display text by
                // GetAdStatus.
                txtStatus.Text = PhoenixAdEditingUtils.GetAdStatus((PAdStatus)propertyValue);
            }

            //Title
            propertyValue = PhoenixObjectEditingUtils.GetPropertyValue<PhoenixAd>(PhoenixAdProperty.Title.ToString(), SelectedObject.SelectedObjects.Cast<PhoenixAd>().ToArray(), out isMixture);
            // Differing titles across the selection set moreTxtSelect, so the counters show 0
            // instead of measuring the "various" text.
            if (isMixture)
            {
                moreTxtSelect = true;
                txtTitle.SetSource(SelectedObject);
            }
            else if (propertyValue != null && (SelectedObject.SelectedObjects.Cast<PhoenixAd>().ToArray()).Count() >1)
            {
                   // Reached only with one shared non-null title over more than one ad. For a
                   // single ad or a null title neither branch runs, so moreTxtSelect keeps its
                   // last value and txtTitle is not re-sourced here.
                   moreTxtSelect = false;
                   txtTitle.SetSource(SelectedObject);
            }

            //Description1
            txtDescription1.SetSource(SelectedObject);

            //Description2
            txtDescription2.SetSource(SelectedObject);

            //ShowUrl
            txtShowUrl.SetSource(SelectedObject);

            //LinkUrl
            txtLinkUrl.SetSource(SelectedObject);

            //MShowUrl
            txtMShowUrl.SetSource(SelectedObject);

            //MLinkUrl
            txtMLinkUrl.SetSource(SelectedObject);

            // cboPause reads the property named "Pause" from every selected ad; the name must
            // match PhoenixAdProperty.Pause, which cboPause_SelectedIndexChanged writes back.
            cboPause.SetEditingObjects(SelectedObject.SelectedObjects.Cast<PhoenixAd>(), "Pause");
        }

        /// <summary>
        /// Shared by all seven text fields through the designer; the Tag set in
        /// InitializeControlDefaultValue supplies the counter label and the maximum for the field
        /// that raised the event.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            SetLengthDisplay(txt, txt.Tag as LengthDisplayItem);
        }


        /// <summary>
        /// The designer also hooks txt_TextChanged to the title, so both handlers run on each
        /// change; this one only pushes the placeholder-free title into the preview.
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            string title = UserInput.Title;

            this.apcPreview.PreviewingAd.Title = title;
        }

        /// <summary>
        /// Counters stay unchanged while nothing is selected.
        /// </summary>
        private void SetLengthDisplay(TextBox txtSource, LengthDisplayItem item)
        {
            if (SelectedObject != null)
            {
                //single mode
                if (SelectedObject.SelectMode == SourceMode.Single)
                {
                    // In single mode, placeholder and "various" texts count as 0 so the prompt is
                    // not measured as content.
                    if (txtSource.Text == SR.GetString("AdEditor_DefalutInputTitle")
                        || txtSource.Text == SR.GetString("AdEditor_DefaultInputDescription")
                        || txtSource.Text == SR.GetString("AdEditor_DefaultInputShowUrl")
                        || txtSource.Text == SR.GetString("Editor_DefaultInputUrl")
                        || txtSource.Text == SR.GetString("Editor_Various")
                        || txtSource.Text == SR.GetString("Editor_MobileDefaultInputLinkUrl")
                        || txtSource.Text == SR.GetString("Editor_MobileDefaultInputShowUrl"))
                    {
                        // This comparison is exact and case-sensitive, unlike GetTextBoxValue, and
                        // any field's placeholder counts as empty for every field.
                        item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
                        return;
                    }
                    else
                    {
                        // Braces are stripped before counting bytes, so "a{bc}d" shows "4/50" in
                        // the title counter.
                        item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false), item.MaxLength);
                        return;
                    }
                }
                //multi mode
                else if (SelectedObject.SelectMode != SourceMode.Single)
                {
                    // While values are loading for a multi-selection, moreTxtSelect decides
                    // between the real length and 0. The flag is set only by the title check in
                    // SetModelValue, but it applies to every field here.
                    if (IsUpdating)
                    {
                        if (!moreTxtSelect)
                        {
                            item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false), item.MaxLength);
                            return;
                        }
                        else
                        {
                            item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
                            return;
                        }
                    }
                    else
                    {
                        // Outside loading, typed text is always measured, even with moreTxtSelect
                        // set, so the counter follows the user's own edits.
                        item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false), item.MaxLength);
                        return;
                    }
                }
            }
        }

        private void txtDescription1_TextChanged(object sender, EventArgs e)
        {
            string description1 = UserInput.Description1;

            this.apcPreview.PreviewingAd.Description1 = description1;
        }

        private void txtDescription2_TextChanged(object sender, EventArgs e)
        {
            this.apcPreview.PreviewingAd.Description2 = UserInput.Description2;
        }

        /// <summary>
        /// The mobile preview falls back to the PC show URL while the mobile field is empty.
        /// </summary>
        private void txtShowUrl_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(UserInput.MoblieShowUrl))
            {
                this.apcPreview.PreviewingAd.MShowUrl = UserInput.PcShowUrl;
            }

            // Both URLs are read at the time of the event; if the mobile field is filled later,
            // txtMShowUrl_TextChanged overrides the fallback.
            this.apcPreview.PreviewingAd.ShowUrl = UserInput.PcShowUrl;
        }

        /// <summary>
        /// The mobile preview falls back to the PC link URL while the mobile field is empty.
        /// </summary>
        private void txtLinkUrl_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(UserInput.MoblieLinkUrl))
            {
                this.apcPreview.PreviewingAd.MLinkUrl = UserInput.PcLinkUrl;
            }

            this.apcPreview.PreviewingAd.LinkUrl = UserInput.PcLinkUrl;
        }

        /// <summary>
        /// Recomputes the mobile preview from both fields, so clearing the mobile field brings back
        /// the PC value: with PC "a.com" and an empty mobile field the preview shows "a.com".
        /// </summary>
        private void txtMShowUrl_TextChanged(object sender, EventArgs e)
        {
            this.apcPreview.PreviewingAd.MShowUrl = String.IsNullOrEmpty(UserInput.MoblieShowUrl) ? UserInput.PcShowUrl : UserInput.MoblieShowUrl;
        }

        /// <summary>
        /// Same rule as the show URL: an empty mobile link field makes the preview show the PC link
        /// URL.
        /// </summary>
        private void txtMLinkUrl_TextChanged(object sender, EventArgs e)
        {
            this.apcPreview.PreviewingAd.MLinkUrl = String.IsNullOrEmpty(UserInput.MoblieLinkUrl) ? UserInput.PcLinkUrl : UserInput.MoblieLinkUrl;
        }

        private void cboPause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the cleared state (-1) and programmatic loading, so that showing values does
            // not write the pause setting back to the ads.
            if (cboPause.SelectedIndex != -1 && !IsUpdating)
            {
                // SelectedValue is the chosen option's Key from StatusOptions.
                this.SetObjectProperty(PhoenixAdProperty.Pause.ToString(), cboPause.SelectedValue);
            }
        }

        /// <summary>
        /// Wraps the current selection in "{" and "}", then puts the caret just after the "{". For
        /// example, "abcd" with "bc" selected becomes "a{bc}d" with the caret at 2. With no
        /// selection, "{}" is inserted and the caret lands between the braces.
        /// </summary>
        private void FloatRed(TextBox txt)
        {
            txt.Focus();
            string redPrefix = "{";
            string redPostfix = "}";
            int selectionStart = txt.SelectionStart;
            int selectionLength = txt.SelectionLength;
            string txtText = txt.Text;

            StringBuilder txtBufferBuilder = new StringBuilder();
            // The three Substring calls stay in range because a TextBox keeps SelectionStart +
            // SelectionLength within Text.Length.
            txtBufferBuilder.Append(txtText.Substring(0, selectionStart));
            txtBufferBuilder.Append(redPrefix);
            txtBufferBuilder.Append(txtText.Substring(selectionStart, selectionLength));
            txtBufferBuilder.Append(redPostfix);
            txtBufferBuilder.Append(txtText.Substring(selectionStart + selectionLength));

            // Assigning Text raises TextChanged, so the counter and the preview update at once;
            // GetInvariantText keeps the new braces out of the count.
            txt.Text = txtBufferBuilder.ToString();
            // The selection is restored after Text is assigned, because assigning Text resets the
            // caret.
            txt.SelectionStart = selectionStart + redPrefix.Length;
            txt.SelectionLength = 0;
        }

        /// <summary>
        /// The title and both descriptions each have a brace button; the URL fields have none.
        /// </summary>
        private void btnFloatRedTitle_Click(object sender, EventArgs e)
        {
            FloatRed(txtTitle);
        }

        private void btnFloatRedDescription1_Click(object sender, EventArgs e)
        {
            FloatRed(txtDescription1);
        }

        private void btnFloatRedDescription2_Click(object sender, EventArgs e)
        {
            FloatRed(txtDescription2);
        }

        /// <summary>
        /// Counts bytes in GB2312, not characters. ASCII takes 1 byte and a Chinese character takes
        /// 2, so "ab中" counts 4. When ignoreRedFloat is false, the braces are stripped first and do
        /// not count.
        /// </summary>
        private int GetTextLength(string text, bool ignoreRedFloat)
        {
            // Every caller in this class passes false, so the braces are always stripped before
            // counting.
            if (!ignoreRedFloat)
            {
                text = GetInvariantText(text);
            }
            return Encoding.GetEncoding("GB2312").GetByteCount(text);
        }

        /// <summary>
        /// Removes the "{" and "}" of each brace pair and keeps the text between them. For example,
        /// "a{bc}d" gives "abcd". An unmatched "{" and everything after it are kept as they are.
        /// Null or empty input is returned unchanged.
        /// </summary>
        private string GetInvariantText(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                string prefix = "{";
                string postfix = "}";
                int start = text.IndexOf(prefix);
                int end = -1;
                int nstart = 0;
                StringBuilder builder = new StringBuilder();
                // Each "}" is searched from the current "{", so a "}" before any "{" is kept as
                // plain text.
                while (start >= 0 && (end = text.IndexOf(postfix, start)) > 0)
                {
                    // Pairs do not nest: "{a{b}c}" pairs the first "{" with the first "}", gives
                    // "a{b" for it, and ends as "a{bc}".
                    builder.Append(text.Substring(nstart, start - nstart));
                    builder.Append(text.Substring(start + 1, end - start - 1));
                    nstart = end + 1;
                    // The next "{" is searched from the position of the "}" just used. With
                    // "x{a}y{b" the second "{" at 5 has no "}" after it, the loop ends, and the
                    // tail "y{b" is kept, giving "xay{b".
                    start = text.IndexOf(prefix, end);
                }
                // Copies the tail after the last closed pair. When no pair was found, nstart is 0
                // and this copies the whole text.
                if (nstart >= 0 && nstart < text.Length)
                {
                    builder.Append(text.Substring(nstart));
                }
                text = builder.ToString();
            }

            return text;
        }

        /// <summary>
        /// For example, (12, 50) gives "12/50".
        /// </summary>
        private string GetTextLengthDisplayText(int len, int max)
        {
            return String.Format("{0}/{1}", len, max);
        }

        #endregion

        #region Internal concret members
        /// <summary>
        /// Pairs a counter label with the maximum it displays.
        /// </summary>
        public class LengthDisplayItem
        {
            public LengthDisplayItem(Label label, int maxLength)
            {
                this.LabelItem = label;
                this.MaxLength = maxLength;
            }

            public Label LabelItem { get; private set; }
            public int MaxLength { get; private set; }
        }

        /// <summary>
        /// Reads the editor fields as values for the ad, with placeholder text mapped to empty.
        /// </summary>
        public class UserInputInfo
        {
            public UserInputInfo(PhoenixAdEditor owner)
            {
                if (owner == null)
                    throw new ArgumentNullException("owner");

                this.Owner = owner;
            }

            /// <summary>
            /// Browsable(false) hides Owner from property grids that display this object.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public PhoenixAdEditor Owner { get; private set; }

            /// <summary>
            /// Each getter reads its field anew on every call; nothing is cached, so a value always
            /// reflects the current text.
            /// </summary>
            public string Title
            {
                get
                {
                    return GetTextBoxValue(Owner.txtTitle);
                }
            }

            public string Description1
            {
                get
                {
                    return GetTextBoxValue(Owner.txtDescription1);
                }
            }

            public string Description2
            {
                get
                {
                    return GetTextBoxValue(Owner.txtDescription2);
                }
            }


            public string PcShowUrl
            {
                get
                {
                    return GetTextBoxValue(Owner.txtShowUrl);
                }
            }

            public string PcLinkUrl
            {
                get
                {
                    return GetTextBoxValue(Owner.txtLinkUrl);
                }
            }

            public string MoblieShowUrl
            {
                get
                {
                    return GetTextBoxValue(Owner.txtMShowUrl);
                }
            }

            public string MoblieLinkUrl
            {
                get
                {
                    return GetTextBoxValue(Owner.txtMLinkUrl);
                }
            }

            /// <summary>
            /// Reads the editor's text on its own thread. Text equal to either placeholder,
            /// compared ignoring case, reads as empty, so prompts are never written into an ad.
            /// </summary>
            private string GetTextBoxValue(GenericSEMObjectInputTypeEditor edit)
            {
                // Access from another thread is marshalled to the control's thread by calling this
                // method again through Invoke.
                if (edit.InvokeRequired)
                {
                    return edit.Invoke(new Func<GenericSEMObjectInputTypeEditor, string>(this.GetTextBoxValue), edit) as string;
                }

                string value = edit.Text;
                // Placeholders are matched by text alone, so text a user types that equals a
                // placeholder in any letter case is also read as empty.
                if (String.Equals(edit.DefaultSingleDisplayText, value, StringComparison.InvariantCultureIgnoreCase)
                    || String.Equals(edit.DefaultMultiDisplayText, value, StringComparison.InvariantCultureIgnoreCase))
                    value = String.Empty; // display empty when it's the default value

                return value;
            }
        }
        #endregion

        #region ITextAppendable Members
        [Category("Action")]
        [Description("Event raised when the append text action is done.")]
        public event AdvancedEditEventHandler TextAppended
        {
            add
            {
                // Handlers are kept in this control's Events list under the static key, so each
                // instance holds only the handlers added to it.
                this.Events.AddHandler(EventTextAppended, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventTextAppended, value);
            }
        }

        protected virtual void OnTextAppended(AdvancedEditEventArgs e)
        {
            AdvancedEditEventHandler handler = (this.Events[EventTextAppended] as AdvancedEditEventHandler);
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// With IsCreateNew, the edits go to clones that are created as new ads, and no
        /// TextAppended event is raised. Otherwise the matched ads are edited in place, and one
        /// event is raised per property with the new values in target order.
        /// </summary>
        public void AppendText()
        {
            // The dialog receives the current selection and the shared property mapping, and using
            // disposes it however the method exits.
            using (AdvancedAppendTextDialog dialog = new AdvancedAppendTextDialog(SelectedObject.SelectedObjects, DisplayTextPropertyMapping))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // ToList makes a copy of the matches whose slots the create-new branch can
                    // overwrite with clones.
                    var target = dialog.MatchedObjects.ToList();
                    if (dialog.IsCreateNew)
                    {
                        for (int i = 0; i < target.Count; i++)
                        {
                            // The clone gets status New and keeps the original parent, so Create
                            // adds it beside the original and leaves the original unchanged.
                            SEMObjectBase asAppend = target[i].Clone(true);
                            asAppend.LocalStatus = SEMObjectStatus.New;
                            asAppend.Parent = target[i].Parent;
                            // AppendTextOperation edits only the clone, and the clone then takes
                            // the original's slot, so Create receives only clones.
                            dialog.AppendTextOperation(asAppend);
                            target[i] = asAppend;
                        }

                        // All clones go to the ad handler in a single Create call; the originals
                        // are not modified.
                        PhoenixObjectHandlerService.Instance.AdHandler.Create(target.Cast<PhoenixAd>().ToArray());
                    }
                    else
                    {
                        // Properties form the outer loop and ads the inner one, so two properties
                        // over three ads raise two events, each with three new values.
                        foreach (SEMObjectPropertyDescription propertyName in dialog.PropertyNames)
                        {
                            List<string> text = new List<string>(target.Count);
                            for (int i = 0; i < target.Count; i++)
                            {
                                text.Add(AppendText(target[i], propertyName, dialog.AppendText, dialog.IsAppendBefore));
                            }
                            OnTextAppended(new AdvancedEditEventArgs(target, propertyName.PropertyName, text, false));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prepends or appends appendText to one property of obj, writes the result back to obj and
        /// returns it. A null value is treated as empty, so the result is just appendText.
        /// </summary>
        public string AppendText(SEMObjectBase obj, SEMObjectPropertyDescription property, string appendText, bool isAppendBefore)
        {
            // A null value becomes an empty string, and any other value is turned into its
            // ToString text before the edit.
            string propertyValue = (obj.GetPropertyValue(property.PropertyName) ?? String.Empty).ToString();
            string propertyNewValue = String.Empty;
            // Prepending to a URL must keep the scheme prefix at the front, so it is handled
            // separately from plain text. Appending after a URL is plain concatenation.
            if (isAppendBefore && property.PropertyType == SEMObjectPropertyValueType.URLProperty)
            {
                // When appendText carries its own prefix, it replaces the prefix that
                // GetHttpPrefix reports for the current value.
                if (SEMObjectExtensionUtils.IsHttpPrefix(appendText))
                {
                    string httpPrefix = SEMObjectExtensionUtils.GetHttpPrefix(propertyValue);
                    propertyNewValue = appendText + propertyValue.Substring(httpPrefix.Length);
                }
                else
                {
                    // Otherwise appendText is inserted right after the reported prefix.
                    string httpPrefix = SEMObjectExtensionUtils.GetHttpPrefix(propertyValue);
                    propertyNewValue = propertyValue.Insert(httpPrefix.Length, appendText);
                }
            }
            else
            {
                // Plain concatenation: "abc" with "!" gives "!abc" when prepending and "abc!" when
                // appending. Appending to a URL also lands here.
                propertyNewValue = isAppendBefore ? appendText + propertyValue :  propertyValue + appendText;
            }
            // The value is written back before it is returned, so the event's list and the objects
            // agree.
            obj.SetPropertyValue(property.PropertyName, propertyNewValue);
            return propertyNewValue;
        }
        #endregion

        #region ITextReplaceable Members
        [Category("Action")]
        [Description("Event raised when the replace text action is done.")]
        public event AdvancedEditEventHandler TextReplaced
        {
            add
            {
                this.Events.AddHandler(EventTextReplaced, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventTextReplaced, value);
            }
        }

        protected virtual void OnTextReplaced(AdvancedEditEventArgs e)
        {
            AdvancedEditEventHandler handler = (this.Events[EventTextReplaced] as AdvancedEditEventHandler);
            if (handler != null)
            {
                handler(this, e);
            }
        }


        /// <summary>
        /// Same two modes as AppendText: create edited clones as new ads, or edit in place and
        /// raise TextReplaced once per property.
        /// </summary>
        public void ReplaceText()
        {
            // Same dialog lifetime and target copy as AppendText; here the dialog's flag is named
            // CreateNew.
            using (AdvancedReplaceTextDialog dialog = new AdvancedReplaceTextDialog(SelectedObject.SelectedObjects, DisplayTextPropertyMapping))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var target = dialog.MatchedObjects.ToList();
                    if (dialog.CreateNew)
                    {
                        for (int i = 0; i < target.Count; i++)
                        {
                            SEMObjectBase replaced = target[i].Clone(true);
                            replaced.LocalStatus = SEMObjectStatus.New;
                            replaced.Parent = target[i].Parent;
                            // In this branch the dialog's ReplaceTextHost edits the clone; the
                            // in-place branch instead uses this class's ReplaceText with
                            // dialog.Regex and dialog.ReplaceText.
                            dialog.ReplaceTextHost.ReplaceText(replaced);
                            target[i] = replaced;
                        }

                        PhoenixObjectHandlerService.Instance.AdHandler.Create(target.Cast<PhoenixAd>().ToArray());
                    }
                    else
                    {
                        // Here PropertyNames are plain strings, whereas in AppendText they are
                        // property descriptions.
                        foreach (string property in dialog.PropertyNames)
                        {
                            List<string> text = new List<string>(target.Count);
                            for (int i = 0; i < target.Count; i++)
                            {
                                // An entry is null when that ad's property is missing or is not a
                                // string.
                                text.Add(ReplaceText(target[i], dialog.Regex, property, dialog.ReplaceText));
                            }
                            OnTextReplaced(new AdvancedEditEventArgs(target, property, text, false));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns String.Empty when obj, regex or property is null. Returns null, with the object
        /// untouched, when the value is missing or is not a string.
        /// </summary>
        private string ReplaceText(SEMObjectBase obj, Regex regex, string property, string replacement)
        {
            string text = String.Empty;
            if (obj != null && regex != null && property != null)
            {
                if ((text = obj.GetPropertyValue(property) as string) != null)
                {
                    // This is a Regex.Replace with a replacement string, so group references such
                    // as "$1" are expanded; the regex "a" with "b" turns "banana" into "bbnbnb".
                    text = regex.Replace(text, replacement);
                    obj.SetPropertyValue(property, text);
                }

            }
            return text;
        }
        #endregion

        #region IUrlChangeable Members

        [Category("Action"), Description("Event raised when the append text action is done.")]
        public event AdvancedEditEventHandler UrlChanged
        {
            add
            {
                this.Events.AddHandler(EventUrlChanged, value);
            }
            remove
            {
                this.Events.RemoveHandler(EventUrlChanged, value);
            }
        }

        protected virtual void OnUrlChanged(AdvancedEditEventArgs e)
        {
            AdvancedEditEventHandler handler = (this.Events[EventUrlChanged] as AdvancedEditEventHandler);
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Keys are property names and values are the labels the dialog shows. Only the four single
        /// URL properties are offered here, not the combined options used by the text dialogs.
        /// </summary>
        public void ChangeUrl()
        {
            Dictionary<string, string> properties = new Dictionary<string, string>();
            properties.Add(PhoenixAdProperty.MShowUrl.ToString(), "移动显示URL");
            properties.Add(PhoenixAdProperty.MLinkUrl.ToString(), "移动访问URL");
            properties.Add(PhoenixAdProperty.ShowUrl.ToString(), "默认显示URL");
            properties.Add(PhoenixAdProperty.LinkUrl.ToString(), "默认访问URL");

            // The dialog gets the selection and the four name-to-label pairs; unlike the text
            // dialogs, it offers no create-new path, so matches are always edited in place.
            using (AdvancedChangeUrlDialog dialog = new AdvancedChangeUrlDialog(SelectedObject.SelectedObjects, properties))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    List<SEMObjectBase> target = dialog.MatchedObjects.ToList();
                    // Each chosen property gets its own pass over all matched ads and its own
                    // UrlChanged event.
                    foreach (string property in dialog.Properties)
                    {
                        List<string> text = new List<string>(target.Count);
                        for (int i = 0; i < target.Count; i++)
                        {
                            // Every ad gets the same change type, text and regex; an entry is an
                            // empty string when the guard in ChangeUrl rejects the call.
                            text.Add(ChangeUrl(target[i], dialog.ChangeType, dialog.ChangeText, property, dialog.Regex));
                        }
                        OnUrlChanged(new AdvancedEditEventArgs(target, property, text, false));
                    }
                }
            }
        }

        /// <summary>
        /// Evaluator for the DeleteParam case. A match that ends in "&amp;" is replaced by its own
        /// first character, so a separator stays between the parameters around it. Any other match
        /// is removed outright. For example, "?a=1&amp;" becomes "?", and "&amp;a=1" becomes "".
        /// </summary>
        private static MatchEvaluator deleteParamEvaluator = new System.Text.RegularExpressions.MatchEvaluator(p =>
                {
                    string parameterStr = p.Value;
                    if (parameterStr.EndsWith("&"))
                    {
                        return parameterStr.Substring(0, 1);
                    }

                    return string.Empty;
                });

        /// <summary>
        /// Returns String.Empty and changes nothing when obj is null, changeType is undefined,
        /// changeText is empty or property is empty. This means even Delete needs a non-empty
        /// changeText. regex is used only by DeleteParam.
        /// </summary>
        private string ChangeUrl(SEMObjectBase obj, UrlChangeType changeType, string changeText, string property, Regex regex)
        {
            string url = String.Empty;
            if (obj != null && Enum.IsDefined(typeof(UrlChangeType), changeType) && !String.IsNullOrEmpty(changeText) && !String.IsNullOrEmpty(property))
            {
                // url is null when the property is missing or is not a string.
                url = obj.GetPropertyValue(property) as string;
                switch (changeType)
                {
                    case UrlChangeType.Replace:
                        // Replace ignores the stored value: "a.com" becomes exactly changeText.
                        url = changeText;
                        break;

                    // A null stored URL is concatenated as empty, so Append on a missing URL
                    // yields changeText alone.
                    case UrlChangeType.Append:
                        // For example, "a.com/p" with "?x=1" gives "a.com/p?x=1".
                        url += changeText;
                        break;

                    // Delete stores null rather than an empty string.
                    case UrlChangeType.Delete:
                        url = null;
                        break;

                    case UrlChangeType.DeleteParam:
                        // A null or empty URL is left as it is.
                        if (!String.IsNullOrEmpty(url))
                        {
                            // At most two matches are rewritten per URL, each through deleteParamEvaluator.
                            url = regex.Replace(url, deleteParamEvaluator, 2);

                            // If the removed part carried the "?", the first remaining "&" is
                            // promoted to "?". For example, removing "?a=1" from "x.com/p?a=1&b=2"
                            // leaves "x.com/p&b=2", which then becomes "x.com/p?b=2".
                            if (!url.Contains("?"))
                            {
                                // The lookbehind only admits an "&" with no "&" before it, so only
                                // the first one is replaced: "x&b=2&c=3" becomes "x?b=2&c=3".
                                url = Regex.Replace(url, "(?<=^[^&]*)&", "?");
                            }
                        }

                        break;
                }
            }
            return url;
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Label adStatusTextLabel;
        private Label lblStatus;
        private Label lblTitle;
        private Label lblDescription1;
        private Label lblDescription2;
        private SEMObjectComboBox cboPause;
        private Label lblPause;
        private LinkLabel lkbAdvanceURlChange;
        private LinkLabel lkbAppendText;
        private LinkLabel lkbReplaceText;
        /// <summary>
        /// PreviewingAd on this control receives every text and URL edit from the TextChanged
        /// handlers.
        /// </summary>
        private AdPreviewControl apcPreview;
        private Panel pnlTitle;
        private Panel pnlBody;
        private Label label1;
        private SimpleButton btnFloatRedDescription2;
        private SimpleButton btnFloatRedDescription1;
        private SimpleButton btnFloatRedTitle;
        private Label lblDescription2Length;
        private Label lblTitleLength;
        private Label lblDescripton1Length;
        /// <summary>
        /// A Label despite its prefix; SetModelValue writes the status text into it, and
        /// SetNoneModelValue empties it.
        /// </summary>
        private Label txtStatus;
        private GenericSEMObjectInputTypeEditor txtDescription2;
        private GenericSEMObjectInputTypeEditor txtDescription1;
        private GenericSEMObjectInputTypeEditor txtTitle;
        private SplitContainer splitContainer;
        private GenericSEMObjectInputTypeEditor txtLinkUrl;
        private GenericSEMObjectInputTypeEditor txtShowUrl;
        private Label lblLinkUrlLength;
        private Label lblShowUrlLength;
        private Label lblLinkUrl;
        private Label lblShowUrl;
        private GenericSEMObjectInputTypeEditor txtMLinkUrl;
        private GenericSEMObjectInputTypeEditor txtMShowUrl;
        private Label lblMLinkUrlLength;
        private Label lblMShowUrlLength;
        private Label lblMLinkUrl;
        private Label lblMShowUrl;

        /// <summary>
        /// Disposes the components container if one exists, then lets the base class dispose the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top strip with the status and a body holding the text fields, counters, brace
        /// buttons, pause combo, action links and preview. A split container places the link URLs
        /// on the left and the show URLs on the right. Each text field's TextChanged is tied to
        /// txt_TextChanged here, and cboPause's SelectedIndexChanged to its handler, so these hooks
        /// are set outside RegisterEvents.
        /// </summary>
        private void InitializeComponent()
        {
            this.adStatusTextLabel = new Label();
            this.lblStatus = new Label();
            this.lblTitle = new Label();
            this.lblDescription1 = new Label();
            this.lblDescription2 = new Label();
            this.cboPause = new SEMObjectComboBox();
            this.lblPause = new Label();
            this.lkbAdvanceURlChange = new LinkLabel();
            this.lkbAppendText = new LinkLabel();
            this.lkbReplaceText = new LinkLabel();
            this.apcPreview = new AdPreviewControl();
            this.pnlTitle = new Panel();
            this.txtStatus = new Label();
            this.pnlBody = new Panel();
            this.splitContainer = new SplitContainer();
            this.txtLinkUrl = new GenericSEMObjectInputTypeEditor();
            this.txtMLinkUrl = new GenericSEMObjectInputTypeEditor();
            this.lblMLinkUrl = new Label();
            this.lblMLinkUrlLength = new Label();
            this.lblLinkUrl = new Label();
            this.lblLinkUrlLength = new Label();
            this.txtShowUrl = new GenericSEMObjectInputTypeEditor();
            this.txtMShowUrl = new GenericSEMObjectInputTypeEditor();
            this.lblMShowUrlLength = new Label();
            this.lblShowUrlLength = new Label();
            this.lblShowUrl = new Label();
            this.lblMShowUrl = new Label();
            this.txtDescription2 = new GenericSEMObjectInputTypeEditor();
            this.txtDescription1 = new GenericSEMObjectInputTypeEditor();
            this.txtTitle = new GenericSEMObjectInputTypeEditor();
            this.lblDescription2Length = new Label();
            this.lblTitleLength = new Label();
            this.lblDescripton1Length = new Label();
            this.label1 = new Label();
            this.btnFloatRedDescription2 = new SimpleButton();
            this.btnFloatRedDescription1 = new SimpleButton();
            this.btnFloatRedTitle = new SimpleButton();
            this.pnlTitle.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // adStatusTextLabel
            // 
            this.adStatusTextLabel.AccessibleName = "adStatusTextLabel";
            this.adStatusTextLabel.Location = new System.Drawing.Point(73, 358);
            this.adStatusTextLabel.Margin = new Padding(2, 0, 2, 0);
            this.adStatusTextLabel.Name = "adStatusTextLabel";
            this.adStatusTextLabel.Size = new System.Drawing.Size(87, 20);
            this.adStatusTextLabel.TabIndex = 1;
            this.adStatusTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.AccessibleName = "";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 6);
            this.lblStatus.Margin = new Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(67, 14);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "创意状态：";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleName = "";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 8);
            this.lblTitle.Margin = new Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(67, 14);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "创意标题：";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDescription1
            // 
            this.lblDescription1.AccessibleName = "";
            this.lblDescription1.AutoSize = true;
            this.lblDescription1.Location = new System.Drawing.Point(12, 35);
            this.lblDescription1.Margin = new Padding(2, 0, 2, 0);
            this.lblDescription1.Name = "lblDescription1";
            this.lblDescription1.Size = new System.Drawing.Size(74, 14);
            this.lblDescription1.TabIndex = 6;
            this.lblDescription1.Text = "创意描述1：";
            this.lblDescription1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDescription2
            // 
            this.lblDescription2.AccessibleName = "";
            this.lblDescription2.AutoSize = true;
            this.lblDescription2.Location = new System.Drawing.Point(12, 62);
            this.lblDescription2.Margin = new Padding(2, 0, 2, 0);
            this.lblDescription2.Name = "lblDescription2";
            this.lblDescription2.Size = new System.Drawing.Size(74, 14);
            this.lblDescription2.TabIndex = 10;
            this.lblDescription2.Text = "创意描述2：";
            this.lblDescription2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cboPause
            // 
            this.cboPause.AccessibleName = "";
            this.cboPause.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cboPause.DifferentValueDisplayText = "";
            this.cboPause.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPause.FormattingEnabled = true;
            this.cboPause.Location = new System.Drawing.Point(615, 5);
            this.cboPause.Margin = new Padding(2);
            this.cboPause.Name = "cboPause";
            this.cboPause.Size = new System.Drawing.Size(89, 22);
            this.cboPause.TabIndex = 23;
            this.cboPause.SelectedIndexChanged += new EventHandler(this.cboPause_SelectedIndexChanged);
            // 
            // lblPause
            // 
            this.lblPause.AccessibleName = "";
            this.lblPause.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblPause.AutoSize = true;
            this.lblPause.Location = new System.Drawing.Point(536, 8);
            this.lblPause.Margin = new Padding(2, 0, 2, 0);
            this.lblPause.Name = "lblPause";
            this.lblPause.Size = new System.Drawing.Size(72, 14);
            this.lblPause.TabIndex = 22;
            this.lblPause.Text = "启用/暂停：";
            this.lblPause.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbAdvanceURlChange
            // 
            this.lkbAdvanceURlChange.AccessibleName = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lkbAdvanceURlChange.AutoSize = true;
            this.lkbAdvanceURlChange.Location = new System.Drawing.Point(536, 95);
            this.lkbAdvanceURlChange.Margin = new Padding(2, 0, 2, 0);
            this.lkbAdvanceURlChange.Name = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Size = new System.Drawing.Size(79, 14);
            this.lkbAdvanceURlChange.TabIndex = 26;
            this.lkbAdvanceURlChange.TabStop = true;
            this.lkbAdvanceURlChange.Text = "高级网址更改";
            this.lkbAdvanceURlChange.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbAppendText
            // 
            this.lkbAppendText.AccessibleName = "lkbAppendText";
            this.lkbAppendText.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lkbAppendText.AutoSize = true;
            this.lkbAppendText.Location = new System.Drawing.Point(536, 62);
            this.lkbAppendText.Margin = new Padding(2, 0, 2, 0);
            this.lkbAppendText.Name = "lkbAppendText";
            this.lkbAppendText.Size = new System.Drawing.Size(67, 14);
            this.lkbAppendText.TabIndex = 25;
            this.lkbAppendText.TabStop = true;
            this.lkbAppendText.Text = "前后缀插入";
            this.lkbAppendText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbReplaceText
            // 
            this.lkbReplaceText.AccessibleName = "lkbReplaceText";
            this.lkbReplaceText.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lkbReplaceText.AutoSize = true;
            this.lkbReplaceText.Location = new System.Drawing.Point(536, 35);
            this.lkbReplaceText.Margin = new Padding(2, 0, 2, 0);
            this.lkbReplaceText.Name = "lkbReplaceText";
            this.lkbReplaceText.Size = new System.Drawing.Size(55, 14);
            this.lkbReplaceText.TabIndex = 24;
            this.lkbReplaceText.TabStop = true;
            this.lkbReplaceText.Text = "文字替换";
            this.lkbReplaceText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // apcPreview
            // 
            this.apcPreview.Font = new System.Drawing.Font("Tahoma", 9F);
            this.apcPreview.Location = new System.Drawing.Point(86, 146);
            this.apcPreview.Margin = new Padding(2, 3, 2, 3);
            this.apcPreview.Name = "apcPreview";
            this.apcPreview.Size = new System.Drawing.Size(610, 116);
            this.apcPreview.TabIndex = 21;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.txtStatus);
            this.pnlTitle.Controls.Add(this.lblStatus);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(716, 25);
            this.pnlTitle.TabIndex = 28;
            // 
            // txtStatus
            // 
            this.txtStatus.AccessibleName = "";
            this.txtStatus.AutoSize = true;
            this.txtStatus.ForeColor = System.Drawing.Color.Black;
            this.txtStatus.Location = new System.Drawing.Point(86, 6);
            this.txtStatus.Margin = new Padding(2, 0, 2, 0);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(43, 14);
            this.txtStatus.TabIndex = 1;
            this.txtStatus.Text = "审核中";
            this.txtStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.splitContainer);
            this.pnlBody.Controls.Add(this.txtDescription2);
            this.pnlBody.Controls.Add(this.txtDescription1);
            this.pnlBody.Controls.Add(this.txtTitle);
            this.pnlBody.Controls.Add(this.lblDescription2Length);
            this.pnlBody.Controls.Add(this.lblTitleLength);
            this.pnlBody.Controls.Add(this.lblDescripton1Length);
            this.pnlBody.Controls.Add(this.label1);
            this.pnlBody.Controls.Add(this.btnFloatRedDescription2);
            this.pnlBody.Controls.Add(this.lkbAdvanceURlChange);
            this.pnlBody.Controls.Add(this.apcPreview);
            this.pnlBody.Controls.Add(this.lkbAppendText);
            this.pnlBody.Controls.Add(this.btnFloatRedDescription1);
            this.pnlBody.Controls.Add(this.lkbReplaceText);
            this.pnlBody.Controls.Add(this.btnFloatRedTitle);
            this.pnlBody.Controls.Add(this.cboPause);
            this.pnlBody.Controls.Add(this.lblPause);
            this.pnlBody.Controls.Add(this.lblTitle);
            this.pnlBody.Controls.Add(this.lblDescription1);
            this.pnlBody.Controls.Add(this.lblDescription2);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 25);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(716, 268);
            this.pnlBody.TabIndex = 29;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer.Location = new System.Drawing.Point(4, 86);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.txtLinkUrl);
            this.splitContainer.Panel1.Controls.Add(this.txtMLinkUrl);
            this.splitContainer.Panel1.Controls.Add(this.lblMLinkUrl);
            this.splitContainer.Panel1.Controls.Add(this.lblMLinkUrlLength);
            this.splitContainer.Panel1.Controls.Add(this.lblLinkUrl);
            this.splitContainer.Panel1.Controls.Add(this.lblLinkUrlLength);
            this.splitContainer.Panel2.Controls.Add(this.txtShowUrl);
            this.splitContainer.Panel2.Controls.Add(this.txtMShowUrl);
            this.splitContainer.Panel2.Controls.Add(this.lblMShowUrlLength);
            this.splitContainer.Panel2.Controls.Add(this.lblShowUrlLength);
            this.splitContainer.Panel2.Controls.Add(this.lblShowUrl);
            this.splitContainer.Panel2.Controls.Add(this.lblMShowUrl);
            this.splitContainer.Size = new System.Drawing.Size(527, 58);
            this.splitContainer.SplitterDistance = 288;
            this.splitContainer.TabIndex = 32;
            // 
            // txtLinkUrl
            // 
            this.txtLinkUrl.AccessibleName = "txtName";
            this.txtLinkUrl.AllowNullValue = false;
            this.txtLinkUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLinkUrl.DefaultMultiDisplayText = null;
            this.txtLinkUrl.DefaultSingleDisplayText = null;
            this.txtLinkUrl.Location = new System.Drawing.Point(82, 4);
            this.txtLinkUrl.Margin = new Padding(2);
            this.txtLinkUrl.MaxByteLength = 0;
            this.txtLinkUrl.MaxLength = 100;
            this.txtLinkUrl.Name = "txtLinkUrl";
            this.txtLinkUrl.Size = new System.Drawing.Size(142, 22);
            this.txtLinkUrl.TabIndex = 37;
            this.txtLinkUrl.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // txtMLinkUrl
            // 
            this.txtMLinkUrl.AccessibleName = "txtName";
            this.txtMLinkUrl.AllowNullValue = false;
            this.txtMLinkUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMLinkUrl.DefaultMultiDisplayText = null;
            this.txtMLinkUrl.DefaultSingleDisplayText = null;
            this.txtMLinkUrl.Location = new System.Drawing.Point(82, 32);
            this.txtMLinkUrl.Margin = new Padding(2);
            this.txtMLinkUrl.MaxByteLength = 0;
            this.txtMLinkUrl.MaxLength = 100;
            this.txtMLinkUrl.Name = "txtMLinkUrl";
            this.txtMLinkUrl.Size = new System.Drawing.Size(142, 22);
            this.txtMLinkUrl.TabIndex = 37;
            this.txtMLinkUrl.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // lblMLinkUrl
            // 
            this.lblMLinkUrl.AccessibleName = "";
            this.lblMLinkUrl.AutoSize = true;
            this.lblMLinkUrl.Location = new System.Drawing.Point(1, 35);
            this.lblMLinkUrl.Margin = new Padding(2, 0, 2, 0);
            this.lblMLinkUrl.Name = "lblMLinkUrl";
            this.lblMLinkUrl.Size = new System.Drawing.Size(88, 14);
            this.lblMLinkUrl.TabIndex = 34;
            this.lblMLinkUrl.Text = "移动访问URL：";
            this.lblMLinkUrl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblMLinkUrlLength
            // 
            this.lblMLinkUrlLength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblMLinkUrlLength.AutoSize = true;
            this.lblMLinkUrlLength.Location = new System.Drawing.Point(225, 37);
            this.lblMLinkUrlLength.Name = "lblMLinkUrlLength";
            this.lblMLinkUrlLength.Size = new System.Drawing.Size(33, 14);
            this.lblMLinkUrlLength.TabIndex = 35;
            this.lblMLinkUrlLength.Text = "0/36";
            // 
            // lblLinkUrl
            // 
            this.lblLinkUrl.AccessibleName = "";
            this.lblLinkUrl.AutoSize = true;
            this.lblLinkUrl.Location = new System.Drawing.Point(1, 7);
            this.lblLinkUrl.Margin = new Padding(2, 0, 2, 0);
            this.lblLinkUrl.Name = "lblLinkUrl";
            this.lblLinkUrl.Size = new System.Drawing.Size(88, 14);
            this.lblLinkUrl.TabIndex = 34;
            this.lblLinkUrl.Text = "默认访问URL：";
            this.lblLinkUrl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLinkUrlLength
            // 
            this.lblLinkUrlLength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblLinkUrlLength.AutoSize = true;
            this.lblLinkUrlLength.Location = new System.Drawing.Point(225, 9);
            this.lblLinkUrlLength.Name = "lblLinkUrlLength";
            this.lblLinkUrlLength.Size = new System.Drawing.Size(33, 14);
            this.lblLinkUrlLength.TabIndex = 35;
            this.lblLinkUrlLength.Text = "0/36";
            // 
            // txtShowUrl
            // 
            this.txtShowUrl.AccessibleName = "txtName";
            this.txtShowUrl.AllowNullValue = false;
            this.txtShowUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtShowUrl.DefaultMultiDisplayText = null;
            this.txtShowUrl.DefaultSingleDisplayText = null;
            this.txtShowUrl.Location = new System.Drawing.Point(81, 6);
            this.txtShowUrl.Margin = new Padding(2);
            this.txtShowUrl.MaxByteLength = 0;
            this.txtShowUrl.MaxLength = 100;
            this.txtShowUrl.Name = "txtShowUrl";
            this.txtShowUrl.Size = new System.Drawing.Size(94, 22);
            this.txtShowUrl.TabIndex = 36;
            this.txtShowUrl.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // txtMShowUrl
            // 
            this.txtMShowUrl.AccessibleName = "txtName";
            this.txtMShowUrl.AllowNullValue = false;
            this.txtMShowUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMShowUrl.DefaultMultiDisplayText = null;
            this.txtMShowUrl.DefaultSingleDisplayText = null;
            this.txtMShowUrl.Location = new System.Drawing.Point(82, 33);
            this.txtMShowUrl.Margin = new Padding(2);
            this.txtMShowUrl.MaxByteLength = 0;
            this.txtMShowUrl.MaxLength = 100;
            this.txtMShowUrl.Name = "txtMShowUrl";
            this.txtMShowUrl.Size = new System.Drawing.Size(93, 22);
            this.txtMShowUrl.TabIndex = 36;
            this.txtMShowUrl.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // lblMShowUrlLength
            // 
            this.lblMShowUrlLength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblMShowUrlLength.AutoSize = true;
            this.lblMShowUrlLength.Location = new System.Drawing.Point(181, 39);
            this.lblMShowUrlLength.Name = "lblMShowUrlLength";
            this.lblMShowUrlLength.Size = new System.Drawing.Size(47, 14);
            this.lblMShowUrlLength.TabIndex = 33;
            this.lblMShowUrlLength.Text = "0/1024";
            // 
            // lblShowUrlLength
            // 
            this.lblShowUrlLength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblShowUrlLength.AutoSize = true;
            this.lblShowUrlLength.Location = new System.Drawing.Point(181, 10);
            this.lblShowUrlLength.Name = "lblShowUrlLength";
            this.lblShowUrlLength.Size = new System.Drawing.Size(47, 14);
            this.lblShowUrlLength.TabIndex = 33;
            this.lblShowUrlLength.Text = "0/1024";
            // 
            // lblShowUrl
            // 
            this.lblShowUrl.AccessibleName = "";
            this.lblShowUrl.AutoSize = true;
            this.lblShowUrl.Location = new System.Drawing.Point(2, 10);
            this.lblShowUrl.Margin = new Padding(2, 0, 2, 0);
            this.lblShowUrl.Name = "lblShowUrl";
            this.lblShowUrl.Size = new System.Drawing.Size(88, 14);
            this.lblShowUrl.TabIndex = 32;
            this.lblShowUrl.Text = "默认显示URL：";
            this.lblShowUrl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblMShowUrl
            // 
            this.lblMShowUrl.AccessibleName = "";
            this.lblMShowUrl.AutoSize = true;
            this.lblMShowUrl.Location = new System.Drawing.Point(2, 38);
            this.lblMShowUrl.Margin = new Padding(2, 0, 2, 0);
            this.lblMShowUrl.Name = "lblMShowUrl";
            this.lblMShowUrl.Size = new System.Drawing.Size(88, 14);
            this.lblMShowUrl.TabIndex = 32;
            this.lblMShowUrl.Text = "移动显示URL：";
            this.lblMShowUrl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtDescription2
            // 
            this.txtDescription2.AccessibleName = "txtName";
            this.txtDescription2.AllowNullValue = false;
            this.txtDescription2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDescription2.DefaultMultiDisplayText = null;
            this.txtDescription2.DefaultSingleDisplayText = null;
            this.txtDescription2.Location = new System.Drawing.Point(86, 59);
            this.txtDescription2.Margin = new Padding(2);
            this.txtDescription2.MaxByteLength = 0;
            this.txtDescription2.MaxLength = 100;
            this.txtDescription2.Name = "txtDescription2";
            this.txtDescription2.Size = new System.Drawing.Size(351, 22);
            this.txtDescription2.TabIndex = 29;
            this.txtDescription2.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // txtDescription1
            // 
            this.txtDescription1.AccessibleName = "txtName";
            this.txtDescription1.AllowNullValue = false;
            this.txtDescription1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDescription1.DefaultMultiDisplayText = null;
            this.txtDescription1.DefaultSingleDisplayText = null;
            this.txtDescription1.Location = new System.Drawing.Point(86, 33);
            this.txtDescription1.Margin = new Padding(2);
            this.txtDescription1.MaxByteLength = 0;
            this.txtDescription1.MaxLength = 100;
            this.txtDescription1.Name = "txtDescription1";
            this.txtDescription1.Size = new System.Drawing.Size(351, 22);
            this.txtDescription1.TabIndex = 28;
            this.txtDescription1.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // txtTitle
            // 
            this.txtTitle.AccessibleName = "txtName";
            this.txtTitle.AllowNullValue = false;
            this.txtTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTitle.DefaultMultiDisplayText = null;
            this.txtTitle.DefaultSingleDisplayText = null;
            this.txtTitle.Location = new System.Drawing.Point(86, 6);
            this.txtTitle.Margin = new Padding(2);
            this.txtTitle.MaxByteLength = 0;
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(351, 22);
            this.txtTitle.TabIndex = 27;
            this.txtTitle.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // lblDescription2Length
            // 
            this.lblDescription2Length.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblDescription2Length.AutoSize = true;
            this.lblDescription2Length.Location = new System.Drawing.Point(477, 62);
            this.lblDescription2Length.Name = "lblDescription2Length";
            this.lblDescription2Length.Size = new System.Drawing.Size(33, 14);
            this.lblDescription2Length.TabIndex = 13;
            this.lblDescription2Length.Text = "0/80";
            // 
            // lblTitleLength
            // 
            this.lblTitleLength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTitleLength.AutoSize = true;
            this.lblTitleLength.Location = new System.Drawing.Point(477, 8);
            this.lblTitleLength.Name = "lblTitleLength";
            this.lblTitleLength.Size = new System.Drawing.Size(33, 14);
            this.lblTitleLength.TabIndex = 5;
            this.lblTitleLength.Text = "0/50";
            // 
            // lblDescripton1Length
            // 
            this.lblDescripton1Length.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblDescripton1Length.AutoSize = true;
            this.lblDescripton1Length.Location = new System.Drawing.Point(477, 35);
            this.lblDescripton1Length.Name = "lblDescripton1Length";
            this.lblDescripton1Length.Size = new System.Drawing.Size(33, 14);
            this.lblDescripton1Length.TabIndex = 9;
            this.lblDescripton1Length.Text = "0/80";
            // 
            // label1
            // 
            this.label1.AccessibleName = "";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 149);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 20;
            this.label1.Text = "创意预览：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnFloatRedDescription2
            // 
            this.btnFloatRedDescription2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFloatRedDescription2.Location = new System.Drawing.Point(442, 59);
            this.btnFloatRedDescription2.Name = "btnFloatRedDescription2";
            this.btnFloatRedDescription2.Size = new System.Drawing.Size(30, 22);
            this.btnFloatRedDescription2.TabIndex = 12;
            this.btnFloatRedDescription2.TabStop = false;
            this.btnFloatRedDescription2.Text = "{↓}";
            this.btnFloatRedDescription2.Click += new EventHandler(this.btnFloatRedDescription2_Click);
            // 
            // btnFloatRedDescription1
            // 
            this.btnFloatRedDescription1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFloatRedDescription1.Location = new System.Drawing.Point(442, 32);
            this.btnFloatRedDescription1.Name = "btnFloatRedDescription1";
            this.btnFloatRedDescription1.Size = new System.Drawing.Size(30, 22);
            this.btnFloatRedDescription1.TabIndex = 8;
            this.btnFloatRedDescription1.TabStop = false;
            this.btnFloatRedDescription1.Text = "{↓}";
            this.btnFloatRedDescription1.Click += new EventHandler(this.btnFloatRedDescription1_Click);
            // 
            // btnFloatRedTitle
            // 
            this.btnFloatRedTitle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFloatRedTitle.Location = new System.Drawing.Point(442, 5);
            this.btnFloatRedTitle.Name = "btnFloatRedTitle";
            this.btnFloatRedTitle.Size = new System.Drawing.Size(30, 22);
            this.btnFloatRedTitle.TabIndex = 4;
            this.btnFloatRedTitle.TabStop = false;
            this.btnFloatRedTitle.Text = "{↓}";
            this.btnFloatRedTitle.Click += new EventHandler(this.btnFloatRedTitle_Click);
            // 
            // PhoenixAdEditor
            // 
            this.AccessibleName = "";
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.adStatusTextLabel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Margin = new Padding(2);
            this.MinimumSize = new System.Drawing.Size(716, 293);
            this.Name = "PhoenixAdEditor";
            this.Size = new System.Drawing.Size(716, 293);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
