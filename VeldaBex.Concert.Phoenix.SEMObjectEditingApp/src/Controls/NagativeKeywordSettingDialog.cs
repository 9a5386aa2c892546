/*
 * Edits two keyword lists: a multi-line negative keyword box and a hidden exact-match box. The
 * constructor fills both from arrays and sets "(count/limit)" labels. The TextChanged handlers
 * keep those labels current while the user types. GetDistinctWords splits text into trimmed,
 * de-duplicated, non-blank lines and backs both the NagativeKeywords result and the close-time
 * checks. OnFormClosing rewrites the box to its distinct words on every close. When the result is
 * OK, it also checks the count and the per-word byte length, and if either check fails it shows
 * lblError/picError and cancels the close.
 */
#region

using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using VeldaBex.Concert.StringManagement.Phoenix;
using VeldaBex.Concert.Static.Properties;

#endregion

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public partial class NagativeKeywordSettingDialog : Form
    {
        /// <summary>
        /// Shared by both count labels, e.g. 3 words against a limit of 200 gives "(3/200)".
        /// </summary>
        private const string COUNT_FORMAT = "({0}/{1})";

        /// <summary>
        /// A limit on the number of negative keywords, not on their length; it feeds the count
        /// label, the description text and the close-time count check.
        /// </summary>
        private const int NAGATIVE_KEYWORD_MAX_LENGTH = 200;
        private const int EXACT_NAGATIVE_KEYWORD_MAX_LENGTH = 100;
        /// <summary>
        /// A GB2312 byte limit per keyword: a Chinese character takes 2 bytes and an ASCII letter
        /// 1, so 40 bytes allows 20 Chinese characters or 40 English letters.
        /// </summary>
        private const int KEYWORD_CHAR_MAX_LENGTH = 40;
        private const int KEYWORD_MAX_CHINESE_LENGTH = 20;
        private const int KEYWORD_MAX_ENGLISH_LENGTH = 40;
        /// <summary>
        /// A format template that the constructor fills in place, so after construction it holds
        /// the finished message rather than a pattern.
        /// </summary>
        private string NAGATIVE_KEYWORD_BEYOND_COUNT_MSG = "否定关键词应在{0}个以内。";

        private string NAGATIVE_KEYWORD_BEYOND_LENGTH_MSG = "每个否定关键词应该在{0}个汉字或{1}个英文之内。";

        public NagativeKeywordSettingDialog()
            : this(new string[] { }, new string[] { })
        {
        }

        /// <summary>
        /// The message templates are formatted first. ApplyResource must run after
        /// InitializeComponent because it writes to the controls created there. InitializeControls
        /// then sets the box texts, which fires the TextChanged handlers before the count labels'
        /// Tag is set.
        /// </summary>
        public NagativeKeywordSettingDialog(string[] nagativeKeywords, string[] exactNagativeKeywords)
        {

            NAGATIVE_KEYWORD_BEYOND_COUNT_MSG = string.Format(NAGATIVE_KEYWORD_BEYOND_COUNT_MSG, NAGATIVE_KEYWORD_MAX_LENGTH);
            NAGATIVE_KEYWORD_BEYOND_LENGTH_MSG = string.Format(NAGATIVE_KEYWORD_BEYOND_LENGTH_MSG, KEYWORD_MAX_CHINESE_LENGTH, KEYWORD_CHAR_MAX_LENGTH);
            InitializeComponent();
            ApplyResource();
            InitializeControls(nagativeKeywords, exactNagativeKeywords);

        }

        /// <summary>
        /// Each count label's Tag holds the last counted value that the TextChanged handlers
        /// compare against. Here Tag is set from the raw array length, so duplicates are counted
        /// until the user edits the text.
        /// </summary>
        private void InitializeControls(string[] nagativeKeywords, string[] exactNagativeKeywords)
        {
            StringBuilder sb = new StringBuilder();
            if (nagativeKeywords != null && nagativeKeywords.Length > 0)
            {
                
                this.rtbNagativeKeywords.Text = string.Join(Environment.NewLine, nagativeKeywords);
            }
            else
            {
                this.rtbNagativeKeywords.Text = string.Empty;
            }

            sb.Length = 0;
            if (exactNagativeKeywords != null && exactNagativeKeywords.Length > 0)
            {
                foreach (var item in exactNagativeKeywords)
                {
                    sb.Append(item + Environment.NewLine);
                }
                this.rtbExactNagativeKeywords.Text = sb.ToString();
            }
            else
            {
                this.rtbExactNagativeKeywords.Text = string.Empty;
            }

            this.lblNagativeKeywordCount.Text = string.Format(COUNT_FORMAT, nagativeKeywords == null ? 0 : nagativeKeywords.Length, NAGATIVE_KEYWORD_MAX_LENGTH);
            this.lblNagativeKeywordCount.Tag = nagativeKeywords == null ? 0 : nagativeKeywords.Length;
            this.lblExactNagativeKeywordCount.Text = string.Format(COUNT_FORMAT, exactNagativeKeywords == null ? 0 : exactNagativeKeywords.Length, EXACT_NAGATIVE_KEYWORD_MAX_LENGTH);
            this.lblExactNagativeKeywordCount.Tag = exactNagativeKeywords == null ? 0 : exactNagativeKeywords.Length;

            this.picError.Image = Resources.Error_16;
            this.lblError.Visible = false;
            this.picError.Visible = false;
        }

        public void ApplyResource()
        {
            this.Text = SR.GetString("Controls_NagativForm_Title");

            this.lblDesc.Text = SR.GetString("Controls_NagativeForm_Description", NAGATIVE_KEYWORD_MAX_LENGTH);
            this.lblNagativeKeyword.Text = SR.GetString("Controls_NagativeForm_NagativeKeyword");
            this.lblExactNagativeKeyword.Text = SR.GetString("Controls_NagativeForm_ExactNagativeKeyword");

            this.btnOK.Text = SR.GetString("Controls_OK");
            this.btnCancel.Text = SR.GetString("CancelButtonText");
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        /// <summary>
        /// When the whole text is only newlines it collapses to a single "\n", and when it is only
        /// tabs it collapses to a single "\t". Any other text is returned unchanged.
        /// </summary>
        public string OriginalNagativeKeywords
        {
            get
            {
                Regex empty_line = new Regex(@"^\n+$");
                Regex blank_line = new Regex(@"^\t+$");
                return blank_line.Replace(empty_line.Replace(rtbNagativeKeywords.Text, "\n"),"\t");
            }
        }

        public string[] NagativeKeywords
        {
            get
            {
                return GetDistinctWords(rtbNagativeKeywords.Text);
            }
        }

        /// <summary>
        /// Blank lines are dropped but the kept entries are not trimmed or de-duplicated, unlike
        /// NagativeKeywords.
        /// </summary>
        public string[] ExactNagativeKeywords
        {
            get
            {
                string[] exactNagativeKeywords = rtbExactNagativeKeywords.Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                if (exactNagativeKeywords == null) return new string[] { };

                exactNagativeKeywords = (exactNagativeKeywords.Where(k => !string.IsNullOrEmpty(k.Trim()))).ToArray();

                return exactNagativeKeywords;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel, so the box text, and therefore
            // NagativeKeywords, are normalised to distinct trimmed words.
            if (!string.IsNullOrEmpty(rtbNagativeKeywords.Text.Trim())) { rtbNagativeKeywords.Lines = this.GetDistinctWords(rtbNagativeKeywords.Text); }

            // Both checks below write to the same lblError, so when both fail, the length message
            // replaces the count message.
            if (this.DialogResult == DialogResult.OK && !string.IsNullOrEmpty(rtbNagativeKeywords.Text))
            {
                int nagativeKeywordCount = this.GetDistinctWords(rtbNagativeKeywords.Text).Where(line => !string.IsNullOrEmpty(line)).Count();

                if (nagativeKeywordCount > NAGATIVE_KEYWORD_MAX_LENGTH)
                {
                    this.lblError.Text = NAGATIVE_KEYWORD_BEYOND_COUNT_MSG;
                    this.lblError.Visible = true;
                    this.picError.Visible = true;

                    e.Cancel = true;
                }
                
               
            }

            if (this.DialogResult == DialogResult.OK)
            {
                // A trimmed line of 21 Chinese characters encodes to 42 bytes, which is over 40,
                // so it is rejected.
                string[] beyondCount = rtbNagativeKeywords.Lines.Where(i => Encoding.GetEncoding("GB2312").GetByteCount(i.Trim()) > KEYWORD_CHAR_MAX_LENGTH).ToArray();

                if (beyondCount.Length > 0)
                {
                    this.lblError.Text = NAGATIVE_KEYWORD_BEYOND_LENGTH_MSG;
                    this.lblError.Visible = true;
                    this.picError.Visible = true;

                    e.Cancel = true;
                }
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Close raises OnFormClosing with DialogResult already OK, which runs the validation. The
        /// Cancel button closes with DialogResult.Cancel, so those checks are skipped.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The text is refreshed whenever the count differs from Tag, but Tag only advances while
        /// the count is at most 200. Above the limit, later edits are compared with the last
        /// in-range count.
        /// </summary>
        private void rtbNagativeKeywords_TextChanged(object sender, EventArgs e)
        {
            int oldCount = (int)(this.lblNagativeKeywordCount.Tag ?? 0);
            int newCount = this.GetDistinctWords(rtbNagativeKeywords.Text).Length;

            if (newCount != oldCount)
            {
                this.lblNagativeKeywordCount.Text = string.Format(COUNT_FORMAT, newCount, NAGATIVE_KEYWORD_MAX_LENGTH);
            }

            if (newCount <= NAGATIVE_KEYWORD_MAX_LENGTH)
            {
                this.lblNagativeKeywordCount.Text = string.Format(COUNT_FORMAT, newCount, NAGATIVE_KEYWORD_MAX_LENGTH);
                this.lblNagativeKeywordCount.Tag = newCount;
            }
        }

        /// <summary>
        /// Counts non-blank lines without removing duplicates. The label and Tag change only when
        /// the count differs and stays within 100.
        /// </summary>
        private void rtbExactNagativeKeywords_TextChanged(object sender, EventArgs e)
        {
            int oldCount = (int)(this.lblExactNagativeKeywordCount.Tag ?? 0);
            int newCount = rtbExactNagativeKeywords.Lines.Where(str => !string.IsNullOrEmpty(str.Trim())).Count();
            if (newCount <= EXACT_NAGATIVE_KEYWORD_MAX_LENGTH && newCount != oldCount)
            {
                this.lblExactNagativeKeywordCount.Text = string.Format(COUNT_FORMAT, newCount, EXACT_NAGATIVE_KEYWORD_MAX_LENGTH);
                this.lblExactNagativeKeywordCount.Tag = newCount;
            }
        }

        private void rtbNagativeKeywords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
            {
                ((RichTextBox)sender).SelectAll();
            }

            // When the clipboard holds text, the default paste is suppressed. The clipboard is
            // reloaded with only the plain string and then pasted, so no rich formatting reaches
            // the box. Any exception is swallowed, leaving nothing pasted.
            if ((e.Control && e.KeyCode == Keys.V))
            {
                try
                {
                    IDataObject iData = Clipboard.GetDataObject();
                    if (iData.GetDataPresent(DataFormats.StringFormat))
                    {
                        e.Handled = true;
                        String strData = Convert.ToString(Clipboard.GetData(DataFormats.StringFormat));
                        Clipboard.Clear();
                        Clipboard.SetData(DataFormats.StringFormat, strData);
                        this.rtbNagativeKeywords.Paste();
                    }
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Splits on '\n'; Trim also removes any '\r'. For example, "a\r\n a \r\n\r\nb" yields "a",
        /// "a", "b" after trimming and blank removal, and ["a", "b"] after Distinct. Text with no
        /// non-empty pieces returns [""], a one-element array, so callers that count it must filter
        /// empties.
        /// </summary>
        private string[] GetDistinctWords(string word)
        {
            string[] words = word.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            if (words == null || words.Length == 0) return new string[] { "" };

            words = (from k in words where !string.IsNullOrEmpty(k.Trim()) select k.Trim()).Distinct().ToArray();

            return words;
        }
    }
}
