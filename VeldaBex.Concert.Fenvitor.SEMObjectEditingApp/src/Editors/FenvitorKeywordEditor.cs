/*
 * A WinForms editor control for one or more keyword objects: it shows and edits name, destination
 * URL, tracking URL, bid, match type and pause status, and shows status text and a quality score
 * image. Each control edit is written back through SetObjectProperty under the matching
 * FenvitorKeywordProperty name. The ObjectEditorBase overrides SetSingleModelValue,
 * SetMutiModelValue, SetAllModeValue and SetNoneModelValue fill the controls for each selection
 * mode, and the multi-selection path records in moreTxtSelect whether the URLs differ, which the
 * URL length label reads. Four link labels open bulk-edit dialogs (append, replace, change URL,
 * change bid) that work on the dialog's matched objects and report the results through events kept
 * in the inherited Events list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Configuration;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Fenvitor;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    public partial class FenvitorKeywordEditor : ObjectEditorBase, ITextReplaceable, ITextAppendable, IUrlChangeable, IBidChangeable
    {
        /// <summary>
        /// Pairs a label with a maximum so that a shared TextChanged handler can find, through the
        /// text box's Tag, which label to update and what denominator to show.
        /// </summary>
        public class LengthDisplayItem
        {
            public LengthDisplayItem(Label label, int maxLength)
            {
                LabelItem = label;
                MaxLength = maxLength;
            }

            public Label LabelItem { get; private set; }
            public int MaxLength { get; private set; }
        }

        /// <summary>
        /// Used as the destination URL box's MaxLength, as the tracking URL length passed to
        /// SetControlBaseValue, and as the denominator of the URL length label, which starts as
        /// "0/1024".
        /// </summary>
        public const int LinkUrlMaxLength = 1024;
        /// <summary>
        /// Filled once by the static constructor with the Word text property and the DestinationUrl
        /// URL property; these two are the properties the append and replace dialogs receive.
        /// </summary>
        static List<SEMObjectPropertyDescription> DisplayTextPropertyMapping;
        /// <summary>
        /// SetMutiModelValue sets this to true when the selected keywords have differing
        /// DestinationUrl values, and to false when they share one, null included.
        /// </summary>
        bool moreTxtSelect;
        /// <summary>
        /// Identity-only keys for the inherited Events list; each event's add and remove accessors
        /// and its On method must use the same key.
        /// </summary>
        static readonly object EventTextAppended = new object();
        static readonly object EventBidChanged = new object();
        static readonly object EventTextReplaced = new object();
        static readonly object EventUrlChanged = new object();
        /// <summary>
        /// Order matters: controls exist only after InitializeComponent, ApplyStringResource
        /// overwrites their texts, and InitControls binds the combo boxes before RegisterEvents
        /// attaches the handlers, so the selection changes caused by that binding write no
        /// property.
        /// </summary>
        public FenvitorKeywordEditor()
        {
            InitializeComponent();
            labelControl1.Visible = false;
            ApplyStringResource();
            InitControls();

            // GetQualityScoreImage(null) gives the image for an unknown score; the handler below
            // puts it back whenever Image becomes null, so the picture is never left empty.
            picQualityScore.Image = ObjectExtensionUtils.GetQualityScoreImage(null);
            picQualityScore.ImageChanged += (s, e) =>
            {
                if (picQualityScore.Image == null)
                {
                    picQualityScore.Image = ObjectExtensionUtils.GetQualityScoreImage(null);
                }
            };

            picQualityScore.Properties.AllowFocused = false;
            picQualityScore.Properties.ReadOnly = true;
            picQualityScore.Properties.ShowMenu = false;
            lblQualityScore.Visible = true;
            picQualityScore.Visible = true;
            RegisterEvents();

            // The destination URL box is the only control given a LengthDisplayItem, so
            // txt_TextChanged finds lblLinkUrlLength and 1024 through this Tag.
            txtDestinationURL.Tag = new LengthDisplayItem(lblLinkUrlLength, FenvitorKeywordEditor.LinkUrlMaxLength);
        }

        /// <summary>
        /// Runs once per type; the two entries are shared by every editor instance.
        /// </summary>
        static FenvitorKeywordEditor()
        {
            DisplayTextPropertyMapping = new List<SEMObjectPropertyDescription>();
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(FenvitorKeywordProperty.Word.ToString(), SR.GetString("KeywordProperty_Keyword"), SEMObjectPropertyValueType.TextProperty));
            DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(FenvitorKeywordProperty.DestinationUrl.ToString(), "链接网址", SEMObjectPropertyValueType.URLProperty));
        }

        /// <summary>
        /// Null when the active object is not a FenvitorKeyword, which the URL and match type
        /// handlers check before reading it.
        /// </summary>
        private FenvitorKeyword SelectedKeyword { get { return SelectedObject.ActiveObject as FenvitorKeyword; } }

        private void ApplyStringResource()
        {
            lblKeywordStatus.Text = SR.GetString("KeywordEditor_KeywordStatus");
            lblQualityScore.Text = SR.GetString("KeywordEditor_QualityScore");
            lblName.Text = SR.GetString("Editor_Name");
            lblDestinationURL.Text = "链接网址";
            lblBidPrice.Text = SR.GetString("KeywordEditor_Bid");
            lblMatchType.Text = SR.GetString("KeywordEditor_MatchTypeLable");
            lblPauseStatus.Text = SR.GetString("Common_Pause");

            lkbAppendText.Text = SR.GetString("AdvanceEditing_AppendText");
            lkbReplaceText.Text = SR.GetString("AdvanceEditing_ReplaceText");
            lkbAdvanceURlChange.Text = SR.GetString("AdvanceEditing_ChangeURL");
            lkbAdvanceBidChange.Text = SR.GetString("AdvanceEditing_ChangeBid");

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private void RegisterEvents()
        {
            // These editors raise ValueChanged with the new value as the third argument, which the
            // handlers below pass on to SetObjectProperty.
            txtName.ValueChanged += new Action<object, string, object>(txtName_ValueChanged);
            txtDestinationURL.ValueChanged += new Action<object, string, object>(txtDestinationURL_ValueChanged);
            txtTrackingURL.ValueChanged += new Action<object, string, object>(txtTrackingURL_ValueChanged);
            numBidPrice.ValueChanged += new Action<object, string, object>(numBidPrice_ValueChanged);

            cboMatchType.DrawItem += ComboBox_DrawItem;
            cmbStatus.DrawItem += ComboBox_DrawItem;
            cboMatchType.SelectedIndexChanged += new EventHandler(cmbMatchType_SelectedIndexChanged);
            cmbStatus.SelectedIndexChanged += new EventHandler(cmbStatus_SelectedIndexChanged);

            lkbAdvanceBidChange.Click += new EventHandler(lkbAdvanceBidChange_Click);
            lkbAppendText.Click += new EventHandler(lkbAppendText_Click);
            lkbReplaceText.Click += new EventHandler(lkbReplaceText_Click);
            lkbAdvanceURlChange.Click += new EventHandler(lkbAdvanceURlChange_Click);

            txtDestinationURL.TextChanged += new System.EventHandler(this.txt_TextChanged);
        }

        private void txtTrackingURL_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(FenvitorKeywordProperty.TrackingUrl.ToString(), arg3);
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            FenvitorObjectEditingUtils.ComBoBox_DrawItem(this, e, SelectedObject);
        }

        /// <summary>
        /// Empty text stores null for PriceRmb; any other text goes through double.Parse with the
        /// current culture, so text that does not parse throws FormatException.
        /// </summary>
        private void numBidPrice_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(FenvitorKeywordProperty.PriceRmb.ToString(), string.IsNullOrEmpty(numBidPrice.Text) ? (double?)null : double.Parse(numBidPrice.Text));
        }

        void lkbAdvanceURlChange_Click(object sender, EventArgs e)
        {
            ChangeUrl();
        }

        void lkbReplaceText_Click(object sender, EventArgs e)
        {
            ReplaceText();
        }

        void lkbAppendText_Click(object sender, EventArgs e)
        {
            AppendText();
        }

        void lkbAdvanceBidChange_Click(object sender, EventArgs e)
        {
            ChangeBid();
        }

        /// <summary>
        /// Clearing the URL on a keyword that has a TrackingId is refused: a warning is shown and
        /// the keyword's current DestinationUrl is written back instead of the empty value.
        /// </summary>
        private void txtDestinationURL_ValueChanged(object arg1, string arg2, object arg3)
        {
            // The inner if has no braces, so the warning path runs only when the new value is
            // empty, a keyword is active and its TrackingId has a value.
            if (arg3.ToString() == string.Empty && SelectedKeyword != null)
                if (SelectedKeyword.TrackingId.HasValue)
                {
                    SimpleMessageBox.Show
                    (
                        String.Format(SR.GetString("KeywordGrid_Delete_Link_URL_Error"), SelectedKeyword.Word),
                        SR.GetString("Warning"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );

                    SetObjectProperty(FenvitorKeywordProperty.DestinationUrl.ToString(), SelectedKeyword.DestinationUrl);
                    return;
                }

            this.SetObjectProperty(FenvitorKeywordProperty.DestinationUrl.ToString(), arg3);

            // After the DestinationUrl write, the keyword's TrackingUrl as read at this point is
            // written again through SetObjectProperty; skipped when the active object is not a
            // keyword.
            if (SelectedKeyword != null)
            {
                this.SetObjectProperty(FenvitorKeywordProperty.TrackingUrl.ToString(), SelectedKeyword.TrackingUrl);
            }
        }

        private void txtName_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(FenvitorKeywordProperty.Word.ToString(), arg3);
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected, as during rebinding, and such a change must not
            // write a Pause value.
            if (cmbStatus.SelectedIndex != -1)
            {
                this.SetObjectProperty(FenvitorKeywordProperty.Pause.ToString(), cmbStatus.SelectedValue);
            }

        }

        private void cmbMatchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboMatchType.SelectedIndex != -1)
            {
                this.SetObjectProperty(FenvitorKeywordProperty.MatchType.ToString(), cboMatchType.SelectedValue);
            }
            // TrackingUrl is written again here even when the match type selection was -1 and
            // nothing was set above.
            if (SelectedKeyword != null)
            {
                this.SetObjectProperty(FenvitorKeywordProperty.TrackingUrl.ToString(), SelectedKeyword.TrackingUrl);
            }
        }

        private void InitControls()
        {
            // Arguments are the default text, the text for differing values, the bound property
            // name and a length; the URL box gets int.MaxValue here while its MaxLength is
            // LinkUrlMaxLength.
            txtName.SetControlBaseValue(SR.GetString("KeywordEditor_DefaultInputName"),
               SR.GetString("Editor_Various"), FenvitorKeywordProperty.Word.ToString(), 100);

            txtDestinationURL.SetControlBaseValue(SR.GetString("Editor_DefaultInputUrl"),
               SR.GetString("Editor_Various"), FenvitorKeywordProperty.DestinationUrl.ToString(), int.MaxValue);

            txtTrackingURL.SetControlBaseValue(string.Empty,
               SR.GetString("Editor_Various"), FenvitorKeywordProperty.TrackingUrl.ToString(), LinkUrlMaxLength);

            numBidPrice.SetControlBaseValue(EditorMode.AllowEmpty, SR.GetString("KeywordEditing_InheritPrice"),
               SR.GetString("Editor_Various"), FenvitorKeywordProperty.PriceRmb.ToString(), 6);

            // Options are key/value pairs: Key is the stored value and Value is the text shown.
            cmbStatus.DataSource = new BindingSource { DataSource = FenvitorObjectEditingUtils.StatusOptions };
            cmbStatus.ValueMember = "Key";
            cmbStatus.DisplayMember = "Value";

            cboMatchType.DataSource = new BindingSource { DataSource = FenvitorKeywordEditingUtils.MatchTypeOptions };
            cboMatchType.ValueMember = "Key";
            cboMatchType.DisplayMember = "Value";

        }

        /// <summary>
        /// Fills the controls from the single active keyword and decides which can be edited;
        /// nothing changes when the active object is not a keyword.
        /// </summary>
        protected override void SetSingleModelValue()
        {
            FenvitorKeyword fenvitorKeyword = SelectedKeyword;

            if (fenvitorKeyword != null)
            {
                this.txtName.SetSource(this.SelectedObject);
                // The name is editable only when LocalStatus is Updated; SetTxtNameStyle must
                // follow so colours match the new ReadOnly state.
                this.txtName.ReadOnly = fenvitorKeyword.LocalStatus == SEMObjectStatus.Updated ? false : true;
                SetTxtNameStyle();

                txtDestinationURL.SetSource(this.SelectedObject);

                txtTrackingURL.SetSource(this.SelectedObject);
                txtTrackingURL.ReadOnly = true;

                numBidPrice.SetSource(this.SelectedObject);

                cboMatchType.SelectedValue = fenvitorKeyword.MatchType;
                cmbStatus.SetEditingObjects(SelectedObject.SelectedObjects.Cast<FenvitorKeyword>(),FenvitorKeywordProperty.Pause.ToString());

                lblKeywordStatusText.Text = FenvitorKeywordEditingUtils.GetKeywordStatus(fenvitorKeyword.Status.Value);
                picQualityScore.Image = ObjectExtensionUtils.GetQualityScoreImage(fenvitorKeyword.Quality.Value);

                // SetEditingObjects above computes MemoryValue; when it is the Deleted status name
                // the combo is locked and shows a single Deleted entry.
                if (cmbStatus.MemoryValue != null && cmbStatus.MemoryValue == FenvitorObjectStatus.Deleted.ToString())
                {
                    cmbStatus.Enabled = false;
                    cmbStatus.DataSource = new BindingSource
                    {
                        DataSource = new Dictionary<FenvitorObjectStatus, string>
                        {
                            {FenvitorObjectStatus.Deleted,"<无法设置>"}
                        }
                    };
                }
                else
                {
                    cmbStatus.Enabled = true;

                    // A one-entry source is the Deleted placeholder left by an earlier selection;
                    // the full options are restored and the option whose key name equals the
                    // keyword's status name, ignoring case, is selected, or null if none matches.
                    if (((BindingSource)cmbStatus.DataSource).Count == 1)
                    {
                        cmbStatus.DataSource = new BindingSource
                        {
                            DataSource = FenvitorObjectEditingUtils.StatusOptions
                        };

                        string keywordStatus = fenvitorKeyword.Status.Value.ToString();

                        cmbStatus.SelectedItem = FenvitorObjectEditingUtils.StatusOptions.Where(p => String.Compare(p.Key.ToString(), keywordStatus, StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault();
                    }
                }
                // Final enablement overrides the branch above: an Updated keyword always locks the
                // combo, and otherwise it is locked for Pause, Silence and Effective statuses.
                if (SelectedObject.ActiveObject.LocalStatus != SEMObjectStatus.Updated)
                {
                    if (fenvitorKeyword.Status == FenvitorKeywordStatus.Pause
                        || fenvitorKeyword.Status == FenvitorKeywordStatus.Silence
                        || fenvitorKeyword.Status == FenvitorKeywordStatus.Effective)
                    {
                        cmbStatus.Enabled = false;
                    }
                }
                else
                {
                    cmbStatus.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the controls for several selected keywords: values shared by all are shown,
        /// differing ones get the "various" text, and name and tracking URL cannot be edited.
        /// </summary>
        protected override void SetMutiModelValue()
        {
            txtName.SetSource(this.SelectedObject);
            txtName.ReadOnly = true;

            txtTrackingURL.SetSource(this.SelectedObject);
            txtTrackingURL.Enabled = false;

            numBidPrice.SetSource(this.SelectedObject);

            var targetKeywords = SelectedObject.SelectedObjects.Cast<FenvitorKeyword>().ToArray();

            // The Deleted placeholder from a previous selection is replaced by the full options
            // before the selected keywords are bound.
            if (((BindingSource)cmbStatus.DataSource).Count == 1)
            {
                cmbStatus.DataSource = new BindingSource
                    {
                        DataSource = FenvitorObjectEditingUtils.StatusOptions
                    };
            }

            cmbStatus.SetEditingObjects(targetKeywords, FenvitorKeywordProperty.Pause.ToString());
            // The combo starts enabled only when no selected object is Updated; the loop below
            // then locks it if any keyword has Pause, Silence or Effective status.
            if (SelectedObject.SelectedObjects.Any(obj => obj.LocalStatus == SEMObjectStatus.Updated))
            {
                cmbStatus.Enabled = false;
            }
            else
            {
                cmbStatus.Enabled = true;
            }

            foreach (var keyword in cmbStatus.EditingObjects)
            {
                var keywordItem = keyword as FenvitorKeyword;
                if (keywordItem.Status == FenvitorKeywordStatus.Pause
                    || keywordItem.Status == FenvitorKeywordStatus.Silence
                    || keywordItem.Status == FenvitorKeywordStatus.Effective)
                {
                    cmbStatus.Enabled = false;
                    break;
                }
            }

            cboMatchType.SetEditingObjects(targetKeywords, FenvitorKeywordProperty.MatchType.ToString());

            bool isFalg;

            // GetPropertyValue sets isFalg when the keywords disagree; the label then shows the
            // "various" text instead of one status.
            var statusText = FenvitorObjectEditingUtils.GetPropertyValue("Status", targetKeywords, out isFalg);
            lblKeywordStatusText.Text = isFalg ? SR.GetString("Editor_Various") : FenvitorKeywordEditingUtils.GetKeywordStatus((FenvitorKeywordStatus)statusText);

            var linkUrl = FenvitorObjectEditingUtils.GetPropertyValue(FenvitorKeywordProperty.DestinationUrl.ToString(), targetKeywords.ToArray(), out isFalg);

            // Both branches bind the URL box the same way; only moreTxtSelect differs, and
            // SetLengthDisplay reads it while the box is being filled.
            if (isFalg == true)
            {
                moreTxtSelect = true;
                txtDestinationURL.SetSource(this.SelectedObject);
            }
            else
            {
                moreTxtSelect = false;
                txtDestinationURL.SetSource(this.SelectedObject);
            }

            var qualityScore = FenvitorObjectEditingUtils.GetPropertyValue("QualityScoreExtension", targetKeywords, out isFalg);

            int? qualityScoreInt = null;

            // A score is shown only when every keyword has the same non-null score; otherwise null
            // gives the unknown-score image.
            if (isFalg == false && qualityScore != null)
            {
                qualityScoreInt = (int?)qualityScore;
            }

            picQualityScore.Image = ObjectExtensionUtils.GetQualityScoreImage(qualityScoreInt);

            // Runs after the enablement steps so that it overrides them: if any keyword's Pause
            // value has the Deleted status name, the combo is locked and shows only the Deleted
            // entry.
            foreach (var keyword in cmbStatus.EditingObjects)
            {
                var keywordItem = keyword as FenvitorKeyword;

                if (keywordItem != null)
                {
                    if (keywordItem.Pause.ToString() == FenvitorObjectStatus.Deleted.ToString())
                    {
                        cmbStatus.Enabled = false;
                        cmbStatus.DataSource = new BindingSource
                        {
                            DataSource = new Dictionary<FenvitorObjectStatus, string>
                            {
                                {FenvitorObjectStatus.Deleted,"<无法设置>"}
                            }
                        };
                        break;
                    }
                }
            }


            labelControl1.Visible = false;
            labelControl1.ToolTip = null;
        }

        /// <summary>
        /// "All" selection uses the same path as a multi-selection.
        /// </summary>
        protected override void SetAllModeValue()
        {
            SetMutiModelValue();
        }

        protected override void SetNoneModelValue()
        {
            base.SetNoneModelValue();
            lblKeywordStatusText.Text = string.Empty;
            // Setting null fires the ImageChanged handler from the constructor, which replaces it
            // with the unknown-score image.
            picQualityScore.Image = null;
        }

        #region ITextAppendable 成员

        /// <summary>
        /// Opens the append dialog on the selected objects and, on OK, appends to each matched
        /// object and raises TextAppended with the objects and new texts in the same order.
        /// </summary>
        public void AppendText()
        {
            using (AdvancedAppendTextDialog dialog = new AdvancedAppendTextDialog(this.SelectedObject.SelectedObjects, DisplayTextPropertyMapping))
            {
                dialog.PromptText += SR.GetString("AdvancedEdit_CannotModifyPostedKeywordTitle");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var matchedTargetObjs = dialog.MatchedObjects.ToList();

                    if (matchedTargetObjs == null) return;

                    List<string> newTextList = new List<string>(matchedTargetObjs.Count);

                    for (int i = 0; i < matchedTargetObjs.Count; i++)
                    {
                        // In create-new mode each matched object is replaced in the list by a deep
                        // clone that keeps the original LocalStatus, so the append lands on the
                        // clone and the event carries the clones.
                        if (dialog.IsCreateNew)
                        {
                            var cloneObj = matchedTargetObjs[i].Clone(true);
                            cloneObj.LocalStatus = matchedTargetObjs[i].LocalStatus;
                            matchedTargetObjs[i] = cloneObj;
                        }

                        newTextList.Add(AppendText(matchedTargetObjs[i], dialog.SEMProperty, dialog.AppendText, dialog.IsAppendBefore));
                    }

                    OnTextAppended(new AdvancedEditEventArgs(matchedTargetObjs, dialog.PropertyName, newTextList, dialog.IsCreateNew));
                }
            }
        }

        /// <summary>
        /// Writes the new text into the property and returns it; a null value counts as empty.
        /// </summary>
        public string AppendText(SEMObjectBase obj, SEMObjectPropertyDescription property, string appendText, bool isAppendBefore)
        {
            string originalText = ((obj.GetPropertyValue(property.PropertyName)) ?? string.Empty).ToString();

            string newText = string.Empty;

            if (isAppendBefore && property.PropertyType == SEMObjectPropertyValueType.URLProperty)//针对前插文本 destinationUrl的特殊处理
            {
                if (SEMObjectExtensionUtils.IsHttpPrefix(appendText))
                {
                    var httpPrefix = SEMObjectExtensionUtils.GetHttpPrefix(originalText);

                    newText = appendText + originalText.Substring(httpPrefix.Length);
                }
                else
                {
                    var httpPrefix = SEMObjectExtensionUtils.GetHttpPrefix(originalText);

                    newText = originalText.Insert(httpPrefix.Length, appendText);
                }
            }
            else
            {
                // Plain text: "shoes" with "red " prepended gives "red shoes", and with " sale"
                // appended gives "shoes sale".
                newText = isAppendBefore ? appendText + originalText : originalText + appendText;
            }

            obj.SetPropertyValue(property.PropertyName, newText);

            return newText;
        }

        [Category("Action")]
        [Description("Event raised when the append text action is done.")]
        public event AdvancedEditEventHandler TextAppended
        {
            add { Events.AddHandler(EventTextAppended, value); }
            remove { Events.RemoveHandler(EventTextAppended, value); }
        }

        protected virtual void OnTextAppended(AdvancedEditEventArgs e)
        {
            AdvancedEditEventHandler handler = (AdvancedEditEventHandler)Events[EventTextAppended];
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region IBidChangeable 成员

        /// <summary>
        /// Writes no property itself; on OK it raises BidChanged with the dialog's matched objects
        /// and its NewBidValues for PriceRmb, with create-new false.
        /// </summary>
        public void ChangeBid()
        {
            using (AdvancedFenvitorBidChangeDialog dialog = new AdvancedFenvitorBidChangeDialog(this.SelectedObject.SelectedObjects, FenvitorKeywordProperty.PriceRmb.ToString(), "￥", true))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var matchedTargetObjs = dialog.MatchedObjects.ToList();
                    var oldBidValue = dialog.NewBidValues;
                    OnBidChanged(new AdvancedEditEventArgs(matchedTargetObjs, FenvitorKeywordProperty.PriceRmb.ToString(), oldBidValue, false));
                }
            }
        }

        [Category("Action")]
        [Description("Event raised when the change bid action is done.")]
        public event AdvancedEditEventHandler BidChanged
        {
            add { Events.AddHandler(EventBidChanged, value); }
            remove { Events.RemoveHandler(EventBidChanged, value); }
        }

        protected virtual void OnBidChanged(AdvancedEditEventArgs e)
        {
            AdvancedEditEventHandler handler = (AdvancedEditEventHandler)Events[EventBidChanged];
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region ITextReplaceable 成员

        /// <summary>
        /// Same flow as AppendText: optional clones keeping LocalStatus, a regex replacement on
        /// each matched object, then one TextReplaced event with the new texts in object order.
        /// </summary>
        public void ReplaceText()
        {
            using (AdvancedReplaceTextDialog dialog = new AdvancedReplaceTextDialog(this.SelectedObject.SelectedObjects, DisplayTextPropertyMapping))
            {
                dialog.PromptText += SR.GetString("AdvancedEdit_CannotReplacePostedKeywordTitle");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var matchedTargetObjs = dialog.MatchedObjects.ToList();

                    List<string> newTextList = new List<string>(matchedTargetObjs.Count);

                    for (int i = 0; i < matchedTargetObjs.Count; i++)
                    {
                        if (dialog.CreateNew)
                        {
                            var cloneObj = matchedTargetObjs[i].Clone(true);
                            cloneObj.LocalStatus = matchedTargetObjs[i].LocalStatus;
                            matchedTargetObjs[i] = cloneObj;
                        }

                        newTextList.Add(ReplaceText(matchedTargetObjs[i], dialog.Regex, dialog.PropertyName, dialog.ReplaceText));
                    }

                    OnTextReplaced(new AdvancedEditEventArgs(matchedTargetObjs, dialog.PropertyName, newTextList, dialog.CreateNew));
                }
            }
        }

        /// <summary>
        /// Returns an empty string when any argument is null and null when the property value is
        /// not a string; only string values are replaced and written back. Regex.Replace
        /// substitution syntax applies, so pattern "a" with "o" turns "banana" into "bonono".
        /// </summary>
        string ReplaceText(SEMObjectBase obj, Regex regex, string property, string replacement)
        {
            string result = string.Empty;

            if (obj != null && regex != null && property != null)
            {
                result = obj.GetPropertyValue(property) as string;
                if (result != null)
                {
                    result = regex.Replace(result, replacement);

                    obj.SetPropertyValue(property, result);
                }
            }

            return result;
        }

        [Category("Action")]
        [Description("Event raised when the replace text action is done.")]
        public event AdvancedEditEventHandler TextReplaced
        {
            add { Events.AddHandler(EventTextReplaced, value); }
            remove { Events.RemoveHandler(EventTextReplaced, value); }
        }

        protected virtual void OnTextReplaced(AdvancedEditEventArgs e)
        {
            AdvancedEditEventHandler handler = (AdvancedEditEventHandler)Events[EventTextReplaced];
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region IUrlChangeable 成员

        /// <summary>
        /// For each property chosen in the dialog, computes the new URL of every matched object and
        /// raises one UrlChanged event per property; no clones are made.
        /// </summary>
        public void ChangeUrl()
        {
            Dictionary<string, string> excludedUrlProperty = new Dictionary<string, string>();
            excludedUrlProperty.Add(FenvitorKeywordProperty.DestinationUrl.ToString(), "链接网址");

            using (AdvancedChangeUrlDialog dialog = new AdvancedChangeUrlDialog(this.SelectedObject.SelectedObjects, excludedUrlProperty, new ChangeUrlController(this.SelectedObject.SelectedObjects.Cast<FenvitorKeyword>())))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var matchedTargetObjs = dialog.MatchedObjects.ToList();

                    foreach (var property in dialog.Properties)
                    {
                        List<string> newTextList = new List<string>(matchedTargetObjs.Count);

                        for (int i = 0; i < matchedTargetObjs.Count; i++)
                        {
                            newTextList.Add(ChangeUrl(matchedTargetObjs[i], dialog.ChangeType, dialog.ChangeText, property, dialog.Regex));
                        }

                        OnUrlChanged(new AdvancedEditEventArgs(matchedTargetObjs, property, newTextList, false));
                    }
                }
            }
        }

        /// <summary>
        /// Only computes and returns the new value; unlike the append and replace helpers it never
        /// calls SetPropertyValue. Returns an empty string when obj is null, changeType is not a
        /// defined value, or changeText or property is empty, so Delete also needs non-empty
        /// changeText.
        /// </summary>
        string ChangeUrl(SEMObjectBase obj, Controls.UrlChangeType changeType, string changeText, string property, Regex regex)
        {
            string result = string.Empty;

            if (obj != null && Enum.IsDefined(typeof(Controls.UrlChangeType), changeType) && !string.IsNullOrEmpty(changeText) && !string.IsNullOrEmpty(property))
            {
                result = obj.GetPropertyValue(property) as string;

                switch (changeType)
                {
                    case UrlChangeType.Replace:
                        result = SEMObjectExtensionUtils.AutoHttpPrefix(changeText);
                        break;
                    case UrlChangeType.Append:
                        result += changeText;
                        break;
                    case UrlChangeType.Delete:
                        result = null;
                        break;
                    case UrlChangeType.DeleteParam:
                        result = regex.Replace(result, p =>
                        {
                            var g = p.Value;

                            if (g.EndsWith("&"))
                            {
                                return g.Substring(0, 1);
                            }
                            else
                            {
                                return string.Empty;
                            }
                        });
                        if (!result.Contains("?"))
                        {
                            result = Regex.Replace(result, @"(?<=^[^&]*)&", "?");
                        }
                        break;
                }
            }

            return result;
        }

        [Category("Action")]
        [Description("Event raised when the change url action is done.")]
        public event AdvancedEditEventHandler UrlChanged
        {
            add { Events.AddHandler(EventUrlChanged, value); }
            remove { Events.RemoveHandler(EventUrlChanged, value); }
        }

        protected virtual void OnUrlChanged(AdvancedEditEventArgs e)
        {
            AdvancedEditEventHandler handler = (AdvancedEditEventHandler)Events[EventUrlChanged];
            if (handler != null)
                handler(this, e);
        }

        #endregion


        private void txt_TextChanged(object sender, EventArgs e)
        {
            var me = sender as TextBox;
            SetLengthDisplay(me, me.Tag as LengthDisplayItem);
        }

        /// <summary>
        /// Does nothing without a selection. In single mode the default URL text counts as 0; with
        /// several objects, while IsUpdating and the URLs differ (moreTxtSelect) the count shows 0,
        /// otherwise the box text is measured.
        /// </summary>
        void SetLengthDisplay(TextBox txtSource, LengthDisplayItem item)
        {
            if (this.SelectedObject != null)
            {
                if (SelectedObject.SelectMode == SourceMode.Single)
                {
                    if (txtSource.Text == SR.GetString("Editor_DefaultInputUrl"))
                    {
                        item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
                    }
                    else
                    {
                        item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false), item.MaxLength);
                    }
                }
                else
                {
                    if (this.IsUpdating)
                    {
                        if (!moreTxtSelect)
                        {
                            item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false), item.MaxLength);
                        }
                        else
                        {
                            item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
                        }

                    }
                    else
                    {
                        item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false), item.MaxLength);
                    }
                }
            }
        }

        /// <summary>
        /// For example 12 and 1024 give "12/1024".
        /// </summary>
        string GetTextLengthDisplayText(int len, int max)
        {
            return string.Format("{0}/{1}", len, max);
        }
        /// <summary>
        /// Length is a GB2312 byte count after FenvitorSyntaxUtility.TrimWildcardAndEnter and,
        /// unless ignoreRedFloat is set, after brace markers are removed; ASCII takes one byte and
        /// a Chinese character two, so "abc中文" counts 7.
        /// </summary>
        int GetTextLength(string text, bool ignoreRedFloat)
        {
            text = FenvitorSyntaxUtility.TrimWildcardAndEnter(text);

            if (!ignoreRedFloat)
            {
                text = GetInvariantText(text);
            }

            return Encoding.GetEncoding("GB2312").GetByteCount(text);
        }

        /// <summary>
        /// Drops each "{" and its next "}" and keeps the text between them: "a{b}c{d}" becomes
        /// "abcd". A "{" with no later "}" ends the loop and the rest is copied as is, so "a{b"
        /// stays "a{b".
        /// </summary>
        string GetInvariantText(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                string startChar = "{";
                string endChar = "}";

                int start = text.IndexOf(startChar);
                int end;

                int nextCopyStart = 0;

                StringBuilder sb = new StringBuilder();

                while ((start >= 0) && (end = text.IndexOf(endChar, start)) > 0)
                {
                    sb.Append(text.Substring(nextCopyStart, start - nextCopyStart));
                    sb.Append(text.Substring(start + 1, end - start - 1));

                    nextCopyStart = end + 1;

                    start = text.IndexOf(startChar, end);
                }

                if (nextCopyStart >= 0 && nextCopyStart < text.Length)
                {
                    sb.Append(text.Substring(nextCopyStart));
                }

                text = sb.ToString();
            }

            return text;
        }

        /// <summary>
        /// Read-only names stay ControlLight; an editable name turns AliceBlue while focused and
        /// returns to Window on leave.
        /// </summary>
        private void txtName_Enter(object sender, EventArgs e)
        {
            txtName.BackColor = txtName.ReadOnly ? SystemColors.ControlLight : Color.AliceBlue;
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            txtName.BackColor = txtName.ReadOnly ? SystemColors.ControlLight : SystemColors.Window;
        }

        /// <summary>
        /// Greys both background and text when read-only; called after ReadOnly is set in single
        /// mode.
        /// </summary>
        private void SetTxtNameStyle()
        {
            txtName.BackColor = txtName.ReadOnly ? SystemColors.ControlLight : SystemColors.Window;
            txtName.ForeColor = txtName.ReadOnly ? SystemColors.GrayText : SystemColors.WindowText;
        }
    }
}
