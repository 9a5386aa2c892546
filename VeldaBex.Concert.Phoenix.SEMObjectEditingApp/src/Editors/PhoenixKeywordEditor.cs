/*
 * Shows and edits one or more selected keyword items (PhoenixOrderItem) in a user control: keyword
 * text, PC and mobile link URLs with read-only tracking URLs, bid, match type, pause status,
 * status text and a quality-score picture. Edits reach the objects through ValueChanged and
 * SelectedIndexChanged handlers that call SetObjectProperty. The Set*ModelValue overrides fill the
 * controls for a single, multiple, all or empty selection. Four link labels open bulk dialogs for
 * appending text, replacing text, changing URLs and changing bids. Their results either go to
 * KeywordHandler.Create as cloned new keywords, or are raised through the TextAppended,
 * TextReplaced, UrlChanged and BidChanged events. Handlers are attached only in OnLoad, so binding
 * done in the constructor cannot trigger property writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Phoenix.Handlers;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects;
using VeldaBex.Concert.Phoenix.PhoenixManagementObjects.Extension;
using VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Static.Properties;
using System.Text.RegularExpressions;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Editors
{
    public partial class PhoenixKeywordEditor : ObjectEditorBase, ITextReplaceable, ITextAppendable, IUrlChangeable, IBidChangeable
    {
        #region 字段

        /// <summary>
        /// Built once by the static constructor and shared by every instance. It is passed to the
        /// append and replace dialogs as the list of properties the user may target. Each entry's
        /// type decides how AppendText treats a prefix.
        /// </summary>
        private static List<SEMObjectPropertyDescription> DisplayTextPropertyMapping;

        /// <summary>
        /// Keys into the control's Events list, one per event. Each is a distinct object instance,
        /// so add, remove and raise all reach the same slot only through these static fields.
        /// </summary>
        private static readonly object EventTextAppended = new object();
        private static readonly object EventBidChanged = new object();
        private static readonly object EventTextReplaced = new object();
        private static readonly object EventUrlChanged = new object();

        #endregion

        #region 构造函数

        /// <summary>
        /// InitializeComponent must run first because it creates every control field used below.
        /// ApplyStringResource then overwrites the designer's label texts, and InitControls binds
        /// the combo boxes before any handlers are attached.
        /// </summary>
        public PhoenixKeywordEditor()
        {
            InitializeComponent();

            // Help icon for the label whose tooltip SetSingleModelValue fills with the
            // quality-score HTML text.
            this.labelControl1.Appearance.Image = Resources.Help2_16;

            this.ApplyStringResource();
            this.InitControls();
            // Starts with the image GetQualityScoreImage returns for no score; the ImageChanged
            // hook below keeps a null image from staying blank.
            this.picQualityScore.Image = ObjectExtensionUtils.GetQualityScoreImage(null);
            this.picQualityScore.ImageChanged += new EventHandler(picQualityScore_ImageChanged);
            // The picture is display-only: it cannot take focus, cannot be edited and shows no
            // context menu.
            this.picQualityScore.Properties.AllowFocused = false;
            this.picQualityScore.Properties.ReadOnly = true;
            this.picQualityScore.Properties.ShowMenu = false;
        }

        /// <summary>
        /// SetNoneModelValue assigns null to the picture. When that assignment raises ImageChanged,
        /// this handler puts back the no-score image. The nested ImageChanged raised here stops at
        /// the null check as long as the returned image is not null.
        /// </summary>
        void picQualityScore_ImageChanged(object sender, EventArgs e)
        {
            if (this.picQualityScore.Image == null)
            {
                this.picQualityScore.Image = ObjectExtensionUtils.GetQualityScoreImage(null);
            }
        }

        /// <summary>
        /// Runs once, before the first instance is built. The property names come from enum
        /// ToString() so they match the names later passed to GetPropertyValue and
        /// SetPropertyValue. The last entry's name comes from UrlReplaceOptions rather than
        /// PhoenixKeywordProperty.
        /// </summary>
        static PhoenixKeywordEditor()
        {
            DisplayTextPropertyMapping = new List<SEMObjectPropertyDescription>();
            DisplayTextPropertyMapping.Add(
                new SEMObjectPropertyDescription(
                    PhoenixKeywordProperty.Keyword.ToString(),
                    SR.GetString("KeywordProperty_Keyword"),
                    SEMObjectPropertyValueType.TextProperty));
            // PC and mobile link URLs are typed URLProperty, so prefix-style appends on them go
            // through the http-prefix branch of AppendText.
            DisplayTextPropertyMapping.Add(
                new SEMObjectPropertyDescription(
                    PhoenixKeywordProperty.PcLinkUrl.ToString(),
                    SR.GetString("KeywordProperty_LinkUrl"),
                    SEMObjectPropertyValueType.URLProperty));
            DisplayTextPropertyMapping.Add(
                new SEMObjectPropertyDescription(
                    PhoenixKeywordProperty.MobileLinkUrl.ToString(),
                    SR.GetString("KeywordProperty_MLinkUrl"),
                    SEMObjectPropertyValueType.URLProperty));
            DisplayTextPropertyMapping.Add(
                new SEMObjectPropertyDescription(
                    UrlReplaceOptions.AllUrl.ToString(),
                    SR.GetString("KeywordProperty_AllUrl"),
                    SEMObjectPropertyValueType.URLProperty));
        }
        #endregion

        #region 属性
        /// <summary>
        /// Requires SelectedObject to be non-null. It yields null when the active object is not a
        /// PhoenixOrderItem, which the callers below check before use.
        /// </summary>
        private PhoenixOrderItem SelectedKeyword
        {
            get { return SelectedObject.ActiveObject as PhoenixOrderItem; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置资源
        /// </summary>
        private void ApplyStringResource()
        {
            // Eleven controls are localized here. The tracking and mobile URL labels keep the text
            // set in the designer.
            lblKeywordStatus.Text = SR.GetString("KeywordEditor_KeywordStatus");
            lblQualityScore.Text = SR.GetString("KeywordEditor_QualityScore");
            lblName.Text = SR.GetString("Editor_Name");
            lblDestinationURL.Text = SR.GetString("KeywordEditor_LinkUrl");
            lblBidPrice.Text = SR.GetString("KeywordEditor_Bid");
            lblMatchType.Text = SR.GetString("KeywordEditor_MatchTypeLable");
            lblPauseStatus.Text = SR.GetString("Common_Pause");
            lkbAppendText.Text = SR.GetString("AdvanceEditing_AppendText");
            lkbReplaceText.Text = SR.GetString("AdvanceEditing_ReplaceText");
            lkbAdvanceURlChange.Text = SR.GetString("AdvanceEditing_ChangeURL");
            lkbAdvanceBidChange.Text = SR.GetString("AdvanceEditing_ChangeBid");
        }

        /// <summary>
        /// 事件初始化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Base loading runs before the handlers are attached, so nothing done during base
            // loading reaches SetObjectProperty through them.
            base.OnLoad(e);
            this.RegisterEvents();
        }

        /// <summary>
        /// Text editors report changes through a three-argument ValueChanged whose third argument
        /// is the new value. The combo boxes share one owner-draw handler.
        /// </summary>
        private void RegisterEvents()
        {
            this.txtName.ValueChanged += txtName_ValueChanged;
            this.txtDestinationURL.ValueChanged += txtDestinationURL_ValueChanged;
            this.txtTrackingURL.ValueChanged += txtTrackingURL_ValueChanged;
            this.txtMDestinationURL.ValueChanged += txtMDestinationURL_ValueChanged;
            this.txtMTrackingURL.ValueChanged += txtMTrackingURL_ValueChanged;
            numBidPrice.ValueChanged += numBidPrice_ValueChanged;
            cboMatchType.DrawItem += ComboBox_DrawItem;
            cmbStatus.DrawItem += ComboBox_DrawItem;
            cboMatchType.SelectedIndexChanged += cmbMatchType_SelectedIndexChanged;
            cmbStatus.SelectedIndexChanged += cmbStatus_SelectedIndexChanged;
            lkbAdvanceBidChange.Click += lkbAdvanceBidChange_Click;
            lkbAppendText.Click += lkbAppendText_Click;
            lkbReplaceText.Click += lkbReplaceText_Click;
            lkbAdvanceURlChange.Click += lkbAdvanceURlChange_Click;
        }

        void txtTrackingURL_ValueChanged(object arg1, string arg2, object arg3)
        {
            // Passes the new value on unchanged. Because both tracking boxes are read-only, the
            // value usually comes from code rather than typing.
            this.SetObjectProperty(PhoenixKeywordProperty.PcTrackingUrl.ToString(), arg3);
        }

        void txtMTrackingURL_ValueChanged(object arg1, string arg2, object arg3)
        {
            this.SetObjectProperty(PhoenixKeywordProperty.MobileTrackingUrl.ToString(), arg3);
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Drawing is delegated together with the current selection, so both combo boxes render
            // items the same way.
            PhoenixObjectEditingUtils.ComBoBox_DrawItem(this, e, SelectedObject);
        }

        void numBidPrice_ValueChanged(object arg1, string arg2, object arg3)
        {

            // Reads the box's Text rather than arg3. Empty text stores a null bid. Otherwise the
            // text is parsed with the current culture: for example, "1.5" becomes 1.5f. Text that
            // float.Parse rejects raises a FormatException from this handler.
            SetObjectProperty(PhoenixKeywordProperty.Bid.ToString(), string.IsNullOrEmpty(numBidPrice.Text) ? null : (float?)float.Parse(numBidPrice.Text));
        }

        void lkbAdvanceURlChange_Click(object sender, EventArgs e)
        {
            // The four link handlers only forward to the public interface methods, so callers
            // holding the interfaces get the same dialogs.
            this.ChangeUrl();
        }

        void lkbReplaceText_Click(object sender, EventArgs e)
        {
            this.ReplaceText();
        }

        void lkbAppendText_Click(object sender, EventArgs e)
        {
            this.AppendText();
        }

        void lkbAdvanceBidChange_Click(object sender, EventArgs e)
        {
            this.ChangeBid();
        }

        void txtDestinationURL_ValueChanged(object arg1, string arg2, object arg3)
        {
            // Clearing the PC link is checked only when the new value's text is empty; arg3 must
            // be non-null for ToString to work.
            if (arg3.ToString() == string.Empty && this.SelectedObject != null)
            {
                // One selected item with a non-null TrackingId is enough to block clearing for the
                // whole selection.
                if (SelectedObject.SelectedObjects.Any(obj => ((SEMObjectBase)(obj as PhoenixOrderItem)).TrackingId != null))
                {
                    // A plural warning is shown for several items. A single item gets a message
                    // formatted with that keyword's Text.
                    if (SelectedObject.SelectedObjects.Count() > 1)
                    {
                        SimpleMessageBox.Show(SR.GetString("KeywordGrid_MultiSelect_Delete_Link_URL_Error"),
                            SR.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        SimpleMessageBox.Show(string.Format(SR.GetString("KeywordGrid_Delete_Link_URL_Error"), SelectedKeyword.Text),
                            SR.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    //恢复原值
                    this.SetObjectProperty(PhoenixKeywordProperty.PcLinkUrl.ToString(), this.SelectedKeyword.PcLinkUrl);

                    return;
                }
            }

            // After the link is stored, PcTrackingUrl is written again from the active keyword.
            // This way the read-only tracking box shows whatever value the keyword now holds.
            this.SetObjectProperty(PhoenixKeywordProperty.PcLinkUrl.ToString(), arg3);

            if (this.SelectedKeyword != null)
            {
                SetObjectProperty(PhoenixKeywordProperty.PcTrackingUrl.ToString(), this.SelectedKeyword.PcTrackingUrl);
            }
        }

        void txtMDestinationURL_ValueChanged(object arg1, string arg2, object arg3)
        {
            // Same rules as the PC link handler, applied to MobileLinkUrl and MobileTrackingUrl
            // with the mobile warning texts.
            if (arg3.ToString() == string.Empty && this.SelectedObject != null)
            {
                if (SelectedObject.SelectedObjects.Any(obj => ((SEMObjectBase)(obj as PhoenixOrderItem)).TrackingId != null))
                {
                    if (SelectedObject.SelectedObjects.Count() > 1)
                    {
                        SimpleMessageBox.Show(SR.GetString("KeywordGrid_MultiSelect_Mobile_Delete_Link_URL_Error"),
                            SR.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        SimpleMessageBox.Show(string.Format(SR.GetString("KeywordGrid_Delete_Mobile_Link_URL_Error"), SelectedKeyword.Text),
                            SR.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }


                    //恢复原值
                    this.SetObjectProperty(PhoenixKeywordProperty.MobileLinkUrl.ToString(), this.SelectedKeyword.MobileLinkUrl);

                    return;
                }
            }

            this.SetObjectProperty(PhoenixKeywordProperty.MobileLinkUrl.ToString(), arg3);

            if (this.SelectedKeyword != null)
            {
                // Refreshes the mobile tracking URL from the active keyword after the mobile link
                // is written.
                SetObjectProperty(PhoenixKeywordProperty.MobileTrackingUrl.ToString(), this.SelectedKeyword.MobileTrackingUrl);
            }
        }

        void txtName_ValueChanged(object arg1, string arg2, object arg3)
        {
            
            // Normalizes the name before storing it: it trims the ends and turns each run of
            // whitespace into one space. For example, "  red   shoes " becomes "red shoes".
            string text = arg3.ToString();
            arg3 = System.Text.RegularExpressions.Regex.Replace(text.Trim(), @"\s+", " ");
            // Writes the normalized text back into the box so the display matches what is stored.
            PhoenixObjectEditingUtils.SetTextBoxValue(this.txtName, arg3.ToString());
            this.SetObjectProperty(PhoenixKeywordProperty.Keyword.ToString(), arg3);
        }

        void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1 means no item is selected; in that case nothing is written.
            if (cmbStatus.SelectedIndex != -1)
            {
                this.SetObjectProperty(PhoenixKeywordProperty.Status.ToString(), cmbStatus.SelectedValue);
            }
        }

        void cmbMatchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboMatchType.SelectedIndex != -1)
            {
                // The unboxing cast needs the bound option's Key to be a boxed int; another key
                // type would throw InvalidCastException.
                this.SetObjectProperty(PhoenixKeywordProperty.MatchType.ToString(), (int)cboMatchType.SelectedValue);
            }
            // The tracking URL is refreshed even when no match type is selected, as long as there
            // is an active keyword.
            if (this.SelectedKeyword != null)
            {
                SetObjectProperty(PhoenixKeywordProperty.PcTrackingUrl.ToString(), this.SelectedKeyword.PcTrackingUrl);
            }
        }

        private void InitControls()
        {
            // Each editor gets a default prompt text, the "various" text shown when selected items
            // differ, its property name and a final number. That number is 100 for the name, 1024
            // for PC URLs, 1017 for mobile URLs and 6 for the bid.
            this.txtName.SetControlBaseValue(
                   SR.GetString("KeywordEditor_DefaultInputName"),
                   SR.GetString("Editor_Various"),
                   PhoenixKeywordProperty.Keyword.ToString(),
                   100);

            this.txtDestinationURL.SetControlBaseValue(
                SR.GetString("Editor_DefaultInputUrl"),
                SR.GetString("Editor_Various"),
                PhoenixKeywordProperty.PcLinkUrl.ToString(),
                1024);
            // Tracking URL boxes get an empty default prompt.
            this.txtTrackingURL.SetControlBaseValue(
                string.Empty,
                SR.GetString("Editor_Various"),
                PhoenixKeywordProperty.PcTrackingUrl.ToString(),
                1024);
            this.txtMDestinationURL.SetControlBaseValue(
                   SR.GetString("Editor_MobileDefaultInputUrl"),
                   SR.GetString("Editor_Various"),
                   PhoenixKeywordProperty.MobileLinkUrl.ToString(),
                   1017);
            this.txtMTrackingURL.SetControlBaseValue(
                string.Empty,
                SR.GetString("Editor_Various"),
                PhoenixKeywordProperty.MobileTrackingUrl.ToString(),
                1017);

            this.numBidPrice.SetControlBaseValue(
                SEMObjectEditing.Controls.EditorMode.InputWithCheck,
                SR.GetString("KeywordEditing_InheritPrice"),
                SR.GetString("Editor_Various"),
                PhoenixKeywordProperty.Bid.ToString(),
                6);
            //状态
            this.cmbStatus.DataSource = new BindingSource() { DataSource = PhoenixObjectEditingUtils.StatusOptions };
            // With ValueMember "Key", SelectedValue returns the option's key, which
            // cmbStatus_SelectedIndexChanged stores as the status.
            this.cmbStatus.ValueMember = "Key";
            this.cmbStatus.DisplayMember = "Value";

            //匹配模式
            this.cboMatchType.DataSource = new BindingSource() { DataSource = PhoenixKeywordEditingUtils.MatchTypeOptions };
            // Match-type keys must be ints, because the SelectedIndexChanged handler unboxes
            // SelectedValue as int.
            this.cboMatchType.ValueMember = "Key";
            this.cboMatchType.DisplayMember = "Value";
        }

        /// <summary>
        /// Fills the controls from the single active keyword and does nothing when that keyword is
        /// null.
        /// </summary>
        protected override void SetSingleModelValue()
        {
            PhoenixOrderItem keyword = this.SelectedKeyword;
            if (keyword != null)
            {
                this.txtName.SetSource(this.SelectedObject);
                // The name stays editable only while the keyword's LocalStatus is Inserted.
                this.txtName.Enabled = keyword.LocalStatus == SEMObjectStatus.Inserted;

                this.txtDestinationURL.SetSource(this.SelectedObject);
                this.txtTrackingURL.SetSource(this.SelectedObject);
                this.txtMDestinationURL.SetSource(this.SelectedObject);
                this.txtMTrackingURL.SetSource(this.SelectedObject);
                // Tracking boxes are set read-only again after SetSource, so they stay read-only
                // whatever SetSource did.
                txtTrackingURL.ReadOnly = true;
                txtMTrackingURL.ReadOnly = true;
                this.numBidPrice.SetSource(this.SelectedObject);
                cboMatchType.SelectedValue = keyword.MatchType;
                // Single mode passes "Pause" as the property name for the status combo, while
                // multi mode passes the Status name.
                cmbStatus.SetEditingObjects(SelectedObject.SelectedObjects.Cast<PhoenixOrderItem>(), "Pause");
                lblKeywordStatusText.Text = PhoenixKeywordEditingUtils.GetKeywordStatus(keyword.Status);
                // The quality image and the HTML tooltip come straight from the keyword; the help
                // icon is shown only in this mode.
                picQualityScore.Image = ObjectExtensionUtils.GetQualityScoreImage(keyword.QualityScore);
                labelControl1.Visible = true;
                labelControl1.ToolTip = keyword.QualityScoreHtmlToolTip;
            }
        }

        /// <summary>
        /// Shows shared values across several items. The name and tracking boxes are disabled
        /// because per-item values cannot be edited together.
        /// </summary>
        protected override void SetMutiModelValue()
        {
            this.txtName.SetSource(this.SelectedObject);
            this.txtName.Enabled = false;
            this.txtDestinationURL.SetSource(this.SelectedObject);
            this.txtTrackingURL.SetSource(this.SelectedObject);
            txtTrackingURL.Enabled = false;
            this.txtMDestinationURL.SetSource(this.SelectedObject);
            this.txtMTrackingURL.SetSource(this.SelectedObject);
            txtMTrackingURL.Enabled = false;
            this.numBidPrice.SetSource(this.SelectedObject);
            // The Cast throws InvalidCastException if any selected item is not a PhoenixOrderItem.
            var items = SelectedObject.SelectedObjects.Cast<PhoenixOrderItem>().ToArray();
            cmbStatus.SetEditingObjects(items, PhoenixKeywordProperty.Status.ToString());
            cboMatchType.SetEditingObjects(items, PhoenixKeywordProperty.MatchType.ToString());
            bool different;
            // GetPropertyValue returns a common value and sets different when the items disagree.
            // When they agree, the status is unboxed as int, which requires a non-null value.
            object status = PhoenixObjectEditingUtils.GetPropertyValue("Status", items, out different);
            lblKeywordStatusText.Text = different ? SR.GetString("Editor_Various") : PhoenixKeywordEditingUtils.GetKeywordStatus((int)status);
            object qualityScoreExtension = PhoenixObjectEditingUtils.GetPropertyValue("QualityScoreExtension", items, out different);
            int? qualityScore = null;
            // A score is shown only when all items agree and the value is not null. For example,
            // scores 7 and 7 show 7, while 7 and 8 fall back to the no-score image.
            if (!different && qualityScoreExtension != null)
            {
                qualityScore = (int?)qualityScoreExtension;
            }
            picQualityScore.Image = ObjectExtensionUtils.GetQualityScoreImage(qualityScore);
            labelControl1.Visible = false;
            labelControl1.ToolTip = null;
        }

        protected override void SetAllModeValue()
        {
            // Selecting all items is shown exactly like a multiple selection.
            this.SetMutiModelValue();
        }

        protected override void SetNoneModelValue()
        {
            // The base clears the shared editors. Status text and picture are cleared here; the
            // null image is then handled by picQualityScore_ImageChanged.
            base.SetNoneModelValue();
            this.lblKeywordStatusText.Text = string.Empty;
            this.picQualityScore.Image = null;
        }
        #endregion

        #region ITextAppendable 成员

        /// <summary>
        /// 支持添加前后缀功能
        /// </summary>
        public void AppendText()
        {
            // The dialog receives the current selection and the shared property mapping; the using
            // block disposes it after the result is read.
            using (AdvancedAppendTextDialog appendTextDialog = new AdvancedAppendTextDialog(SelectedObject.SelectedObjects, DisplayTextPropertyMapping))
            {
                appendTextDialog.PromptText += SR.GetString("AdvancedEdit_CannotModifyPostedKeywordTitle");
                if (appendTextDialog.ShowDialog() == DialogResult.OK)
                {
                    // Copied into a list so that entries can be swapped for clones in the
                    // create-new path.
                    List<SEMObjectBase> unchangedMatchedObjects = appendTextDialog.MatchedObjects.ToList();
                    // In create-new mode the originals are left untouched. Each item is
                    // deep-cloned, marked Inserted, kept under the same Parent, stripped of its
                    // TrackingId, has the append applied, and takes the original's place in the
                    // list.
                    if (appendTextDialog.IsCreateNew)
                    {
                        //不能直接插入数据库, 来产生新的Keyword
                        for (int i = 0; i < unchangedMatchedObjects.Count; i++)
                        {
                            SEMObjectBase newKeyword = unchangedMatchedObjects[i].Clone(true);
                            newKeyword.LocalStatus = SEMObjectStatus.Inserted;
                            newKeyword.Parent = unchangedMatchedObjects[i].Parent;
                            newKeyword.TrackingId = null;
                            appendTextDialog.AppendTextOperation(newKeyword);
                            unchangedMatchedObjects[i] = newKeyword;
                        }
                        // All clones are created in one call; the cast requires every clone to be
                        // a PhoenixOrderItem.
                        PhoenixObjectHandlerService.Instance.KeywordHandler.Create(unchangedMatchedObjects.Cast<PhoenixOrderItem>().ToArray());
                    }
                    else
                    {
                        // In the in-place path the overload below writes each object's property.
                        // TextAppended is then raised once per chosen property, with new values
                        // aligned to the objects by index.
                        foreach (SEMObjectPropertyDescription item in appendTextDialog.PropertyNames)
                        {
                            List<string> newPropertyValues = new List<string>(unchangedMatchedObjects.Count);
                            for (int i = 0; i < unchangedMatchedObjects.Count; i++)
                            {
                                newPropertyValues.Add(AppendText(unchangedMatchedObjects[i], item, appendTextDialog.AppendText, appendTextDialog.IsAppendBefore));
                            }
                            OnTextAppended(new AdvancedEditEventArgs(unchangedMatchedObjects, item.PropertyName, newPropertyValues, false));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null property value is treated as empty text. The new value is written into the object
        /// and also returned.
        /// </summary>
        public string AppendText(SEMObjectBase obj, SEMObjectPropertyDescription property, string appendText, bool isAppendBefore)
        {
            string old = (obj.GetPropertyValue(property.PropertyName) ?? string.Empty).ToString();
            string newValue = string.Empty;
            // Only a before-append on a URL property looks at the http prefix. All other cases
            // concatenate, for example "shoes" + " sale" gives "shoes sale".
            if (isAppendBefore && property.PropertyType == SEMObjectPropertyValueType.URLProperty)
            {
                if (SEMObjectExtensionUtils.IsHttpPrefix(appendText))
                {
                    string oldHttp = SEMObjectExtensionUtils.GetHttpPrefix(old);
                    newValue = appendText + old.Substring(oldHttp.Length);
                }
                else
                {
                    string oldHttp = SEMObjectExtensionUtils.GetHttpPrefix(old);
                    newValue = old.Insert(oldHttp.Length, appendText);
                }
            }
            else
            {
                newValue = isAppendBefore ? appendText + old : old + appendText;
            }
            obj.SetPropertyValue(property.PropertyName, newValue);
            return newValue;
        }

        [Description("Event raised when the append text action is done."), Category("Action")]
        public event AdvancedEditEventHandler TextAppended
        {
            add
            {
                // Handlers are kept in the Component's Events list under EventTextAppended, so the
                // control needs no field per event.
                Events.AddHandler(EventTextAppended, value);
            }
            remove
            {
                Events.RemoveHandler(EventTextAppended, value);
            }
        }

        protected virtual void OnTextAppended(AdvancedEditEventArgs e)
        {
            // The lookup yields null when nobody has subscribed, and then nothing is raised.
            AdvancedEditEventHandler handler = Events[EventTextAppended] as AdvancedEditEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region IBidChangeable 成员
        public void ChangeBid()
        {
            // The dialog gets the selection, the Bid property name, the currency symbol and a
            // flag.
            using (AdvancedPhoenixBidChangeDialog dlg = new AdvancedPhoenixBidChangeDialog(
                SelectedObject.SelectedObjects,
                PhoenixKeywordProperty.Bid.ToString(),
                "￥",
                true))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // This method writes no bid itself. It passes the matched objects and the
                    // dialog's new values to BidChanged subscribers, aligned by position.
                    IEnumerable<SEMObjectBase> unchangedMatchedObjects = dlg.MatchedObjects.ToList();
                    IEnumerable<float?> newPropertyValues = dlg.NewBidValues;
                    OnBidChanged(new AdvancedEditEventArgs(unchangedMatchedObjects, PhoenixKeywordProperty.Bid.ToString(), newPropertyValues, false));
                }
            }
        }

        [Description("Event raised when the change bid action is done."), Category("Action")]
        public event AdvancedEditEventHandler BidChanged
        {
            add
            {
                Events.AddHandler(EventBidChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventBidChanged, value);
            }
        }

        protected virtual void OnBidChanged(AdvancedEditEventArgs e)
        {
            // No handler is called when BidChanged has no subscribers.
            AdvancedEditEventHandler handler = Events[EventBidChanged] as AdvancedEditEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region ITextReplaceable 成员

        /// <summary>
        /// 支持添加文字替换功能
        /// </summary>
        public void ReplaceText()
        {
            // Follows the same flow as AppendText, but uses the replace dialog's regex and
            // replacement.
            using (AdvancedReplaceTextDialog replaceTextDlg = new AdvancedReplaceTextDialog(SelectedObject.SelectedObjects, DisplayTextPropertyMapping))
            {
                replaceTextDlg.PromptText += SR.GetString("AdvancedEdit_CannotReplacePostedKeywordTitle");
                if (replaceTextDlg.ShowDialog() == DialogResult.OK)
                {
                    List<SEMObjectBase> unchangedMatchedObjects = replaceTextDlg.MatchedObjects.ToList();
                    // Create-new mode clones and prepares each item as AppendText does. The
                    // dialog's ReplaceTextHost rewrites each clone before all clones go to Create
                    // together.
                    if (replaceTextDlg.CreateNew)
                    {
                        //不能直接插入数据库, 来产生新的Keyword
                        for (int i = 0; i < unchangedMatchedObjects.Count; i++)
                        {
                            SEMObjectBase newKeyword = unchangedMatchedObjects[i].Clone(true);
                            newKeyword.LocalStatus = SEMObjectStatus.Inserted;
                            newKeyword.Parent = unchangedMatchedObjects[i].Parent;
                            newKeyword.TrackingId = null;
                            replaceTextDlg.ReplaceTextHost.ReplaceText(newKeyword);
                            unchangedMatchedObjects[i] = newKeyword;
                        }
                        PhoenixObjectHandlerService.Instance.KeywordHandler.Create(unchangedMatchedObjects.Cast<PhoenixOrderItem>().ToArray());
                    }
                    else
                    {
                        // Here PropertyNames are plain strings. Each chosen property gets one
                        // TextReplaced event after every object has been rewritten.
                        foreach (string item in replaceTextDlg.PropertyNames)
                        {
                            List<string> newPropertyValues = new List<string>(unchangedMatchedObjects.Count);
                            for (int i = 0; i < unchangedMatchedObjects.Count; i++)
                            {
                                newPropertyValues.Add(ReplaceText(unchangedMatchedObjects[i], replaceTextDlg.Regex, item, replaceTextDlg.ReplaceText));
                            }
                            OnTextReplaced(new AdvancedEditEventArgs(unchangedMatchedObjects, item, newPropertyValues, false));
                        }
                    }
                }
            }
        }

        private string ReplaceText(SEMObjectBase obj, Regex regex, string property, string replacement)
        {
            // Returns "" when obj, regex or property is null. Returns null when the property value
            // is not a string, and in that case the object is left unchanged.
            string result = string.Empty;
            if (obj != null && regex != null && property != null)
            {
                if ((result = obj.GetPropertyValue(property) as string) != null)
                {
                    // Regex.Replace changes every match, and the replacement may use $-group
                    // substitutions. For example, pattern "red" with "blue" turns "red shoes" into
                    // "blue shoes".
                    result = regex.Replace(result, replacement);
                    obj.SetPropertyValue(property, result);
                }
            }
            return result;
        }

        [Description("Event raised when the replace text action is done."), Category("Action")]
        public event AdvancedEditEventHandler TextReplaced
        {
            add
            {
                // The TextReplaced handler is stored under its own key in Events.
                Events.AddHandler(EventTextReplaced, value);
            }
            remove
            {
                Events.RemoveHandler(EventTextReplaced, value);
            }
        }

        protected virtual void OnTextReplaced(AdvancedEditEventArgs e)
        {
            // Skipped quietly when there are no subscribers.
            AdvancedEditEventHandler handler = Events[EventTextReplaced] as AdvancedEditEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region IUrlChangeable 成员

        /// <summary>
        /// 支持高级网址更改
        /// </summary>
        public void ChangeUrl()
        {
            // Maps each URL property the dialog may target to a display label. These labels are
            // written inline rather than read through SR.
            var dic = new Dictionary<string, string>();
            dic.Add(PhoenixKeywordProperty.MobileLinkUrl.ToString(), "移动访问URL");
            dic.Add(PhoenixKeywordProperty.PcLinkUrl.ToString(), "访问URL");
            // The controller is built over the selection cast to PhoenixOrderItem; that cast
            // throws if any item is of another type.
            using (AdvancedChangeUrlDialog dlg = new AdvancedChangeUrlDialog(
                SelectedObject.SelectedObjects,
                dic, new ChangeUrlController(this.SelectedObject.SelectedObjects.Cast<PhoenixOrderItem>())))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    List<SEMObjectBase> unchangedMatchedObjects = dlg.MatchedObjects.ToList();
                    // Unlike append and replace, the overload below only computes the new URL and
                    // never writes it. Applying the values is left to UrlChanged subscribers,
                    // which receive one event per property.
                    foreach (string item in dlg.Properties)
                    {
                        List<string> newPropertyValues = new List<string>(unchangedMatchedObjects.Count);
                        for (int i = 0; i < unchangedMatchedObjects.Count; i++)
                        {
                            newPropertyValues.Add(ChangeUrl(unchangedMatchedObjects[i], dlg.ChangeType, dlg.ChangeText, item, dlg.Regex));
                        }
                        OnUrlChanged(new AdvancedEditEventArgs(unchangedMatchedObjects, item, newPropertyValues, false));
                    }
                }
            }
        }

        /// <summary>
        /// 返回修改后的访问URL
        /// </summary>
        private string ChangeUrl(SEMObjectBase obj, UrlChangeType changeType, string changeText, string property, Regex regex)
        {
            string result = string.Empty;
            // Any failed guard returns "": null obj, an undefined change type, empty changeText or
            // empty property. changeText must be non-empty even for Delete, DeleteParam and
            // UnChanged.
            if (obj != null && Enum.IsDefined(typeof(UrlChangeType), changeType) && !string.IsNullOrEmpty(changeText) && !string.IsNullOrEmpty(property))
            {
                // A property value that is not a string becomes null here.
                result = obj.GetPropertyValue(property) as string;
                switch (changeType)
                {
                    case UrlChangeType.UnChanged:
                        break;
                    case UrlChangeType.Replace:
                        // The typed text replaces the whole URL after AutoHttpPrefix has processed
                        // it.
                        result = changeText.AutoHttpPrefix();
                        break;
                    case UrlChangeType.Append:
                        // C# concatenation treats a null string as empty, so appending to a
                        // missing URL gives just changeText.
                        result += changeText;
                        break;
                    case UrlChangeType.Delete:
                        result = null;
                        break;
                    case UrlChangeType.DeleteParam:
                        // Each regex match is replaced by the evaluator. A null URL stays null,
                        // and the regex must be non-null whenever the URL is non-null.
                        result = result == null ? null : regex.Replace(result,
                            new MatchEvaluator(delegate(Match p)
                            {
                                string m = p.Value;
                                //以&符结尾则保留,以?符结尾则不保留
                                if (m.EndsWith("&"))
                                {
                                    // Keeps the match's first character. If the regex matched
                                    // "?id=5&" in "a.com?id=5&y=2", the result is "a.com?y=2".
                                    return m.Substring(0, 1);
                                }
                                else
                                {
                                    return string.Empty;
                                }
                            }));
                        break;
                }
            }
            return result;
        }

        [Description("Event raised when the change url action is done."), Category("Action")]
        public event AdvancedEditEventHandler UrlChanged
        {
            add
            {
                // The UrlChanged handler is stored under EventUrlChanged in the Events list.
                Events.AddHandler(EventUrlChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventUrlChanged, value);
            }
        }

        protected virtual void OnUrlChanged(AdvancedEditEventArgs e)
        {
            // No handler is called when UrlChanged has no subscribers.
            AdvancedEditEventHandler handler = Events[EventUrlChanged] as AdvancedEditEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

    }
}
