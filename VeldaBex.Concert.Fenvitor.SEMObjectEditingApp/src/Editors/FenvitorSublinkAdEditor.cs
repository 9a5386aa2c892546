/*
 * Drives an editing panel for sublink ads. The panel shows the ad status, the sublink text and URL
 * in two input boxes with byte counters, a pause/enable combo box, and a preview of up to five
 * sublinks from the ad's parent group. When the selection changes, the base class calls
 * SetSingleModelValue, SetMutiModelValue or SetNoneModelValue. The first two bind the inputs and
 * call SetModelValue, which rebuilds the preview, sets the multi-value flags and configures the
 * combo box. Typing refreshes the counters and the active ad's preview slot, and ValueChanged
 * writes the values back to the objects. Three link labels open batch replace, append and
 * URL-change dialogs; each one reports its results through an event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VeldaBex.Concert.Handlers;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Fenvitor;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
    /// <summary>
    /// 对奇虎子链的编辑控件.
    /// </summary>
    public class FenvitorSublinkAdEditor : ObjectEditorBase, ITextReplaceable, ITextAppendable, IUrlChangeable
    {
        #region 轻提醒

        /// <summary>
        /// 默认输入子链文字.
        /// </summary>
        private const string defaultInputSublink = "<请输入子链文字>";

        /// <summary>
        /// 默认输入子链链接.
        /// </summary>
        private const string defaultInputSublinkUrl = "<请输入子链链接>";
        #endregion

        /// <summary>
        /// 显示的子链个数.
        /// </summary>
        private const int MaxSublinkViewCount = 5; 

        /// <summary>
        /// 高级文字置换依赖此匹配.
        /// </summary>
        private static List<SEMObjectPropertyDescription> DisplayTextPropertyMapping=new List<SEMObjectPropertyDescription>();
   
        /// <summary>
        /// 单选初始化.
        /// </summary>
        private bool IsSingleSelect=true;

        /// <summary>
        /// 文本改动的按钮是否可点击
        /// </summary>
        private bool moreTxtSelect = false;

        /// <summary>
        /// Url改动的按钮是否可点击
        /// </summary>
        private bool moreUrlSelect = false;
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public FenvitorSublinkAdEditor()
        {
            // InitializeComponent must run first, because every step after it reads or wires
            // controls that it creates.
            InitializeComponent();
            // The resource strings set here replace the link label captions assigned by the
            // designer code.
            ApplyStringResource();
            // The designer code has already wired each input's TextChanged to a length-counter
            // handler, so after this call every text change also runs a second handler that
            // updates the preview.
            RegisterEvents();
            // This step installs the placeholders, the length limits in the Tag properties, and
            // the status list. UserInput is only created after it, and the TextChanged and
            // ValueChanged handlers read UserInput.
            InitializeControlDefaultValue();
            //initialize user input class
            this.UserInput = new UserInputInfo(this);
        }

        /// <summary>
        /// 应用字符串资源.
        /// </summary>
        private void ApplyStringResource()
        {           
            // The three link labels open, in order, the replace, append and URL-change dialogs
            // wired in RegisterEvents.
            lkbReplaceText.Text = SR.GetString(SR.Keys.AdvanceEditing_ReplaceText);
            lkbAppendText.Text = SR.GetString(SR.Keys.AdvanceEditing_AppendText);
            lkbAdvanceURlChange.Text = SR.GetString(SR.Keys.AdvanceEditing_ChangeURL);
            //ad status combobox display text when multi-selected and text vary.
            cboPause.DifferentValueDisplayText = SR.GetString(SR.Keys.Editor_Various);
        }

        
        #endregion

        /// <summary>
        /// Initializes the <see cref="FenvitorSublinkAdEditor"/> class.
        /// </summary>
        static FenvitorSublinkAdEditor()
        {
            //Initial destination mapping dictionary
            FenvitorSublinkAdEditor.DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(FenvitorSublinkAdProperty.Sublink.ToString(), "子链文字", SEMObjectPropertyValueType.TextNoRef));
            // These two entries, Sublink and SublinkURL, are the only properties the append and
            // replace dialogs receive. The list is static and filled once, so every editor
            // instance shares it. Both entries use TextNoRef, not Text_Url, so the http-prefix
            // branch in AppendText is never taken for them, and appends here always use plain
            // concatenation.
            FenvitorSublinkAdEditor.DisplayTextPropertyMapping.Add(new SEMObjectPropertyDescription(FenvitorSublinkAdProperty.SublinkURL.ToString(), "子链链接", SEMObjectPropertyValueType.TextNoRef));
        }
        /// <summary>
        /// Gets the user input.
        /// </summary>
        /// <value>The user input.</value>
        public UserInputInfo UserInput { get; private set; }

        #region 注册事件.
        /// <summary>
        /// 注册事件.
        /// </summary>
        private void RegisterEvents()
        {
            // Each link label only forwards to the matching public editing method, so a caller can
            // run the same batch operation without clicking.
            lkbAdvanceURlChange.Click += lkbAdvanceURlChange_Click;
            lkbAppendText.Click += lkbAppendText_Click;
            lkbReplaceText.Click += lkbReplaceText_Click;
            cboPause.DrawItem += cboPause_DrawItem;
            // ValueChanged writes the edited text back to the selected objects through
            // SetObjectProperty. The TextChanged handlers added below only refresh the preview and
            // never touch the objects.
            txtTitle.ValueChanged += txtTitle_ValueChanged;
            txtShowUrl.ValueChanged += txtShowUrl_ValueChanged;
            // These handlers run in addition to txt_TextChanged and txt_TextforUrlChanged, which
            // InitializeComponent attached to the same events.
            txtTitle.TextChanged += txtTitle_TextChanged;
            txtShowUrl.TextChanged += txtShowUrl_TextChanged;
        }

        /// <summary>
        /// Handles the ValueChanged event of the txtLinkUrl control.
        /// </summary>
        /// <param name="arg1">The arg1.</param>
        /// <param name="arg2">The arg2.</param>
        /// <param name="arg3">The arg3.</param>
        private void txtLinkUrl_ValueChanged(object arg1, string arg2, object arg3)
        {            
            SetObjectProperty(FenvitorSublinkAdProperty.SublinkURL.ToString(), UserInput.LinkUrl);
        }

        /// <summary>
        /// 展示网址Handles the ValueChanged event of the txtShowUrl control.
        /// </summary>
        /// <param name="arg1">The arg1.</param>
        /// <param name="arg2">The arg2.</param>
        /// <param name="arg3">The arg3.</param>
        private void txtShowUrl_ValueChanged(object arg1, string arg2, object arg3)
        {
            // UserInput.ShowUrl reads txtShowUrl, so whatever the URL box holds is stored in the
            // SublinkURL property. The value becomes empty when the text equals the box's default
            // display text.
            SetObjectProperty(FenvitorSublinkAdProperty.SublinkURL.ToString(), UserInput.ShowUrl);
        }

        /// <summary>
        /// Handles the ValueChanged event of the txtTitle control.
        /// </summary>
        /// <param name="arg1">The arg1.</param>
        /// <param name="arg2">The arg2.</param>
        /// <param name="arg3">The arg3.</param>
        private void txtTitle_ValueChanged(object arg1, string arg2, object arg3)
        {
            // The title box's text goes into the Sublink property. It is emptied first if it
            // equals one of the box's default display texts (see GetTextBoxValue).
            SetObjectProperty(FenvitorSublinkAdProperty.Sublink.ToString(), UserInput.Title);
        }

        /// <summary>
        /// Handles the DrawItem event of the cboPause control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DrawItemEventArgs"/> instance containing the event data.</param>
        private void cboPause_DrawItem(object sender, DrawItemEventArgs e)
        {           
        }
        #endregion
        #region
        /// <summary>
        /// 初始化控件默认值.
        /// </summary>
        private void InitializeControlDefaultValue()
        {
            // Each box gets its placeholder and the shared "various" text. SetLengthDisplay
            // compares the box text against these same strings so that it can show a count of 0
            // instead of the placeholder's length.
            this.txtTitle.SetControlBaseValue(defaultInputSublink, SR.GetString(SR.Keys.Editor_Various), FenvitorSublinkAdProperty.Sublink.ToString(),int.MaxValue);
            this.txtShowUrl.SetControlBaseValue(defaultInputSublinkUrl, SR.GetString(SR.Keys.Editor_Various), FenvitorSublinkAdProperty.SublinkURL.ToString(),int.MaxValue);

            // The Tag carries the counter label and the byte limit that txt_TextChanged reads. The
            // title limit is 14, and the URL limit works out to 1024 - 7 = 1017, so the URL
            // counter reads like "16/1017" once text changes, not the designer's "0/1024".
            this.txtTitle.Tag = new LengthDisplayItem(this.lblTitleLength, 14);
            this.txtShowUrl.Tag = new LengthDisplayItem(this.lblShowUrlLength, 1024-7);

            // The combo box shows each option's Value and stores its Key. SetModelValue and
            // SetMutiModelValue may swap this source for a one-item list when an ad is deleted,
            // and SetModelValue swaps it back later.
            this.cboPause.DataSource = new BindingSource { DataSource = FenvitorObjectEditingUtils.StatusOptions };//添加枚举下拉列表
            this.cboPause.DisplayMember = "Value";
            this.cboPause.ValueMember = "Key";
        }
        #endregion

        /// <summary>
        /// Handles the Click event of the lkbAdvanceURlChange control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lkbAdvanceURlChange_Click(object sender, EventArgs e)
        {
            // This is a thin forwarder; the dialog and all edits live in the public ChangeUrl
            // method.
            ChangeUrl();
        }

        /// <summary>
        /// Handles the Click event of the lkbReplaceText control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lkbReplaceText_Click(object sender, EventArgs e)
        {
            // This forwards to ReplaceText, which shows the dialog and raises TextReplaced.
            ReplaceText();
        }

        /// <summary>
        /// Handles the Click event of the lkbAppendText control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lkbAppendText_Click(object sender, EventArgs e)
        {
            AppendText();
        }       

        #region implement virtual methods
        /// <summary>
        /// 单元素设置.
        /// </summary>
        protected override void SetSingleModelValue()
        {
            //check selected object type , if null or not fenvitor sublink ad then return
            var sublinkAd = SelectedObject.ActiveObject as FenvitorSublinkAd;
            // If the active object is not a FenvitorSublinkAd, the method returns before any
            // binding. The controls then keep whatever they showed for the previous selection.
            if (sublinkAd == null) return;
            // SetModelValue reads this flag to decide whether it checks for a deleted status
            // itself or leaves that check to SetMutiModelValue.
            IsSingleSelect = true;
            // Both boxes are bound to the selection before SetModelValue runs. SetModelValue
            // rebinds them again only when more than one ad is selected.
            txtTitle.SetSource(SelectedObject);
            txtShowUrl.SetSource(base.SelectedObject);
            SetModelValue();           
        }

        /// <summary>
        /// 批量设置.
        /// </summary>
        protected override void SetMutiModelValue()
        {           
            // This flag must be cleared before SetModelValue runs, so that its single-selection
            // check for deleted status is skipped and the loop below handles that case instead.
            IsSingleSelect = false;            
            SetModelValue();
            // This loop runs after SetModelValue has bound the combo box to the selection, so
            // EditingObjects holds the selected ads. The first FenvitorAd found with a Deleted
            // pause value locks the combo box and swaps in the one-item list. For example, if
            // three ads are selected and the second one is deleted, the loop stops at the second
            // ad, and the combo box is left disabled no matter what SetModelValue decided.
            foreach (SEMObjectBase obj in this.cboPause.EditingObjects)
            {
               
                FenvitorAd ad = obj as FenvitorAd;
                if (ad != null)
                {
                    // The two values are compared by their ToString names, so the Pause value and
                    // FenvitorObjectStatus only need to share member names, not a type.
                    if (ad.Pause.ToString() == FenvitorObjectStatus.Deleted.ToString())
                    {
                        cboPause.Enabled = false;
                        var dic =
                            new Dictionary<FenvitorObjectStatus, string> { { FenvitorObjectStatus.Deleted, "<无法设置>" } };
                        this.cboPause.DataSource = new BindingSource { DataSource = dic };//添加枚举下拉列表
                        // Returning here keeps the disabled one-item list in place. SetModelValue
                        // only restores the full list on a later call, when it finds a one-item
                        // BindingSource.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when nothing is selected. It empties both inputs and clears the combo box
        /// selection; it does not touch the preview.
        /// </summary>
        protected override void SetNoneModelValue()
        {
            //清空内容
            this.txtTitle.Clear();
            this.txtShowUrl.Clear();
            // Setting SelectedIndex to -1 raises SelectedIndexChanged, but that handler skips
            // index -1, so no Pause value is written.
            this.cboPause.SelectedIndex = -1;
        }

        /// <summary>
        /// Requires every selected object to be a FenvitorSublinkAd, because each Cast call throws
        /// when an element has another type. The steps run in this order: the preview is rebuilt,
        /// the status label is set, the title and URL multi-value flags are set (rebinding the
        /// boxes when needed), and finally the combo box is bound and enabled or locked.
        /// </summary>
        private void SetModelValue()
        {
            SetSublinkAdsPreview();
            // The same out variable is reused for every GetPropertyValue call below, so each call
            // overwrites the result of the one before it.
            bool moreThanOneValue = false;
          
            object valueStatus = FenvitorObjectEditingUtils.GetPropertyValue(FenvitorSublinkAdProperty.Status.ToString(), this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>().ToArray(), out moreThanOneValue);
            // When the selected ads differ in status, the label shows the shared "various" text
            // instead of any one status.
            if (moreThanOneValue)
            {
                this.txtStatus.Text = SR.GetString(SR.Keys.Editor_Various);
            }
            else
            {
                // The common value is unboxed as a nullable status and formatted by
                // GetSublinkAdStatus. A null value is allowed here, but a boxed value of any other
                // type would fail the cast.
                this.txtStatus.Text = ((FenvitorSublinkAdStatus?)valueStatus).GetSublinkAdStatus();
            }
            // This sets up the title box for multi-selection. If the ads have different titles,
            // moreTxtSelect becomes true and the box is rebound. If they share a non-null title
            // and more than one ad is selected, the flag is cleared and the box is rebound. With a
            // single ad, the flag and binding from SetSingleModelValue stay as they are.
            object valueTitle = FenvitorObjectEditingUtils.GetPropertyValue(FenvitorSublinkAdProperty.Sublink.ToString(), this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>().ToArray(), out moreThanOneValue);
            if (moreThanOneValue)
            {
                // While the panel is updating in multi-select mode, this flag makes the title
                // counter show 0 instead of the length of the displayed "various" text.
                moreTxtSelect = true;             
                this.txtTitle.SetSource(this.SelectedObject);
             }
            else
            {
                if (valueTitle!=null)
                {
                    if (this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>().ToArray().Length > 1)
                    {
                        moreTxtSelect = false;
                        this.txtTitle.SetSource(this.SelectedObject);
                    }
                }
            }

            object a = FenvitorObjectEditingUtils.GetPropertyValue(FenvitorSublinkAdProperty.SublinkURL.ToString(), this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>().ToArray(), out moreThanOneValue);
            if (moreThanOneValue)
            {
                moreTxtSelect = true;
            }
            else
            {
                if (a != null)
                {
                    if (this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>().ToArray().Length > 1)
                    {
                        moreTxtSelect = false;
                    }
                }
            }
           
            // The URL box follows the same pattern as the title box, using moreUrlSelect. For
            // example, two ads with URLs "a" and "b" set the flag to true and rebind txtShowUrl;
            // two ads that both have "a" clear the flag.
            object valueUrl = FenvitorObjectEditingUtils.GetPropertyValue(FenvitorSublinkAdProperty.SublinkURL.ToString(), this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>().ToArray(), out moreThanOneValue);
            if (moreThanOneValue)
            {
                moreUrlSelect = true;
                this.txtShowUrl.SetSource(this.SelectedObject);
               
             }
            else
            {
                if (valueUrl!=null)
                {
                    if (this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>().ToArray().Length > 1)
                    {
                        moreUrlSelect = false;
                        this.txtShowUrl.SetSource(this.SelectedObject);
                    }
                }
             }

            object b = FenvitorObjectEditingUtils.GetPropertyValue(FenvitorSublinkAdProperty.SublinkURL.ToString(), this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>().ToArray(), out moreThanOneValue);
            if (moreThanOneValue)
            {
                moreUrlSelect = true;
            }
            else
            {
                if (b != null)
                {
                    if (this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>().ToArray().Length > 1)
                    {
                        moreUrlSelect = false;
                    }
                }
            }

            // Binding the combo box to the Pause property gives it the MemoryValue that is
            // compared with the Deleted name just below.
            this.cboPause.SetEditingObjects(this.SelectedObject.SelectedObjects.Cast<FenvitorSublinkAd>(), FenvitorSublinkAdProperty.Pause.ToString());
            // This lock applies only to a single selection. For a multi-selection the same lock is
            // applied afterwards by the loop in SetMutiModelValue.
            if (this.IsSingleSelect &&
                this.cboPause.MemoryValue != null && this.cboPause.MemoryValue == FenvitorObjectStatus.Deleted.ToString())
            {
                this.cboPause.Enabled = false;
                var dic = new Dictionary<FenvitorObjectStatus, string> { { FenvitorObjectStatus.Deleted, "<无法设置>" } };
                this.cboPause.DataSource = new BindingSource { DataSource = dic };//添加枚举下拉列表
            }
            else
            {
                this.cboPause.Enabled = true;
                // The one-item "cannot set" list installed for deleted ads is detected by its
                // Count of 1 and replaced with the full StatusOptions list, so an ad that is not
                // deleted gets its real choices back.
                if (cboPause.DataSource is BindingSource&&((BindingSource)this.cboPause.DataSource).Count==1)
                {
                    this.cboPause.DataSource = new BindingSource { DataSource = FenvitorObjectEditingUtils.StatusOptions };//添加枚举下拉列表
                }
            }
            // This check runs last, so a single locally unsubmitted ad anywhere in the selection
            // disables the combo box, whatever the branches above decided. For example, one new ad
            // among three saved ones disables it.
            if(this.SelectedObject.SelectedObjects.Any(obj=>obj.LocalStatus==SEMObjectStatus.Unsubmitted))
            {
                this.cboPause.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Wired by the designer to the title box. It relies on the sender being a TextBox whose
        /// Tag holds the LengthDisplayItem set in InitializeControlDefaultValue.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            var textbox = sender as TextBox;
            var displayItem = textbox.Tag as LengthDisplayItem;
            this.SetLengthDisplay(textbox, displayItem);
        }

        /// <summary>
        /// The URL box uses the overload with isUrl, which counts the raw text without the wildcard
        /// trimming that title text goes through.
        /// </summary>
        private void txt_TextforUrlChanged(object sender, EventArgs e)
        {
            var textbox = sender as TextBox;
            var displayItem = textbox.Tag as LengthDisplayItem;
            this.SetLengthDisplay(textbox, displayItem, true);
        }

        /// <summary>
        /// No ad is passed here, so DispatchSublink finds the slot of the currently active ad and
        /// writes the typed title into it.
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            string val = this.UserInput.Title;
            DispatchSublink(val);           
        }

        /// <summary>
        /// Maps a slot index to the matching SLnText or SLnURL property of the preview, based on
        /// isUrl. For example, an ad in the third preview slot gets index 2, so its text goes to
        /// SL3Text. Index -1 matches no case and writes nothing; in that case GetSublinkIndex has
        /// already cleared the preview.
        /// </summary>
        private void DispatchSublink(string content,bool isUrl=false,FenvitorSublinkAd ad=null)
        {
            var index = GetSublinkIndex(ad);
            switch(index)
            {
                case 0: 
                    if (!isUrl)
                    {
                        this.apcPreview.PreviewingSubLink.SL1Text = content; 
                    }
                    else
                    {
                        this.apcPreview.PreviewingSubLink.SL1URL = content;
                    }
                    break;
                case 1:
                    if (!isUrl)
                    {
                        this.apcPreview.PreviewingSubLink.SL2Text = content;
                    }
                    else
                    {
                        this.apcPreview.PreviewingSubLink.SL2URL = content;
                    }
                    break;
                case 2: 
                    if (!isUrl)
                    {
                        this.apcPreview.PreviewingSubLink.SL3Text = content;
                    }
                    else
                    {
                        this.apcPreview.PreviewingSubLink.SL3URL = content;
                    }
                    break;
                case 3:
                    if (!isUrl)
                    {
                        this.apcPreview.PreviewingSubLink.SL4Text = content;
                    }
                    else
                    {
                        this.apcPreview.PreviewingSubLink.SL4URL = content;
                    }
                    break;
                case 4: 
                    if (!isUrl)
                    {
                        this.apcPreview.PreviewingSubLink.SL5Text = content;
                    }
                    else
                    {
                        this.apcPreview.PreviewingSubLink.SL5URL = content;
                    }
                    break;
                case 5: 
                    if (!isUrl)
                    {
                        this.apcPreview.PreviewingSubLink.SL6Text = content;
                    }
                    else
                    {
                        this.apcPreview.PreviewingSubLink.SL6URL = content;
                    }
                    break;
                case 6:
                    if (!isUrl)
                    {
                        this.apcPreview.PreviewingSubLink.SL7Text = content;
                    }
                    else
                    {
                        this.apcPreview.PreviewingSubLink.SL7URL = content;
                    }
                    break;
                case 7:
                    if (!isUrl)
                    {
                        this.apcPreview.PreviewingSubLink.SL8Text = content;
                    }
                    else
                    {
                        this.apcPreview.PreviewingSubLink.SL8URL = content;
                    }
                    break;                                       
            }
        }

        /// <summary>
        /// Empties the text and URL of slots 1 through 5, which matches the five-slot limit set by
        /// MaxSublinkViewCount.
        /// </summary>
        private void ClearAdPreview()
        {
            this.apcPreview.PreviewingSubLink.SL1URL = string.Empty;
            this.apcPreview.PreviewingSubLink.SL1Text = string.Empty;
            this.apcPreview.PreviewingSubLink.SL2URL = string.Empty;
            this.apcPreview.PreviewingSubLink.SL2Text = string.Empty;
            this.apcPreview.PreviewingSubLink.SL3URL = string.Empty;
            this.apcPreview.PreviewingSubLink.SL3Text = string.Empty;
            this.apcPreview.PreviewingSubLink.SL4URL = string.Empty;
            this.apcPreview.PreviewingSubLink.SL4Text = string.Empty;
            this.apcPreview.PreviewingSubLink.SL5URL = string.Empty;
            this.apcPreview.PreviewingSubLink.SL5Text = string.Empty;
        }

        /// <summary>
        /// Works out an ad's preview slot using the same order as SetSublinkAdsPreview: first the
        /// uploaded ads (not deleted, positive ID) in ascending ID order, then the unsubmitted ads
        /// in descending ID order, capped at five slots in total. When no ad is given, the active
        /// object is used. If that is not a sublink ad either, the preview is cleared and -1 is
        /// returned.
        /// </summary>
        private int GetSublinkIndex(FenvitorSublinkAd ad = null)
        {
           //0..7
            int index = -1;
            if(ad==null)
            {
                ad = this.SelectedObject.ActiveObject as FenvitorSublinkAd;
            }
            if(ad==null)
            {
                ClearAdPreview();
                return index;
            }
            // For example, uploaded IDs 10, 20 and 30 fill slots 0 to 2. Unsubmitted IDs -1 and -2
            // then take slots 3 and 4, so ad -2 gets index 4.
            var activeSublinkAds = ad.ParentAdGroup.SublinkAds
                .Where(p => p.LocalStatus != SEMObjectStatus.Deleted && p.ID > 0)
                .OrderBy(p =>p.ID).ToList();
           
            var newUnuploadedCreatives = ad.ParentAdGroup.SublinkAds
               .Where(p => p.LocalStatus == SEMObjectStatus.Unsubmitted)
               .OrderByDescending(p =>p.ID).ToList();
            //没有创意是负数,说明无法预览
            int count = 0;
            count = activeSublinkAds.Count;
            //创意顺序先是已上传的，再是本地新创的,且最多只显示5个
            for (int i = 0; i < (count<=MaxSublinkViewCount? count :MaxSublinkViewCount); i++)
            {
                if(ad.ID ==activeSublinkAds[i].ID)
                {
                    index = i;
                }
            }
            // Unsubmitted ads only fill the slots left over. With 3 uploaded ads and 4 unsubmitted
            // ones, the loop bound is 5 - 3 = 2, so only the first two unsubmitted ads get indexes
            // 3 and 4.
            if(count<MaxSublinkViewCount)
            {
                for(int j = 0; j < ((count + newUnuploadedCreatives.Count) <= MaxSublinkViewCount ? newUnuploadedCreatives.Count : MaxSublinkViewCount - count);j++)
                {
                    if(ad.ID == newUnuploadedCreatives[j].ID)
                    {
                        index = j + count;
                    }
                }                
            }            
            return index;
        }

        /// <summary>
        /// 生成所有的预览子链
        /// </summary>
        private void SetSublinkAdsPreview()
        {
            // Clearing first removes any sublinks left from an earlier group that the new group
            // does not overwrite.
            ClearAdPreview();
            var ad = this.SelectedObject.ActiveObject as FenvitorSublinkAd;
            if (ad == null)
            {
                return;
            }
            // Reload is called on the group's collection before it is read, so the ordering below
            // works on the collection's current contents.
            ad.ParentAdGroup.SublinkAds.Reload();
            // These filters and sort orders must stay the same as in GetSublinkIndex. Each
            // DispatchSublink call below looks up its own slot again through GetSublinkIndex, so
            // any difference would put sublinks in the wrong slots.
            var activeSublinkAds =
                ad.ParentAdGroup.SublinkAds.Cast<FenvitorSublinkAd>().Where(
                    p => p.LocalStatus != SEMObjectStatus.Deleted && p.ID > 0).OrderBy(p => p.ID).ToList();
            var newUnuploadedSublinkAds =
                ad.ParentAdGroup.SublinkAds.Cast<FenvitorSublinkAd>().Where(
                    p => p.LocalStatus == SEMObjectStatus.Unsubmitted).OrderByDescending(p => p.ID).ToList();
            //没有创意是负数
            int count = 0;
            count = activeSublinkAds.Count;
            //创意顺序先是已上传的，再是本地新创的
            for (int i = 0; i < (count <= MaxSublinkViewCount ? count : MaxSublinkViewCount); i++)
            {
                DispatchSublink(activeSublinkAds[i].Sublink,false,activeSublinkAds[i]);
                DispatchSublink(activeSublinkAds[i].SublinkURL, true, activeSublinkAds[i]);
            }
            if (count < MaxSublinkViewCount)
            {
                // Same bound as in GetSublinkIndex: all unsubmitted ads if they fit in the free
                // slots, otherwise only 5 - count of them.
                for (int i = 0; i < ((count + newUnuploadedSublinkAds.Count) <= MaxSublinkViewCount?newUnuploadedSublinkAds.Count :MaxSublinkViewCount - count); i++)
                {
                    DispatchSublink(newUnuploadedSublinkAds[i].Sublink, false, newUnuploadedSublinkAds[i]);
                    DispatchSublink(newUnuploadedSublinkAds[i].SublinkURL, true, newUnuploadedSublinkAds[i]);
                }
            }
        }

        /// <summary>
        /// Updates the title counter as "bytes/limit". Nothing happens when there is no selection.
        /// With a single selection, the placeholder and "various" texts count as 0. For example,
        /// "abc中" counts 3 + 2 = 5 bytes and shows "5/14".
        /// </summary>
        private void SetLengthDisplay(TextBox txtSource, LengthDisplayItem item)
        {
            if (this.SelectedObject != null)
            {
                if (this.SelectedObject.SelectMode == SourceMode.Single)
                {
                    // Both placeholders are checked, so the same test works no matter which box's
                    // text is passed in.
                    if (txtSource.Text == defaultInputSublinkUrl || txtSource.Text == defaultInputSublink || txtSource.Text == SR.GetString(SR.Keys.Editor_Various))
                    {
                        //去掉缺省的
                        item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
                    }
                    else
                    {
                        item.LabelItem.Text = this.GetTextLengthDisplayText(this.GetTextLength(txtSource.Text, true), item.MaxLength);
                    }
                }
                else
                {
                    //批量设置模式下 需要在界面加载完毕后  输入
                    if (IsUpdating)
                    {
                        if (!moreTxtSelect)
                        {
                            item.LabelItem.Text = this.GetTextLengthDisplayText(this.GetTextLength(txtSource.Text, true), item.MaxLength);
                        }
                        else
                        {
                            item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
                        }
                    }
                    else
                    {
                        item.LabelItem.Text = this.GetTextLengthDisplayText(this.GetTextLength(txtSource.Text, true), item.MaxLength);
                    }
                }
            }
        }
        /// <summary>
        /// The URL version of the counter. It uses moreUrlSelect instead of moreTxtSelect, and
        /// passes isUrl so GetTextLength counts the raw text without wildcard trimming.
        /// </summary>
        private void SetLengthDisplay(TextBox txtSource, LengthDisplayItem item,bool isUrl)
        {
            if (this.SelectedObject != null)
            {
                if (this.SelectedObject.SelectMode == SourceMode.Single)
                {
                    if (txtSource.Text == defaultInputSublinkUrl || txtSource.Text == defaultInputSublink || txtSource.Text == SR.GetString(SR.Keys.Editor_Various))
                    {
                        //去掉缺省的
                        item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
                    }
                    else
                    {
                        // Every call in this overload passes ignoreRedFloat as true, so braces in
                        // the URL count toward the 1017-byte limit.
                        item.LabelItem.Text = this.GetTextLengthDisplayText(this.GetTextLength(txtSource.Text, true,true), item.MaxLength);
                    }
                }
                else
                {
                    //批量设置模式下 需要在界面加载完毕后  输入
                    if (IsUpdating)
                    {
                        if (!moreUrlSelect)
                        {
                            item.LabelItem.Text = this.GetTextLengthDisplayText(this.GetTextLength(txtSource.Text, true,true), item.MaxLength);
                        }
                        else
                        {
                            item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
                        }
                    }
                    else
                    {
                        item.LabelItem.Text = this.GetTextLengthDisplayText(this.GetTextLength(txtSource.Text, true,true), item.MaxLength);
                    }
                }
            }
        }

        /// <summary>
        /// UserInput.LinkUrl reads the same txtShowUrl box as ShowUrl. The typed URL goes into the
        /// active ad's SLnURL preview slot.
        /// </summary>
        private void txtShowUrl_TextChanged(object sender, EventArgs e)
        {
            DispatchSublink(UserInput.LinkUrl,true);
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboPause control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboPause_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard skips index -1, which SetNoneModelValue sets, and any change made while
            // IsUpdating is true, so that only a selection the user makes is written as the Pause
            // value.
            if (cboPause.SelectedIndex != -1 && !IsUpdating)
            {
                SetObjectProperty(FenvitorSublinkAdProperty.Pause.ToString(), cboPause.SelectedValue);
            }
        }
        #region
        /// <summary>
        /// Floats the red.
        /// </summary>
        /// <param name="txt">The TXT.</param>
        private void FloatRed(TextBox txt)
        {
            // Focus comes first so the selection being read belongs to this box. For example, with
            // "abcdef" and "cd" selected (start 2, length 2), the text becomes "ab{cd}ef". With an
            // empty selection, "{}" is inserted at the caret.
            txt.Focus();
            string preStr = "{";
            string postStr = "}";
            int start = txt.SelectionStart;
            int length = txt.SelectionLength;
            string txtContent = txt.Text;
            StringBuilder sb = new StringBuilder();
            sb.Append(txtContent.Substring(0, start));
            sb.Append(preStr);
            sb.Append(txtContent.Substring(start, length));
            sb.Append(postStr);
            sb.Append(txtContent.Substring(start + length));
            //show the contents after the operation
            txt.Text = sb.ToString();
            // The caret ends up just after the opening brace, at the start of the wrapped text,
            // with nothing selected. In the example above that is position 3.
            txt.SelectionStart = start + preStr.Length;
            txt.SelectionLength = 0;
        }
        /// <summary>
        /// Handles the Click event of the btnFloatRedTitle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnFloatRedTitle_Click(object sender, EventArgs e)
        {
            FloatRed(this.txtTitle);
        }
        #endregion

        /// <summary>
        /// Counts GB2312 bytes: one per ASCII character and two per Chinese character. The text is
        /// first passed through TrimWildcardAndEnterWithOutKuohao. Braces are removed only when
        /// ignoreRedFloat is false, and every caller in the title counter passes true.
        /// </summary>
        private int GetTextLength(string text, bool ignoreRedFloat)
        {
            //Get rid of any [].
            text = FenvitorSyntaxUtility.TrimWildcardAndEnterWithOutKuohao(text);

            if (!ignoreRedFloat)
            {
                text = GetInvariantText(text);
            }

            // The limits 14 and 1017 are byte counts, not character counts. Seven Chinese
            // characters (14 bytes) already reach the title limit.
            return Encoding.GetEncoding("GB2312").GetByteCount(text);
        }

        private int GetTextLength(string text, bool ignoreRedFloat,bool isUrl)
        {            
            if (!ignoreRedFloat&&!isUrl)
            {
                text = GetInvariantText(text);
            }
                    
            return Encoding.GetEncoding("GB2312").GetByteCount(text);
        }


        /// <summary>
        /// Removes each balanced pair of braces and keeps the text inside them. For example,
        /// "a{bc}d{e}" becomes "abcde": the first pass appends "a" and "bc", and the second appends
        /// "d" and "e". A null or empty string is returned unchanged.
        /// </summary>
        private string GetInvariantText(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                string preStr = "{";
                string postStr = "}";
                int startIndex = text.IndexOf(preStr);
                int endIndex;

                int noneWildcardTextStart = 0;
                StringBuilder noneWildcardTextBuilder = new StringBuilder();

                // 计算每一个红浮词内的内容 取并集
                while (startIndex >= 0 && (endIndex = text.IndexOf(postStr, startIndex)) > 0)
                {
                    noneWildcardTextBuilder.Append(text.Substring(noneWildcardTextStart, startIndex - noneWildcardTextStart));
                    noneWildcardTextBuilder.Append(text.Substring(startIndex + 1, endIndex - startIndex - 1));

                    noneWildcardTextStart = endIndex + 1;
                    // The search for the next "{" continues from the closing brace, so text
                    // between two pairs is copied as-is by the next iteration.
                    startIndex = text.IndexOf(preStr, endIndex);
                }

                // Copies whatever follows the last closing brace. In "a{b}" the start position
                // equals the text length, so nothing is appended.
                if (noneWildcardTextStart >= 0 && noneWildcardTextStart < text.Length)
                {
                    noneWildcardTextBuilder.Append(text.Substring(noneWildcardTextStart));
                }

                text = noneWildcardTextBuilder.ToString();
            }

            return text;
        }

        /// <summary>
        /// 获取长度字符串.
        /// </summary>
        /// <param name="len">The len.</param>
        /// <param name="max">The max.</param>
        /// <returns>System.String.</returns>
        private string GetTextLengthDisplayText(int len, int max)
        {
            // For example, len 5 and max 14 give "5/14".
            return string.Format("{0}/{1}", len, max);
        }
        #region Editing methods
        /// <summary>
        /// Appends the text.
        /// </summary>
        public void AppendText()
        {
            // When the dialog is accepted, each matched object is edited. If the dialog asks for
            // new objects, a clone is made first, given the original's LocalStatus, and put in the
            // list in place of the original. The edit then goes to the clone and the original is
            // left unchanged. The list passed to TextAppended therefore holds the objects that
            // were actually edited.
            using (AdvancedAppendTextDialog dialog = new AdvancedAppendTextDialog(base.SelectedObject.SelectedObjects, DisplayTextPropertyMapping))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    List<SEMObjectBase> matchedObjectsList = dialog.MatchedObjects.ToList();
                    List<string> oldValuesList = new List<string>(matchedObjectsList.Count);

                    for (int i = 0; i < matchedObjectsList.Count; i++)
                    {
                        if (dialog.IsCreateNew)
                        {
                            //create new object (move old object to dustbin)
                            SEMObjectBase newObject = matchedObjectsList[i].Clone(true);
                            newObject.LocalStatus = matchedObjectsList[i].LocalStatus;
                            matchedObjectsList[i] = newObject;
                        }
                        // The AppendText overload returns the text it wrote, so the list named
                        // oldValuesList actually holds the resulting values, one per matched
                        // object and in the same order.
                        oldValuesList.Add(AppendText(matchedObjectsList[i], dialog.SEMProperty, dialog.AppendText, dialog.IsAppendBefore));
                    }

                    OnTextAppended(new AdvancedEditEventArgs(matchedObjectsList, dialog.PropertyName, oldValuesList, dialog.IsCreateNew));
                }
            }
        }

        /// <summary>
        /// Appends the text.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="property">The property.</param>
        /// <param name="appendText">The append text.</param>
        /// <param name="isAppendBefore">if set to <c>true</c> [is append before].</param>
        /// <returns>System.String.</returns>
        public string AppendText(SEMObjectBase obj, SEMObjectPropertyDescription property, string appendText, bool isAppendBefore)
        {
            // A null property value is treated as empty, so appending "X" to a missing value gives
            // just "X".
            string sourceText = (obj.GetPropertyValue(property.PropertyName) ?? string.Empty).ToString();
            string targetText = string.Empty;

            // The URL-prefix handling applies only to prepends on Text_Url properties. The prefix
            // is taken from the source text either way. If appendText already starts with an http
            // prefix, it replaces the source's prefix. Otherwise appendText is inserted right
            // after the source's prefix.
            if (isAppendBefore && property.PropertyType == SEMObjectPropertyValueType.Text_Url)
            {
                if (SEMObjectExtensionUtils.IsHttpPrefix(appendText))
                {
                    /***
                     * 如果插入的字符串中含有http://,且sourceText中也含有http://,
                     * 则只保留插入字符串的头部http://,去掉sourceText中的http://,然后再插入。
                     * 
                     * 如果不含有http://,则直接正常逻辑后插入
                     * */
                    string sourceHttpPrefix = SEMObjectExtensionUtils.GetHttpPrefix(sourceText);
                    targetText = appendText + sourceText.Substring(sourceHttpPrefix.Length);
                }
                else
                {
                    /***
                     * 如果插入的字符串中不含有http://,且sourceText中也含有http://,
                     * 则把http://加到插入字符串作为插入字符串的头部,去掉sourceText中的http://,然后再插入。
                     * 
                     * 如果sourceText不含有http://,则直接正常逻辑后插入
                     * */

                    //判断插入字符串是否含有http://, 如果判定含有http://，则直接把插入放在前面，如果不含有http://，则把http://放在最前面
                    string sourceHttpPrefix = SEMObjectExtensionUtils.GetHttpPrefix(sourceText);
                    targetText = sourceText.Insert(sourceHttpPrefix.Length, appendText);
                }

            }
            else
            {
                // Plain case: with source "abc" and text "X", a prepend gives "Xabc" and an append
                // gives "abcX".
                targetText = isAppendBefore ? appendText + sourceText : sourceText + appendText;
            }

            // The object is updated before the value is returned, so by the time TextAppended is
            // raised every listed object already holds its new text.
            obj.SetPropertyValue(property.PropertyName, targetText);

            return targetText;
        }

        /// <summary>
        /// The <see cref="TextAppended" /> event.
        /// </summary>
        private readonly static object EventTextAppended = new object();

        /// <summary>
        /// Event raised when the append text action is done.
        /// </summary>
        [Description("Event raised when the append text action is done.")]
        [Category("Action")]
        public event AdvancedEditEventHandler TextAppended
        {
            // The handlers are stored in the component's Events list under a static key object.
            // Each event has its own key, so the three events never share handlers.
            add { Events.AddHandler(EventTextAppended, value); }
            remove { Events.RemoveHandler(EventTextAppended, value); }
        }

        /// <summary>
        /// Raises the <see cref="TextAppended" /> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
        protected virtual void OnTextAppended(AdvancedEditEventArgs e)
        {
            // The lookup returns null when nobody has subscribed, and then raising the event does
            // nothing.
            AdvancedEditEventHandler handler = (AdvancedEditEventHandler)Events[EventTextAppended];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Replaces the text.
        /// </summary>
        public void ReplaceText()
        {
            // Follows the same flow as AppendText. Note that this dialog exposes the clone option
            // as CreateNew, not IsCreateNew.
            using (AdvancedReplaceTextDialog dialog = new AdvancedReplaceTextDialog(base.SelectedObject.SelectedObjects, DisplayTextPropertyMapping))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    List<SEMObjectBase> matchedObjectsList = dialog.MatchedObjects.ToList();
                    List<string> oldValuesList = new List<string>(matchedObjectsList.Count);

                    for (int i = 0; i < matchedObjectsList.Count; i++)
                    {
                        if (dialog.CreateNew)
                        {
                            //create new object (move old object to dustbin)
                            SEMObjectBase newObject = matchedObjectsList[i].Clone(true);
                            newObject.LocalStatus = matchedObjectsList[i].LocalStatus;
                            matchedObjectsList[i] = newObject;
                        }
                        // As with appending, the value collected here is the text after
                        // replacement, not the previous one.
                        oldValuesList.Add(ReplaceText(matchedObjectsList[i], dialog.Regex, dialog.PropertyName, dialog.ReplaceText));
                    }

                    OnTextReplaced(new AdvancedEditEventArgs(matchedObjectsList, dialog.PropertyName, oldValuesList, dialog.CreateNew));
                }

            }
        }

        /// <summary>
        /// 高级文字修改.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="regex">The regex.</param>
        /// <param name="property">The property.</param>
        /// <param name="replacement">The replacement.</param>
        /// <returns>System.String.</returns>
        private string ReplaceText(SEMObjectBase obj, Regex regex, string property, string replacement)
        {
            // If obj, regex or property is null, the empty string set here is returned and nothing
            // is written.
            string oldValue = string.Empty;

            //Return an empty string if obj is null.
            if (obj != null && regex != null && property != null)
            {
                // The "as string" cast gives null for a missing or non-string value. In that case
                // nothing is written and null is returned instead of the empty string.
                oldValue = obj.GetPropertyValue(property) as string;

                if (oldValue != null)
                {
                    // Regex.Replace replaces every match. For example, pattern "a" with
                    // replacement "b" turns "banana" into "bbnbnb", and that result is stored and
                    // returned.
                    oldValue = regex.Replace(oldValue, replacement);

                    obj.SetPropertyValue(property, oldValue);
                }
            }

            return oldValue;
        }
        /// <summary>
        /// The <see cref="TextReplaced" /> event.
        /// </summary>
        private readonly static object EventTextReplaced = new object();

        /// <summary>
        /// Event raised when the replace text action is done.
        /// </summary>
        [Description("Event raised when the replace text action is done.")]
        [Category("Action")]
        public event AdvancedEditEventHandler TextReplaced
        {
            add { Events.AddHandler(EventTextReplaced, value); }
            remove { Events.RemoveHandler(EventTextReplaced, value); }
        }

        /// <summary>
        /// Raises the <see cref="TextReplaced" /> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
        protected virtual void OnTextReplaced(AdvancedEditEventArgs e)
        {
            AdvancedEditEventHandler handler = (AdvancedEditEventHandler)Events[EventTextReplaced];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Changes the URL.
        /// </summary>
        public void ChangeUrl()
        {
            // Only the SublinkURL property is offered, with its display caption.
            Dictionary<string, string> properties = new Dictionary<string, string>();
            properties.Add("SublinkURL", "比翼子链URL");

            using (AdvancedChangeUrlDialog dialog = new AdvancedChangeUrlDialog(base.SelectedObject.SelectedObjects, properties))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    List<SEMObjectBase> matchedObjectsList = dialog.MatchedObjects.ToList();
                    // One UrlChanged event is raised for each property the user picked, each with
                    // its own values list. The objects are never cloned, so the create-new flag is
                    // always false.
                    foreach (string obj in dialog.Properties)
                    {
                        List<string> oldValuesList = new List<string>(matchedObjectsList.Count);
                        for (int i = 0; i < matchedObjectsList.Count; i++)
                        {
                            // Unlike AppendText and ReplaceText, the ChangeUrl overload never
                            // calls SetPropertyValue. The computed URLs reach subscribers only
                            // through this list.
                            oldValuesList.Add(ChangeUrl(matchedObjectsList[i], dialog.ChangeType, dialog.ChangeText, obj, dialog.Regex));
                        }

                        OnUrlChanged(new AdvancedEditEventArgs(matchedObjectsList, obj, oldValuesList, false));
                    }

                }
            }
        }

        /// <summary>
        /// 改变URl.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="changeType">Type of the change.</param>
        /// <param name="changeText">The change text.</param>
        /// <param name="property">The property.</param>
        /// <param name="regex">The regex.</param>
        /// <returns>System.String.</returns>
        private string ChangeUrl(SEMObjectBase obj, UrlChangeType changeType, string changeText, string property, Regex regex)
        {
            string oldValue = string.Empty;

            // If obj is null, changeType is undefined, or changeText or property is empty, an
            // empty string is returned. Delete also requires a non-empty changeText.
            if (obj != null && Enum.IsDefined(typeof(UrlChangeType), changeType)
               && !string.IsNullOrEmpty(changeText) && !string.IsNullOrEmpty(property))
            {
                //Return an empty string if obj is null.
                oldValue = obj.GetPropertyValue(property) as string;

                switch (changeType)
                {
                    // Replace returns changeText. Append concatenates, so a null old value gives
                    // just changeText. Delete returns null. A defined type not listed here leaves
                    // the old value as it is.
                    case UrlChangeType.Replace:
                        oldValue = changeText;
                        break;
                    case UrlChangeType.Append:
                        oldValue = oldValue + changeText;
                        break;
                    case UrlChangeType.Delete:
                        oldValue = null;
                        break;
                    // DeleteParam runs only on a non-empty URL. At most two matches of the
                    // dialog's regex are replaced. A match that ends with "&" is reduced to its
                    // first character, and any other match is removed.
                    case UrlChangeType.DeleteParam:
                        if (!string.IsNullOrEmpty(oldValue))
                        {
                            //获取需要删除项的前一组键值对
                            oldValue = regex.Replace(oldValue, p =>
                            {
                                var s = p.Value;
                                //若后面有&，则去掉后面的&
                                if (s.EndsWith("&"))
                                    return s.Substring(0, 1);
                                //若后面没有&直接删除
                                return string.Empty;
                            }, 2);
                            //若第一个?被删除，需加上
                            if (!oldValue.Contains("?"))
                            {
                                // If removing a parameter also removed the "?", the first "&" (one
                                // with only non-& characters before it) becomes "?". For example,
                                // "a.cn&x=1" becomes "a.cn?x=1".
                                oldValue = Regex.Replace(oldValue, "(?<=^[^&]*)&", "?");
                            }
                        }
                        break;
                }
            }
            return oldValue;
        }

        /// <summary>
        /// The <see cref="UrlChanged" /> event.
        /// </summary>
        private readonly static object EventUrlChanged = new object();
        /// <summary>
        /// Event raised when the url change action is done.
        /// </summary>
        [Description("Event raised when the append text action is done.")]
        [Category("Action")]
        public event AdvancedEditEventHandler UrlChanged
        {
            add { Events.AddHandler(EventUrlChanged, value); }
            remove { Events.RemoveHandler(EventUrlChanged, value); }
        }

        /// <summary>
        /// Raises the <see cref="UrlChanged" /> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
        protected virtual void OnUrlChanged(AdvancedEditEventArgs e)
        {
            AdvancedEditEventHandler handler = (AdvancedEditEventHandler)Events[EventUrlChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region 控件
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl" /> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization. The base class then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.adStatusTextLabel = new Label();
            this.lblStatus = new Label();
            this.lblTitle = new Label();
            this.lblShowUrl = new Label();
            this.cboPause = new SEMObjectComboBox();
            this.lblPause = new Label();
            this.lkbAdvanceURlChange = new LinkLabel();
            this.lkbAppendText = new LinkLabel();
            this.lkbReplaceText = new LinkLabel();
            this.txtStatus = new Label();
            this.pnlBody = new Panel();
            this.txtShowUrl = new GenericSEMObjectInputTypeEditor();
            this.txtTitle = new GenericSEMObjectInputTypeEditor();
            this.lblShowUrlLength = new Label();
            this.lblTitleLength = new Label();
            this.label1 = new Label();
            this.apcPreview = new SubLinkPreviewControl();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // adStatusTextLabel
            // 
            this.adStatusTextLabel.AccessibleName = "adStatusTextLabel";
            this.adStatusTextLabel.Location = new Point(73, 358);
            this.adStatusTextLabel.Margin = new Padding(2, 0, 2, 0);
            this.adStatusTextLabel.Name = "adStatusTextLabel";
            this.adStatusTextLabel.Size = new Size(87, 20);
            this.adStatusTextLabel.TabIndex = 1;
            this.adStatusTextLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.AccessibleName = "";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Margin = new Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(67, 14);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "子链状态：";
            this.lblStatus.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleName = "";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(12, 44);
            this.lblTitle.Margin = new Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(67, 14);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "子链文字：";
            this.lblTitle.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblShowUrl
            // 
            this.lblShowUrl.AccessibleName = "";
            this.lblShowUrl.AutoSize = true;
            this.lblShowUrl.Location = new Point(12, 81);
            this.lblShowUrl.Margin = new Padding(2, 0, 2, 0);
            this.lblShowUrl.Name = "lblShowUrl";
            this.lblShowUrl.Size = new Size(67, 14);
            this.lblShowUrl.TabIndex = 14;
            this.lblShowUrl.Text = "子链链接：";
            this.lblShowUrl.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cboPause
            // 
            this.cboPause.AccessibleName = "";
            this.cboPause.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cboPause.DifferentValueDisplayText = "";
            this.cboPause.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPause.FormattingEnabled = true;
            this.cboPause.Location = new Point(622, 6);
            this.cboPause.Margin = new Padding(2);
            this.cboPause.Name = "cboPause";
            this.cboPause.Size = new Size(89, 22);
            this.cboPause.TabIndex = 23;
            this.cboPause.SelectedIndexChanged += new EventHandler(this.cboPause_SelectedIndexChanged);
            // 
            // lblPause
            // 
            this.lblPause.AccessibleName = "";
            this.lblPause.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblPause.AutoSize = true;
            this.lblPause.Location = new Point(543, 9);
            this.lblPause.Margin = new Padding(2, 0, 2, 0);
            this.lblPause.Name = "lblPause";
            this.lblPause.Size = new Size(72, 14);
            this.lblPause.TabIndex = 22;
            this.lblPause.Text = "启用/暂停：";
            this.lblPause.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lkbAdvanceURlChange
            // 
            this.lkbAdvanceURlChange.AccessibleName = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lkbAdvanceURlChange.AutoSize = true;
            this.lkbAdvanceURlChange.Location = new Point(543, 98);
            this.lkbAdvanceURlChange.Margin = new Padding(2, 0, 2, 0);
            this.lkbAdvanceURlChange.Name = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Size = new Size(79, 14);
            this.lkbAdvanceURlChange.TabIndex = 26;
            this.lkbAdvanceURlChange.TabStop = true;
            this.lkbAdvanceURlChange.Text = "高级网址更改";
            this.lkbAdvanceURlChange.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lkbAppendText
            // 
            this.lkbAppendText.AccessibleName = "lkbAppendText";
            this.lkbAppendText.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lkbAppendText.AutoSize = true;
            this.lkbAppendText.Location = new Point(543, 65);
            this.lkbAppendText.Margin = new Padding(2, 0, 2, 0);
            this.lkbAppendText.Name = "lkbAppendText";
            this.lkbAppendText.Size = new Size(67, 14);
            this.lkbAppendText.TabIndex = 25;
            this.lkbAppendText.TabStop = true;
            this.lkbAppendText.Text = "前后缀插入";
            this.lkbAppendText.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lkbReplaceText
            // 
            this.lkbReplaceText.AccessibleName = "lkbReplaceText";
            this.lkbReplaceText.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lkbReplaceText.AutoSize = true;
            this.lkbReplaceText.Location = new Point(543, 37);
            this.lkbReplaceText.Margin = new Padding(2, 0, 2, 0);
            this.lkbReplaceText.Name = "lkbReplaceText";
            this.lkbReplaceText.Size = new Size(55, 14);
            this.lkbReplaceText.TabIndex = 24;
            this.lkbReplaceText.TabStop = true;
            this.lkbReplaceText.Text = "文字替换";
            this.lkbReplaceText.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtStatus
            // 
            this.txtStatus.AccessibleName = "";
            this.txtStatus.AutoSize = true;
            this.txtStatus.ForeColor = Color.Black;
            this.txtStatus.Location = new Point(86, 12);
            this.txtStatus.Margin = new Padding(2, 0, 2, 0);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new Size(31, 14);
            this.txtStatus.TabIndex = 1;
            this.txtStatus.Text = "有效";
            this.txtStatus.TextAlign = ContentAlignment.BottomLeft;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.txtStatus);
            this.pnlBody.Controls.Add(this.lblStatus);
            this.pnlBody.Controls.Add(this.txtShowUrl);
            this.pnlBody.Controls.Add(this.txtTitle);
            this.pnlBody.Controls.Add(this.lblShowUrlLength);
            this.pnlBody.Controls.Add(this.lblTitleLength);
            this.pnlBody.Controls.Add(this.label1);
            this.pnlBody.Controls.Add(this.lkbAdvanceURlChange);
            this.pnlBody.Controls.Add(this.apcPreview);
            this.pnlBody.Controls.Add(this.lkbAppendText);
            this.pnlBody.Controls.Add(this.lkbReplaceText);
            this.pnlBody.Controls.Add(this.cboPause);
            this.pnlBody.Controls.Add(this.lblPause);
            this.pnlBody.Controls.Add(this.lblTitle);
            this.pnlBody.Controls.Add(this.lblShowUrl);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new Size(716, 230);
            this.pnlBody.TabIndex = 29;
            // 
            // txtShowUrl
            // 
            this.txtShowUrl.AccessibleName = "txtName";
            this.txtShowUrl.AllowNullValue = false;
            this.txtShowUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtShowUrl.DefaultMultiDisplayText = null;
            this.txtShowUrl.DefaultSingleDisplayText = null;
            this.txtShowUrl.Location = new Point(86, 78);
            this.txtShowUrl.Margin = new Padding(2);
            this.txtShowUrl.MaxByteLength = 0;
            this.txtShowUrl.MaxLength = 100;
            this.txtShowUrl.Name = "txtShowUrl";
            this.txtShowUrl.Size = new Size(386, 22);
            this.txtShowUrl.TabIndex = 30;
            this.txtShowUrl.TextChanged += new EventHandler(this.txt_TextforUrlChanged);
            // 
            // txtTitle
            // 
            this.txtTitle.AccessibleName = "txtName";
            this.txtTitle.AllowNullValue = false;
            this.txtTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTitle.DefaultMultiDisplayText = null;
            this.txtTitle.DefaultSingleDisplayText = null;
            this.txtTitle.Location = new Point(86, 42);
            this.txtTitle.Margin = new Padding(2);
            this.txtTitle.MaxByteLength = 0;
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(386, 22);
            this.txtTitle.TabIndex = 27;
            this.txtTitle.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // lblShowUrlLength
            // 
            this.lblShowUrlLength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblShowUrlLength.AutoSize = true;
            this.lblShowUrlLength.Location = new Point(477, 81);
            this.lblShowUrlLength.Name = "lblShowUrlLength";
            this.lblShowUrlLength.Size = new Size(47, 14);
            this.lblShowUrlLength.TabIndex = 16;
            this.lblShowUrlLength.Text = "0/1024";
            // 
            // lblTitleLength
            // 
            this.lblTitleLength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTitleLength.AutoSize = true;
            this.lblTitleLength.Location = new Point(477, 44);
            this.lblTitleLength.Name = "lblTitleLength";
            this.lblTitleLength.Size = new Size(33, 14);
            this.lblTitleLength.TabIndex = 5;
            this.lblTitleLength.Text = "0/14";
            // 
            // label1
            // 
            this.label1.AccessibleName = "";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 129);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 14);
            this.label1.TabIndex = 20;
            this.label1.Text = "创意预览：";
            this.label1.TextAlign = ContentAlignment.BottomLeft;
            // 
            // apcPreview
            // 
            this.apcPreview.Font = new Font("Tahoma", 9F);
            this.apcPreview.IsPCorMove = SubLinkPreviewStyleForDevice.PC;
            this.apcPreview.Location = new Point(85, 105);
            this.apcPreview.Margin = new Padding(2, 3, 2, 3);
            this.apcPreview.Name = "apcPreview";
            this.apcPreview.PreviewingSubLink.Description1 = "创意描述1";
            this.apcPreview.PreviewingSubLink.LinkUrl = "http://www.so.com";
            this.apcPreview.PreviewingSubLink.ShowUrl = "www.so.com";
            this.apcPreview.PreviewingSubLink.Title = "奇虎推广创意标题";
            this.apcPreview.Size = new Size(680, 122);
            this.apcPreview.TabIndex = 21;
            // 
            // FenvitorSublinkAdEditor
            // 
            this.AccessibleName = "";
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.adStatusTextLabel);
            this.Font = new Font("Tahoma", 9F);
            this.Margin = new Padding(2);
            this.MinimumSize = new Size(710, 230);
            this.Name = "FenvitorSublinkAdEditor";
            this.Size = new Size(716, 230);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The components
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The adStatusTextLabel
        /// </summary>
        private Label adStatusTextLabel;
        /// <summary>
        /// The lbl status
        /// </summary>
        private Label lblStatus;
        /// <summary>
        /// The lbl title
        /// </summary>
        private Label lblTitle;        
        /// <summary>
        /// The txt title
        /// </summary>
        private GenericSEMObjectInputTypeEditor txtTitle;
        /// <summary>
        /// 子链链接
        /// </summary>
        private Label lblShowUrl;
        /// <summary>
        /// The CBO pause
        /// </summary>
        private SEMObjectComboBox cboPause;
        /// <summary>
        /// The lbl pause
        /// </summary>
        private Label lblPause;
        /// <summary>
        /// The LKB advance u rl change
        /// </summary>
        private LinkLabel lkbAdvanceURlChange;
        /// <summary>
        /// The LKB append text
        /// </summary>
        private LinkLabel lkbAppendText;
        /// <summary>
        /// The LKB replace text
        /// </summary>
        private LinkLabel lkbReplaceText;
        /// <summary>
        /// 主体
        /// </summary>
        private Panel pnlBody;

        /// <summary>
        /// The preview caption label
        /// </summary>
        private Label label1;
        /// <summary>
        /// The lbl show URL length
        /// </summary>
        private Label lblShowUrlLength;
        /// <summary>
        /// The lbl title length
        /// </summary>
        private Label lblTitleLength;
        /// <summary>
        /// The TXT status
        /// </summary>
        private Label txtStatus;
        /// <summary>
        /// The TXT show URL
        /// </summary>
        private GenericSEMObjectInputTypeEditor txtShowUrl;

        /// <summary>
        /// The apc preview
        /// </summary>
        private SubLinkPreviewControl apcPreview;

        #region 长度类
        /// <summary>
        /// The lengthaleLabelItem structure which used to set the characters left label.
        /// </summary>
        public class LengthDisplayItem
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="LengthDisplayItem"/> class.
            /// </summary>
            /// <param name="label">The label.</param>
            /// <param name="maxLength">Length of the max.</param>
            public LengthDisplayItem(Label label, int maxLength)
            {
                // SetLengthDisplay reads both values on every text change to build the
                // "bytes/limit" text.
                LabelItem = label;
                MaxLength = maxLength;
            }

            /// <summary>
            /// Gets the label item.
            /// </summary>
            /// <value>The label item.</value>
            public Label LabelItem { get; private set; }

            /// <summary>
            /// Gets the maximum allowed length.
            /// </summary>
            /// <value>The length of the max.</value>
            public int MaxLength { get; private set; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Class UserInputInfo.
        /// </summary>
        public class UserInputInfo
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="UserInputInfo"/> class.
            /// </summary>
            /// <param name="owner">The owner.</param>
            /// <exception cref="System.ArgumentNullException">owner</exception>
            public UserInputInfo(FenvitorSublinkAdEditor owner)
            {
                if (owner == null)
                {
                    // An owner is required because every property below reads its controls.
                    throw new ArgumentNullException("owner");
                }

                Owner = owner;
            }

            /// <summary>
            /// Gets the owner.
            /// </summary>
            /// <value>The owner.</value>
            [Browsable(false)]
            public FenvitorSublinkAdEditor Owner { get; private set; }

            /// <summary>
            /// Gets the title.
            /// </summary>
            /// <value>The title.</value>
            public string Title { get { return GetTextBoxValue(Owner.txtTitle); } }

            /// <summary>
            /// Gets the description1.
            /// </summary>
            /// <value>The description1.</value>
            public string Description1 { get { return "创意描述1"; } }

            /// <summary>
            /// Gets the description2.
            /// </summary>
            /// <value>The description2.</value>
            public string Description2 { get { return string.Empty; } }

            /// <summary>
            /// Gets the display URL.
            /// </summary>
            /// <value>The display URL.</value>
            public string ShowUrl { get { return GetTextBoxValue(Owner.txtShowUrl); } }

            /// <summary>
            /// Gets the URL.
            /// </summary>
            /// <value>The URL.</value>
            public string LinkUrl { get { return GetTextBoxValue(Owner.txtShowUrl); } }
            /// <summary>
            /// Gets the text box value.
            /// </summary>
            /// <param name="edit">The edit.</param>
            /// <returns>System.String.</returns>
            private string GetTextBoxValue(GenericSEMObjectInputTypeEditor edit)
            {
                // When called from a thread other than the UI thread, the call is marshalled
                // through Invoke and runs this same method again on the UI thread, where it takes
                // the else branch.
                if (edit.InvokeRequired)
                {
                    return edit.Invoke(new Func<GenericSEMObjectInputTypeEditor, string>(GetTextBoxValue), edit) as string;
                }
                else
                {
                    string value = edit.Text;
                    // The text is compared case-insensitively with the box's default single and
                    // multi display texts, and a match returns an empty string. With the null
                    // values InitializeComponent assigns, no non-null text matches, so the text
                    // passes through unchanged.
                    if (string.Equals(edit.DefaultSingleDisplayText, value, StringComparison.InvariantCultureIgnoreCase) || string.Equals(edit.DefaultMultiDisplayText, value, StringComparison.InvariantCultureIgnoreCase))
                    {
                        value = string.Empty;
                    }

                    return value;
                }
            }
        }
    }
}
