/*
 * Edits one or more selected FenvitorAd objects in a WinForms panel: title, first description,
 * show URL, link URL and pause state, with a live preview and byte-length counters. When the
 * selection changes, SetSingleModelValue, SetMutiModelValue or SetNoneModelValue load the boxes
 * and the pause combo. SetModelValue does the shared loading work and sets the flags that
 * SetLengthDisplay later reads. Edits flow back through ValueChanged handlers that read UserInput
 * and call SetObjectProperty, while TextChanged handlers copy the same values into the preview.
 * Three link labels open dialogs for bulk append, regex replace and URL change over the selection,
 * and each reports its results through its own event with the changed texts in matched-object
 * order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using VeldaBex.Concert.Common;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects.Extension;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls;
using VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Fenvitor;

#endregion Using Directives

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Editors
{
	/// <summary>
	/// Implements the three advanced-edit interfaces through the public AppendText, ReplaceText and
	/// ChangeUrl methods and their TextAppended, TextReplaced and UrlChanged events, which are
	/// stored in the control's Events list.
	/// </summary>
	public class FenvitorAdEditor : ObjectEditorBase, ITextReplaceable, ITextAppendable, IUrlChangeable
	{
		/// <summary>
		/// Read by SetModelValue to decide whether the single-ad Special check on the pause combo
		/// runs. SetSingleModelValue sets it to true and SetMutiModelValue sets it to false, each
		/// before calling SetModelValue.
		/// </summary>
		private bool IsSingleSelect = true;
		#region Initialize

		public FenvitorAdEditor()
		{
			// Controls are created here, so strings and handlers can only be applied after it.
			InitializeComponent();

			ApplyStringResource();

			RegisterEvents();
			InitializeControlDefaultValue();
			// UserInput is created last. Its getters reach the boxes through Owner, so the
			// controls must already exist.
			UserInput = new UserInputInfo(this);
		}

		/// <summary>
		/// Replaces the designer texts of the three link labels, and the combo's differing-values
		/// text, with resource strings.
		/// </summary>
		void ApplyStringResource()
		{
			lkbReplaceText.Text = SR.GetString("AdvanceEditing_ReplaceText");
			lkbAppendText.Text = SR.GetString("AdvanceEditing_AppendText");
			lkbAdvanceURlChange.Text = SR.GetString("AdvanceEditing_ChangeURL");
			cboPause.DifferentValueDisplayText = SR.GetString("Editor_Various");
		}

		#endregion Initialize

		/// <summary>
		/// Exposes the current box texts with placeholder texts read as empty. The ValueChanged
		/// handlers use it to write ad properties, and the TextChanged handlers use it to refresh
		/// the preview.
		/// </summary>
		public UserInputInfo UserInput { get; private set; }

		/// <summary>
		/// ValueChanged handlers write into the selected ads, while TextChanged handlers here only
		/// update the preview. The length labels are wired separately in InitializeComponent,
		/// through txt_TextChanged and txt_TextforUrlChanged.
		/// </summary>
		private void RegisterEvents()
		{
			lkbAdvanceURlChange.Click += lkbAdvanceURlChange_Click;
			lkbAppendText.Click += lkbAppendText_Click;
			lkbReplaceText.Click += lkbReplaceText_Click;

			cboPause.DrawItem += cboPause_DrawItem;

			// The three handler arguments are ignored. Each handler reads its box through
			// UserInput instead, so GetTextBoxValue's placeholder rule applies to every value
			// stored.
			txtTitle.ValueChanged += new Action<object, string, object>(txtTitle_ValueChanged);
			txtDescription1.ValueChanged += new Action<object, string, object>(txtDescription1_ValueChanged);
			txtDescription2.ValueChanged += new Action<object, string, object>(txtDescription2_ValueChanged);
			txtShowUrl.ValueChanged += new Action<object, string, object>(txtShowUrl_ValueChanged);
			txtLinkUrl.ValueChanged += new Action<object, string, object>(txtLinkUrl_ValueChanged);

			txtTitle.TextChanged += txtTitle_TextChanged;
			txtDescription1.TextChanged += txtDescription1_TextChanged;
			txtDescription2.TextChanged += txtDescription2_TextChanged;
			txtShowUrl.TextChanged += txtShowUrl_TextChanged;
			txtLinkUrl.TextChanged += txtLinkUrl_TextChanged;
		}

		/// <summary>
		/// Writes the box value to the property named by the FenvitorAdProperty member. A box still
		/// showing its placeholder therefore stores an empty string.
		/// </summary>
		void txtLinkUrl_ValueChanged(object arg1, string arg2, object arg3)
		{
			SetObjectProperty(FenvitorAdProperty.LinkUrl.ToString(), UserInput.LinkUrl);
		}

		void txtShowUrl_ValueChanged(object arg1, string arg2, object arg3)
		{
			SetObjectProperty(FenvitorAdProperty.ShowUrl.ToString(), UserInput.ShowUrl);
		}

		void txtDescription2_ValueChanged(object arg1, string arg2, object arg3)
		{
		}

		void txtDescription1_ValueChanged(object arg1, string arg2, object arg3)
		{
			SetObjectProperty(FenvitorAdProperty.Description1.ToString(), UserInput.Description1);
		}

		void txtTitle_ValueChanged(object arg1, string arg2, object arg3)
		{
			SetObjectProperty(FenvitorAdProperty.Title.ToString(), UserInput.Title);
		}

		void cboPause_DrawItem(object sender, DrawItemEventArgs e)
		{
		}

		private void InitializeControlDefaultValue()
		{

	    // Each box gets its placeholder text, the shared differing-values text and the name of the
	    // ad property it edits. SetLengthDisplay and GetTextBoxValue both treat the two display
	    // texts as no input.
	    txtTitle.SetControlBaseValue(
		       SR.GetString("AdEditor_DefalutInputTitle"),
		       SR.GetString("Editor_Various"),
		       FenvitorAdProperty.Title.ToString(),
		       int.MaxValue);
	    txtDescription1.SetControlBaseValue(
		       SR.GetString("AdEditor_DefaultInputDescription"),
		       SR.GetString("Editor_Various"),
		       FenvitorAdProperty.Description1.ToString(),
		       int.MaxValue);
	    txtShowUrl.SetControlBaseValue(
		       SR.GetString("AdEditor_DefaultInputShowUrl"),
		       SR.GetString("Editor_Various"),
		       FenvitorAdProperty.ShowUrl.ToString(),
		       int.MaxValue);
	    txtLinkUrl.SetControlBaseValue(
		  SR.GetString("Editor_DefaultInputUrl"),
		  SR.GetString("Editor_Various"),
		  FenvitorAdProperty.LinkUrl.ToString(),
		  int.MaxValue);

		  // Maximum byte lengths shown in each length label as "len/max". Nothing in this class
		  // rejects text over them.
		  txtTitle.Tag = new LengthDisplayItem(lblTitleLength, 50);
		  txtDescription1.Tag = new LengthDisplayItem(lblDescripton1Length, 80);
          txtShowUrl.Tag = new LengthDisplayItem(lblShowUrlLength, 40);
		  txtLinkUrl.Tag = new LengthDisplayItem(lblLinkUrlLength, 1024);

		  // The combo shows each StatusOptions entry's Value and reports its Key as SelectedValue,
		  // which cboPause_SelectedIndexChanged writes to the Pause property.
		  cboPause.DataSource = new BindingSource()
		  {
		      DataSource = FenvitorObjectEditingUtils.StatusOptions
		  };
		  cboPause.DisplayMember = "Value";
		  cboPause.ValueMember = "Key";
		}

		#region Advance Edit Eevnts

		/// <summary>
		/// Each link label only forwards to a public interface method, so the same action can also
		/// be started by code that holds the interface.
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

		#endregion Advance Edit Events

		protected override void SetSingleModelValue()
		{
			var ad = SelectedObject.ActiveObject as FenvitorAd;
			// The panel is left as it was when the active object is not a FenvitorAd.
			if (ad == null)
			{
				return;
			}

            // Set before SetModelValue, which reads it.
            IsSingleSelect = true;
            // All four boxes are bound to the selection here. In single mode SetModelValue then
            // rebinds none of them.
            txtTitle.SetSource(SelectedObject);
			txtDescription1.SetSource(SelectedObject);
            txtShowUrl.SetSource(SelectedObject);
            txtLinkUrl.SetSource(SelectedObject);

			SetModelValue();
		}

		protected override void SetMutiModelValue()
		{
			// Cleared before SetModelValue so its single-ad Special check is skipped. The
			// multi-select Special check follows below and stops at the first match.
			IsSingleSelect = false;
			SetModelValue();
		    // EditingObjects is filled by SetEditingObjects inside SetModelValue, so this loop
		    // must run after that call. A Pause value is matched to Special by comparing string
		    // forms.
		    foreach (var model in cboPause.EditingObjects)
		    {
		        var ad = model as FenvitorAd;
		        if (ad != null)
		        {
		            if (ad.Pause.ToString() == FenvitorObjectStatus.Special.ToString())
		            {
		                cboPause.Enabled = false;
		                // The placeholder source is a dictionary, so its KeyValuePair entries
		                // still expose the Key and Value members that the combo binds to.
		                var typeDic = new Dictionary<FenvitorObjectStatus, string>();
		                typeDic.Add(FenvitorObjectStatus.Special, "<无法设置>");
		                cboPause.DataSource = new BindingSource()
		                {
		                    DataSource = typeDic
		                };
		                break;
		            }
		        }
		    }
		}

		protected override void SetNoneModelValue()
		{
			// Clears all four text boxes. The hidden second description box is not cleared here.
			txtTitle.Clear();
			txtDescription1.Clear();
            txtShowUrl.Clear();
            txtLinkUrl.Clear();

			// Index -1 leaves no pause choice showing. The SelectedIndexChanged handler ignores
			// this value, so no ad is written.
			cboPause.SelectedIndex = -1;
		}

		private void SetModelValue()
		{
            // The active ad is used only when the full status list is restored below.
            var ad = (SelectedObject.ActiveObject as FenvitorAd);

			bool isvariChange;
			object obj_AdStatus;
			// GetPropertyValue returns the value shared by all selected ads and sets isvariChange
			// when the values differ. The status label then shows either the differing-values text
			// or the mapped text for the shared status. Every selected object must be a
			// FenvitorAd, or Cast throws when it is enumerated.
			obj_AdStatus = FenvitorObjectEditingUtils.GetPropertyValue<FenvitorAd>(
				FenvitorAdProperty.Status.ToString(), SelectedObject.SelectedObjects.Cast<FenvitorAd>().ToArray(),
				out isvariChange);
			if (isvariChange)
			{
				txtStatus.Text = SR.GetString("Editor_Various");
			}
			else
			{
				txtStatus.Text = ObjectExtensionUtils.GetAdStatus((FenvitorAdStatus)obj_AdStatus);
			}	

		    // Title and Description1 both set moreTxtSelect, so the later check decides its value.
		    // With two ads whose titles differ but whose descriptions match, moreTxtSelect ends
		    // false.
		    var obj = FenvitorObjectEditingUtils.GetPropertyValue<FenvitorAd>(FenvitorAdProperty.Title.ToString(),
		        SelectedObject.SelectedObjects.Cast<FenvitorAd>().ToArray(),
		        out isvariChange);
            // isvariChange means the selected ads hold differing values. With one ad neither
            // branch runs, as SetSingleModelValue has already bound the source.
            if (isvariChange)
            {
                moreTxtSelect = true;
                txtTitle.SetSource(SelectedObject);
            }
            else if (obj != null && SelectedObject.SelectedObjects.Cast<FenvitorAd>().ToArray().Length > 1)
            {
                moreTxtSelect = false;
                txtTitle.SetSource(SelectedObject);
            }

            obj = FenvitorObjectEditingUtils.GetPropertyValue<FenvitorAd>(FenvitorAdProperty.Description1.ToString(),
                SelectedObject.SelectedObjects.Cast<FenvitorAd>().ToArray(),
                out isvariChange);
            if (isvariChange)
            {
                moreTxtSelect = true;
                txtDescription1.SetSource(SelectedObject);
            }
            else if (obj != null && SelectedObject.SelectedObjects.Cast<FenvitorAd>().ToArray().Length > 1)
            {
                moreTxtSelect = false;
                txtDescription1.SetSource(SelectedObject);
            }

            // Same pair logic for the URL boxes, this time setting moreUrlSelect.
            obj = FenvitorObjectEditingUtils.GetPropertyValue<FenvitorAd>(FenvitorAdProperty.ShowUrl.ToString(), SelectedObject.SelectedObjects.Cast<FenvitorAd>().ToArray(),
                out isvariChange);
            if (isvariChange)
            {
                moreUrlSelect = true;
                txtShowUrl.SetSource(SelectedObject);
            }
            else if (obj != null && SelectedObject.SelectedObjects.Cast<FenvitorAd>().ToArray().Length > 1)
            {
                moreUrlSelect = false;
                txtShowUrl.SetSource(SelectedObject);
            }

            obj = FenvitorObjectEditingUtils.GetPropertyValue<FenvitorAd>(FenvitorAdProperty.LinkUrl.ToString(),
                SelectedObject.SelectedObjects.Cast<FenvitorAd>().ToArray(),
                out isvariChange);
            if (isvariChange)
            {
                moreUrlSelect = true;
                txtLinkUrl.SetSource(SelectedObject);
            }
            else if (obj != null && SelectedObject.SelectedObjects.Cast<FenvitorAd>().ToArray().Length > 1)
            {
                moreUrlSelect = false;
                txtLinkUrl.SetSource(SelectedObject);
            }

			// Binds the combo to the Pause property of every selected ad. MemoryValue is then
			// compared with the string form of Special.
			cboPause.SetEditingObjects<FenvitorAd>(SelectedObject.SelectedObjects.Cast<FenvitorAd>(), "Pause");
			// A single ad with a Special pause value gets a disabled combo holding only the
			// placeholder entry.
			if (IsSingleSelect && cboPause.MemoryValue != null && cboPause.MemoryValue == FenvitorObjectStatus.Special.ToString())
			{
				cboPause.Enabled = false;
				var typeDic = new Dictionary<FenvitorObjectStatus, string>();
				typeDic.Add(FenvitorObjectStatus.Special, "<无法设置>");
				cboPause.DataSource = new BindingSource()
				{
					DataSource = typeDic
				};
			}
			else
			{
				cboPause.Enabled = true;

				// A one-item source is the placeholder left by a previous Special ad. The full
				// options are restored, and the item whose key matches the active ad's status,
				// ignoring case, is selected.
				if (((BindingSource)cboPause.DataSource).Count == 1)
				{
					cboPause.DataSource = new BindingSource()
					{
						DataSource = FenvitorObjectEditingUtils.StatusOptions
					};

					// Status is read through Value, so a status is expected here. If no option key
					// matches it, SelectedItem is set to null.
					var adstatus = ad.Status.Value.ToString();
					cboPause.SelectedItem = FenvitorObjectEditingUtils.StatusOptions.Where(p => string.Compare(p.Key.ToString(), adstatus, StringComparison.OrdinalIgnoreCase) == 0)
			    .FirstOrDefault();
				}
			}
			// Objects still in the Create local state are exempt from this check. For all other
			// objects, only the Pend, Paused and Acitve statuses keep the combo enabled. This
			// check runs last, so it overrides any Enabled value set above.
			if (SelectedObject.SelectedObjects.Any(semObject => semObject.LocalStatus != SEMObjectStatus.Create
				&& (((FenvitorAd)semObject).Status != FenvitorAdStatus.Pend && ((FenvitorAd)semObject).Status != FenvitorAdStatus.Paused && ((FenvitorAd)semObject).Status != FenvitorAdStatus.Acitve)))//if one's is deleted, cannot edit
			{
				cboPause.Enabled = false;
			}
		}

		/// <summary>
		/// Wired to the title and description 1 boxes in InitializeComponent; the URL boxes use
		/// txt_TextforUrlChanged.
		/// </summary>
		private void txt_TextChanged(object sender, EventArgs e)
		{
			var txt = sender as TextBox;
			SetLengthDisplay(txt, txt.Tag as LengthDisplayItem);
		}

        /// <summary>
        /// The URL boxes use the three-argument overload, so red-float braces are counted in their
        /// length.
        /// </summary>
        private void txt_TextforUrlChanged(object sender, EventArgs e)
        {
            var txt = sender as TextBox;
            SetLengthDisplay(txt, txt.Tag as LengthDisplayItem, true);
        }

		/// <summary>
		/// Copies the title into the preview as it is typed. A placeholder shows in the preview as
		/// an empty title.
		/// </summary>
		void txtTitle_TextChanged(object sender, EventArgs e)
		{
		    apcPreview.PreviewingAd.Title = UserInput.Title;
		}

		private void SetLengthDisplay(TextBox txtSource, LengthDisplayItem item)
		{
			// While SelectedObject is null nothing is written, and the label keeps its last text.
			if (SelectedObject!=null)
			{
            if (SelectedObject.SelectMode == SourceMode.Single)
			{
				    // A placeholder text in the box counts as 0, so the hint is never measured.
				    if (txtSource.Text == SR.GetString("AdEditor_DefalutInputTitle")
					       || txtSource.Text == SR.GetString("AdEditor_DefaultInputDescription")
					       || txtSource.Text == SR.GetString("AdEditor_DefaultInputShowUrl")
					       || txtSource.Text == SR.GetString("Editor_DefaultInputUrl")
					       || txtSource.Text == SR.GetString("Editor_Various"))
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
					// While a multi-selection is loading, fields whose values differ show 0 rather
					// than the length of what the box displays.
					if (IsUpdating)
					{
				if (!moreTxtSelect)
				{
					item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false),
									   item.MaxLength);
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
        /// Mirrors the text overload, but it reads moreUrlSelect and measures through the URL
        /// overload of GetTextLength, which keeps braces.
        /// </summary>
        private void SetLengthDisplay(TextBox txtSource, LengthDisplayItem item, bool isUrl)
		{
			if (SelectedObject!=null)
			{
            if (SelectedObject.SelectMode == SourceMode.Single)
			{
				    if (txtSource.Text == SR.GetString("AdEditor_DefalutInputTitle")
					       || txtSource.Text == SR.GetString("AdEditor_DefaultInputDescription")
					       || txtSource.Text == SR.GetString("AdEditor_DefaultInputShowUrl")
					       || txtSource.Text == SR.GetString("Editor_DefaultInputUrl")
					       || txtSource.Text == SR.GetString("Editor_Various"))
				    {
					    item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
				    }
				    else
				    {
					    item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false, true), item.MaxLength);
				    }
			}
			else
			{
					// Same rule as the text overload, using the URL flag and URL length.
					if (IsUpdating)
					{
				if (!moreUrlSelect)
				{
					item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false, true),
									   item.MaxLength);
				}
				else
				{
					item.LabelItem.Text = GetTextLengthDisplayText(0, item.MaxLength);
				}
			}
					else
					{
					    item.LabelItem.Text = GetTextLengthDisplayText(GetTextLength(txtSource.Text, false, true), item.MaxLength);
					}
			}
			}
		}
		void txtDescription1_TextChanged(object sender, EventArgs e)
		{
            apcPreview.PreviewingAd.Description1 = UserInput.Description1;
		}

		void txtDescription2_TextChanged(object sender, EventArgs e)
		{
            apcPreview.PreviewingAd.Description2 = UserInput.Description2;
		}

		void txtShowUrl_TextChanged(object sender, EventArgs e)
		{
		    apcPreview.PreviewingAd.ShowUrl = UserInput.ShowUrl;
		}

		void txtLinkUrl_TextChanged(object sender, EventArgs e)
		{
		    apcPreview.PreviewingAd.LinkUrl = UserInput.LinkUrl;
		}

		private void cboPause_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selections made while IsUpdating, and the -1 index from SetNoneModelValue, are not
			// written to the ads.
			if (cboPause.SelectedIndex != -1 && !IsUpdating)
			{
				// SelectedValue is the Key of the chosen StatusOptions entry, or Special when the
				// placeholder source is bound.
				SetObjectProperty(FenvitorAdProperty.Pause.ToString(), cboPause.SelectedValue);
			}
		}

		#region 红浮设置

		/// <summary>
		/// Wraps the selection in "{" and "}", so an empty selection inserts "{}", then puts the
		/// caret just after the "{". Selecting "bc" in "abcd" gives "a{bc}d" with the caret at
		/// index 2. Setting Text clears the selection, so start and length are read first.
		/// </summary>
		private void FloatRed(TextBox txt)
		{
			// The box takes focus before its selection is read, so the caret placed below remains
			// visible.
			txt.Focus();

			string lastChar = "{";
			string nextChar = "}";
			int iStart = txt.SelectionStart;
			int iLen = txt.SelectionLength;
			string strText = txt.Text;
			StringBuilder stb = new StringBuilder();
			stb.Append(strText.Substring(0, iStart));
			stb.Append(lastChar);
			stb.Append(strText.Substring(iStart, iLen));
			stb.Append(nextChar);
			stb.Append(strText.Substring(iStart + iLen));
			txt.Text = stb.ToString();
			txt.SelectionStart = iStart + lastChar.Length;
			txt.SelectionLength = 0;
		}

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

		#endregion 红浮设置

		/// <summary>Gets value of text length. </summary>
		/// <param name="text">Character text. </param>
		/// <returns>The text length, actually the byte length of the text. </returns>
		/// <remarks>Note that all Chinese characters, we see it as 2bytes long, and we should deal with it. </remarks>
		private int GetTextLength(string text, bool ignoreRedFloat)
		{
			// Byte length under GB2312, where an ASCII character counts 1 and a Chinese character
			// 2. It is measured after TrimWildcardAndEnter and, unless ignoreRedFloat is set,
			// without the red-float braces. Two Chinese characters in braces followed by "x" count
			// 5 bytes.
			text = FenvitorSyntaxUtility.TrimWildcardAndEnter(text);
			if (ignoreRedFloat == false)
			{
				text = GetInvariantText(text);
			}

			return System.Text.Encoding.GetEncoding("GB2312").GetByteCount(text);
		}

        private int GetTextLength(string text, bool ignoreRedFloat, bool isUrl)
        {
            // URL overload: there is no wildcard or Enter trimming, and braces are counted
            // whenever isUrl is true, since they are stripped only when both flags are false.
            if (ignoreRedFloat == false && isUrl == false)
            {
                text = GetInvariantText(text);
            }

            return System.Text.Encoding.GetEncoding("GB2312").GetByteCount(text);
        }

		/// <summary>Gets the text with the red-float braces removed.</summary>
		/// <param name="text">Raw text.</param>
		/// <returns>The text without red-float braces.</returns>
		private string GetInvariantText(string text)
		{
			// A null or empty string is returned unchanged.
			if (!string.IsNullOrEmpty(text))
			{
				string firstDelimiter = "{";
				string lastDelimiter = "}";
				int firstDelimiterIndex = text.IndexOf(firstDelimiter);
				int lastDelimiterIndex;
				int startIndex = 0;
				StringBuilder sb = new StringBuilder();
				// Each pass copies the text before a "{" and the text between it and the next "}",
				// dropping both braces. The next "{" is searched from that "}". A "{" with no
				// later "}" ends the loop and is kept with the rest of the text, so "a{b}c{d"
				// gives "abc{d".
				while (firstDelimiterIndex >= 0 && (lastDelimiterIndex = text.IndexOf(lastDelimiter, firstDelimiterIndex)) > 0)
				{
					sb.Append(text.Substring(startIndex, firstDelimiterIndex - startIndex));
					sb.Append(text.Substring(firstDelimiterIndex + 1, lastDelimiterIndex - firstDelimiterIndex - 1));
					startIndex = lastDelimiterIndex + 1;
					firstDelimiterIndex = text.IndexOf(firstDelimiter, lastDelimiterIndex);
				}
				// This copies the text after the last closed pair. When the text ends in "}",
				// startIndex equals the length and nothing is added, so "{a}" gives "a".
				if (startIndex >= 0 && startIndex < text.Length)
				{
					sb.Append(text.Substring(startIndex));
				}
				text = sb.ToString();
			}
			return text;
		}

		#region Other Methods

		/// <summary>
		/// For 12 and 50 this returns "12/50".
		/// </summary>
		private string GetTextLengthDisplayText(int len, int max)
		{
			return string.Format("{0}/{1}", len, max);
		}

		#endregion Other Methods

		#region IReplaceTextable Members

		public void AppendText()
		{
			// The dialog is disposed whether or not OK is chosen. On cancel, no object is changed
			// and no event is raised.
			using (var appendForm = new AdvancedAppendTextDialog(SelectedObject.SelectedObjects, DisplayTextPropertyMapping))
			{
				if (appendForm.ShowDialog() == DialogResult.OK)
				{
					// The list is copied, so its entries can be replaced with clones without
					// touching the dialog's collection.
					var matchedObjects = appendForm.MatchedObjects.ToList();
					var changedTexts = new List<string>(matchedObjects.Count);
					for (int i = 0; i < matchedObjects.Count; i++)
					{
						// With IsCreateNew the edit is applied to a clone made with Clone(true)
						// that keeps the source's LocalStatus. The event then lists the clones
						// rather than the originals.
						if (appendForm.IsCreateNew)
						{
							SEMObjectBase newObj = matchedObjects[i].Clone(true);
							newObj.LocalStatus = matchedObjects[i].LocalStatus;
							matchedObjects[i] = newObj;
						}

						// Each changedTexts entry is the new value of the matchedObjects entry
						// with the same index.
						changedTexts.Add(AppendText(matchedObjects[i], appendForm.SEMProperty, appendForm.AppendText,
																		appendForm.IsAppendBefore));
					}
					// One event covers the whole batch and carries the property name and the
					// create-new flag.
					OnTextAppended(new AdvancedEditEventArgs(matchedObjects, appendForm.PropertyName, changedTexts, appendForm.IsCreateNew));
				}
			}
		}

		/// <summary>
		/// Writes the combined value back to obj, which may be a clone, and returns it. Text-type
		/// prefixes go at the front, so a title of "abc" with "x" gives "xabc", and the suffix case
		/// gives "abcx".
		/// </summary>
		public string AppendText(SEMObjectBase obj, SEMObjectPropertyDescription property, string appendText,
				bool isAppendBefore)
		{
			// A null property value is treated as an empty string.
			string value = (obj.GetPropertyValue(property.PropertyName) ?? string.Empty).ToString();
			string changeValue = string.Empty;
			if (isAppendBefore)
			{
				// Prefix insertion handles both LinkUrl and ShowUrl this way, since
				// DisplayTextPropertyMapping types both as LinkUrl. Suffixes go at the end for
				// every type.
				if (property.PropertyType == SEMObjectPropertyValueType.URLProperty)
				{
					// add URL prefix
					if (appendText.IsHttpPrefix())
					{
						string prefix = value.GetHttpPrefix();
						changeValue = appendText + value.Substring(prefix.Length);
					}
					else
					{
						string prefix = value.GetHttpPrefix();
						// Otherwise the text is inserted just after the value's prefix, so the
						// scheme stays at the front.
						changeValue = value.Insert(prefix.Length, appendText);
					}
				}
				else
				{
					changeValue = appendText + value;
				}
			}
			else
			{
				changeValue = value + appendText;
			}

			obj.SetPropertyValue(property.PropertyName, changeValue);

			return changeValue;
		}

		[System.ComponentModel.Category("Action")]
		[System.ComponentModel.Description("Event raised when the append text action is done.")]
		public event AdvancedEditEventHandler TextAppended
		{
			// Handlers are kept in the Events list under a static key rather than in a delegate
			// field.
			add { this.Events.AddHandler(EventTextAppended, value); }
			remove { this.Events.RemoveHandler(EventTextAppended, value); }
		}

		/// <summary>
		/// Raises nothing when no handler is attached.
		/// </summary>
		protected virtual void OnTextAppended(AdvancedEditEventArgs e)
		{
			AdvancedEditEventHandler handler = this.Events[EventTextAppended] as AdvancedEditEventHandler;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public void ReplaceText()
		{
			var displayMapping = DisplayTextPropertyMapping;

			using (var previewForm = new AdvancedReplaceTextDialog(SelectedObject.SelectedObjects, displayMapping))
			{
				if (previewForm.ShowDialog() == DialogResult.OK)
				{
					var matchedObjects = previewForm.MatchedObjects.ToList();
					var changedTexts = new List<string>(matchedObjects.Count);
					for (int i = 0; i < matchedObjects.Count; i++)
					{
						// Same cloning rule as in AppendText: the replacement lands on the clone,
						// which takes the original's place in the event.
						if (previewForm.CreateNew)
						{
							SEMObjectBase newObj = matchedObjects[i].Clone(true);
							newObj.LocalStatus = matchedObjects[i].LocalStatus;
							matchedObjects[i] = newObj;
						}
						// The dialog's PropertyName string is passed on, and its Regex applies to
						// that one property on each object.
						changedTexts.Add(ReplaceText(matchedObjects[i], previewForm.Regex, previewForm.PropertyName, previewForm.ReplaceText));
					}

					OnTextReplaced(new AdvancedEditEventArgs(matchedObjects, previewForm.PropertyName, changedTexts, previewForm.CreateNew));
				}
			}
		}

		private string ReplaceText(SEMObjectBase obj, Regex regex, string property, string replacement)
		{
			string value = string.Empty;
			if (obj != null && regex != null && property != null)
			{
				// Non-string property values come back as null and are left unchanged. A null obj,
				// regex or property yields an empty string.
				value = obj.GetPropertyValue(property) as string;
				if (value != null)
				{
					// Regex.Replace rewrites every match. A regex "a" with replacement "b" turns
					// "aXa" into "bXb".
					value = regex.Replace(value, replacement);
					obj.SetPropertyValue(property, value);
				}
			}

			return value;
		}

		[System.ComponentModel.Category("Action")]
		[System.ComponentModel.Description("Event raised when the replace text action is done.")]
		public event AdvancedEditEventHandler TextReplaced
		{
			add { this.Events.AddHandler(EventTextReplaced, value); }
			remove { this.Events.RemoveHandler(EventTextReplaced, value); }
		}

		protected virtual void OnTextReplaced(AdvancedEditEventArgs e)
		{
			AdvancedEditEventHandler handler = this.Events[EventTextReplaced] as AdvancedEditEventHandler;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Keys into the control's Events list, one per advanced-edit event.
		/// </summary>
		private static readonly object EventTextAppended = new object();
		private static readonly object EventTextReplaced = new object();
		private static readonly object EventUrlChanged = new object();

		#endregion IReplaceTextable Members

		#region IUrlChangeable Members

		public void ChangeUrl()
		{
			// The keys are the property names passed to ChangeUrl for each property chosen in the
			// dialog, and the values are the labels the dialog shows.
			Dictionary<string, string> properties = new Dictionary<string, string>();
			properties.Add("DisplayUrl", "显示网址");
			properties.Add("DestinationUrl", "链接网址");
			using (var previewForm = new AdvancedChangeUrlDialog(SelectedObject.SelectedObjects, properties))
			{
				if (previewForm.ShowDialog() == DialogResult.OK)
				{
					// Unlike append and replace, no clones are made, and each event passes false
					// for the create-new flag.
					var matchedObjects = previewForm.MatchedObjects.ToList();
					// One UrlChanged event is raised per chosen property, each with its own
					// changedTexts list in the same order as matchedObjects.
					foreach (var p in previewForm.Properties)
					{
						var changedTexts = new List<string>(matchedObjects.Count);
						for (int i = 0; i < matchedObjects.Count; i++)
						{
							changedTexts.Add(ChangeUrl(matchedObjects[i], previewForm.ChangeType, previewForm.ChangeText,
													   p, previewForm.Regex));
						}
						OnUrlChanged(new AdvancedEditEventArgs(matchedObjects, p, changedTexts, false));
					}
				}
			}
		}

		/// <summary>
		/// Computes the new URL but does not write it to obj, unlike the append and replace
		/// helpers. The value reaches handlers only through changedTexts in UrlChanged.
		/// </summary>
		private string ChangeUrl(SEMObjectBase obj, UrlChangeType changeType, string changeText, string property, Regex regex)
		{
			string value = string.Empty;
			// If obj is null, changeType is undefined, or changeText or property is empty, the
			// result is an empty string whatever the change type. With Append, a null property
			// value yields just changeText.
			if (obj != null && Enum.IsDefined(typeof(UrlChangeType), changeType) && !string.IsNullOrEmpty(changeText) && !string.IsNullOrEmpty(property))
			{
				value = obj.GetPropertyValue(property) as string;
				// Only DeleteParam uses regex. Replace ignores the old value, and Delete returns
				// null, which appears as null in changedTexts.
				switch (changeType)
				{
					case UrlChangeType.Replace:
						value = changeText;
						break;

					case UrlChangeType.Append:
						// Appending "?x=1" to "a.com" gives "a.com?x=1".
						value += changeText;
						break;

					case UrlChangeType.Delete:
						value = null;
						break;

					case UrlChangeType.DeleteParam:
						if (!string.IsNullOrEmpty(value))
						{
							// At most two regex matches are rewritten. A match ending in "&"
							// shrinks to its first character, and any other match is removed. If
							// the regex matches "?x=1&" in "a.com?x=1&y=2", the result is
							// "a.com?y=2".
							value = regex.Replace(value, p => p.Value.EndsWith("&") ? p.Value.Substring(0, 1) : string.Empty, 2);
							// When the removed parameter held the "?", the first remaining "&"
							// becomes the new "?". Removing "?x=1" from "a.com?x=1&y=2" gives
							// "a.com&y=2", which then becomes "a.com?y=2".
							if (!value.Contains("?"))
							{
								// The lookbehind allows no "&" before the match, so only the first
								// "&" is replaced.
								value = Regex.Replace(value, @"(?<=^[^&]*)&", "?");
							}
						}
						break;
				}
			}
			return value;
		}

		[System.ComponentModel.Description("Event raised when the append text action is done.")]
		[System.ComponentModel.Category("Action")]
		public event AdvancedEditEventHandler UrlChanged
		{
			add { this.Events.AddHandler(EventUrlChanged, value); }
			remove { this.Events.RemoveHandler(EventUrlChanged, value); }
		}

		protected virtual void OnUrlChanged(AdvancedEditEventArgs e)
		{
			AdvancedEditEventHandler handler = this.Events[EventUrlChanged] as AdvancedEditEventHandler;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		#endregion IUrlChangeable Members

		#region Properties

		/// <summary>
		/// The four properties offered to the append and replace dialogs. The two text properties
		/// take their labels from resources and the two URL properties use fixed labels, and the
		/// value type decides how AppendText places a prefix.
		/// </summary>
		private static List<SEMObjectPropertyDescription> DisplayTextPropertyMapping = new List<SEMObjectPropertyDescription>()
        {
            new SEMObjectPropertyDescription(FenvitorAdProperty.Title.ToString(),
                SR.GetString("AdColumn_Title"),
                SEMObjectPropertyValueType.TextProperty),
            new SEMObjectPropertyDescription(FenvitorAdProperty.Description1.ToString(),
                SR.GetString("AdColumn_Description1"),
                SEMObjectPropertyValueType.TextProperty),
	        new SEMObjectPropertyDescription(FenvitorAdProperty.LinkUrl.ToString(),
                "链接网址",
                SEMObjectPropertyValueType.URLProperty),
	        new SEMObjectPropertyDescription(FenvitorAdProperty.ShowUrl.ToString(),
                "显示网址",
                SEMObjectPropertyValueType.URLProperty)
        };

		#endregion Properties

        /// <summary>
        /// Set in SetModelValue and read in SetLengthDisplay; true when the selected ads differ.
        /// Each flag is shared by two fields (title and description, show URL and link URL) and
        /// holds whichever was assigned last.
        /// </summary>
        private bool moreTxtSelect;
        private bool moreUrlSelect;

        #region Nested Classes
        /// <summary>
        /// Pairs a length label with the byte maximum it shows; stored in each box's Tag.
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
		/// Stores original inputed information
		/// </summary>
		public class UserInputInfo
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="UserInputInfo"/> class.
			/// </summary>
			/// <param name="owner">The owner.</param>
			/// <exception cref="ArgumentNullException">Argument <c>owner</c> is null.</exception>
			public UserInputInfo(FenvitorAdEditor owner)
			{
				// Rejects a null owner, since every getter dereferences Owner.
				if (owner == null)
				{
					throw new ArgumentNullException("owner");
				}

				Owner = owner;
			}

			/// <summary>
			/// Gets the <see cref="FenvitorAdEditor"/> that created current instance.
			/// </summary>
			/// <value>The owner.</value>
			[System.ComponentModel.Browsable(false)]
			public FenvitorAdEditor Owner { get; private set; }

			/// <summary>
			/// Gets the title.
			/// </summary>
			/// <value>The title.</value>
			public string Title
			{
				// Each getter goes through GetTextBoxValue, so placeholders read as empty and
				// cross-thread reads are marshalled.
				get { return GetTextBoxValue(Owner.txtTitle); }
			}

			/// <summary>
			/// Gets the description.
			/// </summary>
			/// <value>The description.</value>
			public string Description1
			{
				get { return GetTextBoxValue(Owner.txtDescription1); }
			}

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public string Description2
            {
                get { return GetTextBoxValue(Owner.txtDescription2); }
            }

			/// <summary>
			/// Gets the show URL.
			/// </summary>
			/// <value>The show URL.</value>
			public string ShowUrl
			{
				get { return GetTextBoxValue(Owner.txtShowUrl); }
			}

			/// <summary>
			/// Gets the link URL.
			/// </summary>
			/// <value>The link URL.</value>
			public string LinkUrl
			{
				get { return GetTextBoxValue(Owner.txtLinkUrl); }
			}

			private string GetTextBoxValue(GenericSEMObjectInputTypeEditor edit)
			{
				// Reads from another thread are marshalled to the control's thread.
				if (edit.InvokeRequired)
				{
					// Invoke runs this same method on the control's thread, where InvokeRequired
					// is false, so the recursion stops after one hop.
					return (string)edit.Invoke(new Func<GenericSEMObjectInputTypeEditor, string>(GetTextBoxValue),
						edit);
				}

				string value = edit.Text;
				// Placeholder texts, compared ignoring case, read as empty, so a hint is never
				// stored as a value.
				if (string.Equals(edit.DefaultSingleDisplayText, value, StringComparison.InvariantCultureIgnoreCase) || string.Equals(edit.DefaultMultiDisplayText, value, StringComparison.InvariantCultureIgnoreCase))
				{
					value = string.Empty;
				}

				return value;
			}
		}
		#endregion Nested Classes

		/// <summary>
		/// Released in Dispose together with the base control's resources, when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes components only on an explicit dispose, then always calls the base
		/// implementation.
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
		/// Builds and lays out every control. pnlTitle holds the status row and pnlBody holds the
		/// edit rows, the preview, the link labels and the pause combo. The second description box,
		/// its label, its length label and its float-red button are created hidden. The "0/…" label
		/// texts set here last only until SetLengthDisplay first writes the labels.
		/// </summary>
		private void InitializeComponent()
		{
            this.adStatusTextLabel = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription1 = new System.Windows.Forms.Label();
            this.lblShowUrl = new System.Windows.Forms.Label();
            this.lblLinkUrl = new System.Windows.Forms.Label();
            this.cboPause = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox();
            this.lblPause = new System.Windows.Forms.Label();
            this.lkbAdvanceURlChange = new System.Windows.Forms.LinkLabel();
            this.lkbAppendText = new System.Windows.Forms.LinkLabel();
            this.lkbReplaceText = new System.Windows.Forms.LinkLabel();
            this.apcPreview = new VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.AdPreviewControl();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.txtStatus = new System.Windows.Forms.Label();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.txtDescription2 = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.lblDescription2Length = new System.Windows.Forms.Label();
            this.btnFloatRedDescription2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblDescription2 = new System.Windows.Forms.Label();
            this.txtLinkUrl = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.txtShowUrl = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.txtDescription1 = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.txtTitle = new VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor();
            this.lblLinkUrlLength = new System.Windows.Forms.Label();
            this.lblShowUrlLength = new System.Windows.Forms.Label();
            this.lblTitleLength = new System.Windows.Forms.Label();
            this.lblDescripton1Length = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFloatRedDescription1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnFloatRedTitle = new DevExpress.XtraEditors.SimpleButton();
            this.pnlTitle.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // adStatusTextLabel
            // 
            this.adStatusTextLabel.AccessibleName = "adStatusTextLabel";
            this.adStatusTextLabel.Location = new System.Drawing.Point( 73, 358 );
            this.adStatusTextLabel.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.adStatusTextLabel.Name = "adStatusTextLabel";
            this.adStatusTextLabel.Size = new System.Drawing.Size( 87, 20 );
            this.adStatusTextLabel.TabIndex = 1;
            this.adStatusTextLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.AccessibleName = "";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point( 12, 6 );
            this.lblStatus.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size( 67, 14 );
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "创意状态：";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleName = "";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point( 12, 9 );
            this.lblTitle.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size( 67, 14 );
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "创意标题：";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDescription1
            // 
            this.lblDescription1.AccessibleName = "";
            this.lblDescription1.AutoSize = true;
            this.lblDescription1.Location = new System.Drawing.Point( 12, 37 );
            this.lblDescription1.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblDescription1.Name = "lblDescription1";
            this.lblDescription1.Size = new System.Drawing.Size( 67, 14 );
            this.lblDescription1.TabIndex = 6;
            this.lblDescription1.Text = "创意描述：";
            this.lblDescription1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblShowUrl
            // 
            this.lblShowUrl.AccessibleName = "";
            this.lblShowUrl.AutoSize = true;
            this.lblShowUrl.Location = new System.Drawing.Point( 12, 67 );
            this.lblShowUrl.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblShowUrl.Name = "lblShowUrl";
            this.lblShowUrl.Size = new System.Drawing.Size( 67, 14 );
            this.lblShowUrl.TabIndex = 14;
            this.lblShowUrl.Text = "显示网址：";
            this.lblShowUrl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLinkUrl
            // 
            this.lblLinkUrl.AccessibleName = "";
            this.lblLinkUrl.AutoSize = true;
            this.lblLinkUrl.Location = new System.Drawing.Point( 12, 100 );
            this.lblLinkUrl.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblLinkUrl.Name = "lblLinkUrl";
            this.lblLinkUrl.Size = new System.Drawing.Size( 67, 14 );
            this.lblLinkUrl.TabIndex = 17;
            this.lblLinkUrl.Text = "链接网址：";
            this.lblLinkUrl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cboPause
            // 
            this.cboPause.AccessibleName = "";
            this.cboPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPause.DifferentValueDisplayText = "";
            this.cboPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPause.FormattingEnabled = true;
            this.cboPause.Location = new System.Drawing.Point( 622, 6 );
            this.cboPause.Margin = new System.Windows.Forms.Padding( 2 );
            this.cboPause.Name = "cboPause";
            this.cboPause.Size = new System.Drawing.Size( 89, 22 );
            this.cboPause.TabIndex = 23;
            this.cboPause.SelectedIndexChanged += new System.EventHandler( this.cboPause_SelectedIndexChanged );
            // 
            // lblPause
            // 
            this.lblPause.AccessibleName = "";
            this.lblPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPause.AutoSize = true;
            this.lblPause.Location = new System.Drawing.Point( 543, 9 );
            this.lblPause.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblPause.Name = "lblPause";
            this.lblPause.Size = new System.Drawing.Size( 72, 14 );
            this.lblPause.TabIndex = 22;
            this.lblPause.Text = "启用/暂停：";
            this.lblPause.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbAdvanceURlChange
            // 
            this.lkbAdvanceURlChange.AccessibleName = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lkbAdvanceURlChange.AutoSize = true;
            this.lkbAdvanceURlChange.Location = new System.Drawing.Point( 543, 98 );
            this.lkbAdvanceURlChange.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lkbAdvanceURlChange.Name = "lkbAdvanceURlChange";
            this.lkbAdvanceURlChange.Size = new System.Drawing.Size( 79, 14 );
            this.lkbAdvanceURlChange.TabIndex = 26;
            this.lkbAdvanceURlChange.TabStop = true;
            this.lkbAdvanceURlChange.Text = "高级网址更改";
            this.lkbAdvanceURlChange.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbAppendText
            // 
            this.lkbAppendText.AccessibleName = "lkbAppendText";
            this.lkbAppendText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lkbAppendText.AutoSize = true;
            this.lkbAppendText.Location = new System.Drawing.Point( 543, 65 );
            this.lkbAppendText.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lkbAppendText.Name = "lkbAppendText";
            this.lkbAppendText.Size = new System.Drawing.Size( 67, 14 );
            this.lkbAppendText.TabIndex = 25;
            this.lkbAppendText.TabStop = true;
            this.lkbAppendText.Text = "前后缀插入";
            this.lkbAppendText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkbReplaceText
            // 
            this.lkbReplaceText.AccessibleName = "lkbReplaceText";
            this.lkbReplaceText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lkbReplaceText.AutoSize = true;
            this.lkbReplaceText.Location = new System.Drawing.Point( 543, 37 );
            this.lkbReplaceText.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lkbReplaceText.Name = "lkbReplaceText";
            this.lkbReplaceText.Size = new System.Drawing.Size( 55, 14 );
            this.lkbReplaceText.TabIndex = 24;
            this.lkbReplaceText.TabStop = true;
            this.lkbReplaceText.Text = "文字替换";
            this.lkbReplaceText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // apcPreview
            // 
            this.apcPreview.Font = new System.Drawing.Font("Tahoma", 9F);
            this.apcPreview.Location = new System.Drawing.Point( 86, 116 );
            this.apcPreview.Margin = new System.Windows.Forms.Padding( 2, 3, 2, 3 );
            this.apcPreview.Name = "apcPreview";
            this.apcPreview.Size = new System.Drawing.Size( 810, 95 );
            this.apcPreview.TabIndex = 21;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add( this.txtStatus );
            this.pnlTitle.Controls.Add( this.lblStatus );
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point( 0, 0 );
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size( 716, 25 );
            this.pnlTitle.TabIndex = 28;
            // 
            // txtStatus
            // 
            this.txtStatus.AccessibleName = "";
            this.txtStatus.AutoSize = true;
            this.txtStatus.ForeColor = System.Drawing.Color.Black;
            this.txtStatus.Location = new System.Drawing.Point( 86, 6 );
            this.txtStatus.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size( 43, 14 );
            this.txtStatus.TabIndex = 1;
            this.txtStatus.Text = "审核中";
            this.txtStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add( this.txtDescription2 );
            this.pnlBody.Controls.Add( this.lblDescription2Length );
            this.pnlBody.Controls.Add( this.btnFloatRedDescription2 );
            this.pnlBody.Controls.Add( this.lblDescription2 );
            this.pnlBody.Controls.Add( this.txtLinkUrl );
            this.pnlBody.Controls.Add( this.txtShowUrl );
            this.pnlBody.Controls.Add( this.txtDescription1 );
            this.pnlBody.Controls.Add( this.txtTitle );
            this.pnlBody.Controls.Add( this.lblLinkUrlLength );
            this.pnlBody.Controls.Add( this.lblShowUrlLength );
            this.pnlBody.Controls.Add( this.lblTitleLength );
            this.pnlBody.Controls.Add( this.lblDescripton1Length );
            this.pnlBody.Controls.Add( this.label1 );
            this.pnlBody.Controls.Add( this.lkbAdvanceURlChange );
            this.pnlBody.Controls.Add( this.apcPreview );
            this.pnlBody.Controls.Add( this.lkbAppendText );
            this.pnlBody.Controls.Add( this.btnFloatRedDescription1 );
            this.pnlBody.Controls.Add( this.lkbReplaceText );
            this.pnlBody.Controls.Add( this.btnFloatRedTitle );
            this.pnlBody.Controls.Add( this.cboPause );
            this.pnlBody.Controls.Add( this.lblPause );
            this.pnlBody.Controls.Add( this.lblTitle );
            this.pnlBody.Controls.Add( this.lblLinkUrl );
            this.pnlBody.Controls.Add( this.lblDescription1 );
            this.pnlBody.Controls.Add( this.lblShowUrl );
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point( 0, 25 );
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size( 716, 235 );
            this.pnlBody.TabIndex = 29;
            // 
            // txtDescription2
            // 
            this.txtDescription2.AccessibleName = "txtName";
            this.txtDescription2.AllowNullValue = false;
            this.txtDescription2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription2.DefaultMultiDisplayText = null;
            this.txtDescription2.DefaultSingleDisplayText = null;
            this.txtDescription2.Location = new System.Drawing.Point( 86, 210 );
            this.txtDescription2.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtDescription2.MaxByteLength = 0;
            this.txtDescription2.MaxLength = 100;
            this.txtDescription2.Name = "txtDescription2";
            this.txtDescription2.Size = new System.Drawing.Size( 351, 22 );
            this.txtDescription2.TabIndex = 35;
            this.txtDescription2.Visible = false;
            // 
            // lblDescription2Length
            // 
            this.lblDescription2Length.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription2Length.AutoSize = true;
            this.lblDescription2Length.Location = new System.Drawing.Point( 477, 213 );
            this.lblDescription2Length.Name = "lblDescription2Length";
            this.lblDescription2Length.Size = new System.Drawing.Size( 33, 14 );
            this.lblDescription2Length.TabIndex = 34;
            this.lblDescription2Length.Text = "0/80";
            this.lblDescription2Length.Visible = false;
            // 
            // btnFloatRedDescription2
            // 
            this.btnFloatRedDescription2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFloatRedDescription2.Location = new System.Drawing.Point( 442, 210 );
            this.btnFloatRedDescription2.Name = "btnFloatRedDescription2";
            this.btnFloatRedDescription2.Size = new System.Drawing.Size( 30, 22 );
            this.btnFloatRedDescription2.TabIndex = 33;
            this.btnFloatRedDescription2.TabStop = false;
            this.btnFloatRedDescription2.Text = "{↓}";
            this.btnFloatRedDescription2.Visible = false;
            // 
            // lblDescription2
            // 
            this.lblDescription2.AccessibleName = "";
            this.lblDescription2.AutoSize = true;
            this.lblDescription2.Location = new System.Drawing.Point( 12, 213 );
            this.lblDescription2.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.lblDescription2.Name = "lblDescription2";
            this.lblDescription2.Size = new System.Drawing.Size( 74, 14 );
            this.lblDescription2.TabIndex = 32;
            this.lblDescription2.Text = "创意描述2：";
            this.lblDescription2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblDescription2.Visible = false;
            // 
            // txtLinkUrl
            // 
            this.txtLinkUrl.AccessibleName = "txtName";
            this.txtLinkUrl.AllowNullValue = false;
            this.txtLinkUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLinkUrl.DefaultMultiDisplayText = null;
            this.txtLinkUrl.DefaultSingleDisplayText = null;
            this.txtLinkUrl.Location = new System.Drawing.Point( 86, 97 );
            this.txtLinkUrl.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtLinkUrl.MaxByteLength = 0;
            this.txtLinkUrl.MaxLength = 100;
            this.txtLinkUrl.Name = "txtLinkUrl";
            this.txtLinkUrl.Size = new System.Drawing.Size( 386, 22 );
            this.txtLinkUrl.TabIndex = 31;
            this.txtLinkUrl.TextChanged += new System.EventHandler( this.txt_TextforUrlChanged );
            // 
            // txtShowUrl
            // 
            this.txtShowUrl.AccessibleName = "txtName";
            this.txtShowUrl.AllowNullValue = false;
            this.txtShowUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShowUrl.DefaultMultiDisplayText = null;
            this.txtShowUrl.DefaultSingleDisplayText = null;
            this.txtShowUrl.Location = new System.Drawing.Point( 86, 64 );
            this.txtShowUrl.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtShowUrl.MaxByteLength = 0;
            this.txtShowUrl.MaxLength = 100;
            this.txtShowUrl.Name = "txtShowUrl";
            this.txtShowUrl.Size = new System.Drawing.Size( 386, 22 );
            this.txtShowUrl.TabIndex = 30;
            this.txtShowUrl.TextChanged += new System.EventHandler( this.txt_TextforUrlChanged );
            // 
            // txtDescription1
            // 
            this.txtDescription1.AccessibleName = "txtName";
            this.txtDescription1.AllowNullValue = false;
            this.txtDescription1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription1.DefaultMultiDisplayText = null;
            this.txtDescription1.DefaultSingleDisplayText = null;
            this.txtDescription1.Location = new System.Drawing.Point( 86, 35 );
            this.txtDescription1.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtDescription1.MaxByteLength = 0;
            this.txtDescription1.MaxLength = 100;
            this.txtDescription1.Name = "txtDescription1";
            this.txtDescription1.Size = new System.Drawing.Size( 351, 22 );
            this.txtDescription1.TabIndex = 28;
            this.txtDescription1.TextChanged += new System.EventHandler( this.txt_TextChanged );
            // 
            // txtTitle
            // 
            this.txtTitle.AccessibleName = "txtName";
            this.txtTitle.AllowNullValue = false;
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.DefaultMultiDisplayText = null;
            this.txtTitle.DefaultSingleDisplayText = null;
            this.txtTitle.Location = new System.Drawing.Point( 86, 7 );
            this.txtTitle.Margin = new System.Windows.Forms.Padding( 2 );
            this.txtTitle.MaxByteLength = 0;
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size( 351, 22 );
            this.txtTitle.TabIndex = 27;
            this.txtTitle.TextChanged += new System.EventHandler( this.txt_TextChanged );
            // 
            // lblLinkUrlLength
            // 
            this.lblLinkUrlLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLinkUrlLength.AutoSize = true;
            this.lblLinkUrlLength.Location = new System.Drawing.Point( 477, 100 );
            this.lblLinkUrlLength.Name = "lblLinkUrlLength";
            this.lblLinkUrlLength.Size = new System.Drawing.Size( 33, 14 );
            this.lblLinkUrlLength.TabIndex = 19;
            this.lblLinkUrlLength.Text = "0/36";
            // 
            // lblShowUrlLength
            // 
            this.lblShowUrlLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShowUrlLength.AutoSize = true;
            this.lblShowUrlLength.Location = new System.Drawing.Point( 477, 67 );
            this.lblShowUrlLength.Name = "lblShowUrlLength";
            this.lblShowUrlLength.Size = new System.Drawing.Size( 47, 14 );
            this.lblShowUrlLength.TabIndex = 16;
            this.lblShowUrlLength.Text = "0/1024";
            // 
            // lblTitleLength
            // 
            this.lblTitleLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitleLength.AutoSize = true;
            this.lblTitleLength.Location = new System.Drawing.Point( 477, 9 );
            this.lblTitleLength.Name = "lblTitleLength";
            this.lblTitleLength.Size = new System.Drawing.Size( 33, 14 );
            this.lblTitleLength.TabIndex = 5;
            this.lblTitleLength.Text = "0/50";
            // 
            // lblDescripton1Length
            // 
            this.lblDescripton1Length.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescripton1Length.AutoSize = true;
            this.lblDescripton1Length.Location = new System.Drawing.Point( 477, 37 );
            this.lblDescripton1Length.Name = "lblDescripton1Length";
            this.lblDescripton1Length.Size = new System.Drawing.Size( 33, 14 );
            this.lblDescripton1Length.TabIndex = 9;
            this.lblDescripton1Length.Text = "0/80";
            // 
            // label1
            // 
            this.label1.AccessibleName = "";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 12, 132 );
            this.label1.Margin = new System.Windows.Forms.Padding( 2, 0, 2, 0 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 67, 14 );
            this.label1.TabIndex = 20;
            this.label1.Text = "创意预览：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnFloatRedDescription1
            // 
            this.btnFloatRedDescription1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFloatRedDescription1.Location = new System.Drawing.Point( 442, 34 );
            this.btnFloatRedDescription1.Name = "btnFloatRedDescription1";
            this.btnFloatRedDescription1.Size = new System.Drawing.Size( 30, 22 );
            this.btnFloatRedDescription1.TabIndex = 8;
            this.btnFloatRedDescription1.TabStop = false;
            this.btnFloatRedDescription1.Text = "{↓}";
            this.btnFloatRedDescription1.Click += new System.EventHandler( this.btnFloatRedDescription1_Click );
            // 
            // btnFloatRedTitle
            // 
            this.btnFloatRedTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFloatRedTitle.Location = new System.Drawing.Point( 442, 6 );
            this.btnFloatRedTitle.Name = "btnFloatRedTitle";
            this.btnFloatRedTitle.Size = new System.Drawing.Size( 30, 22 );
            this.btnFloatRedTitle.TabIndex = 4;
            this.btnFloatRedTitle.TabStop = false;
            this.btnFloatRedTitle.Text = "{↓}";
            this.btnFloatRedTitle.Click += new System.EventHandler( this.btnFloatRedTitle_Click );
            // 
            // FenvitorAdEditor
            // 
            this.AccessibleName = "";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.pnlBody );
            this.Controls.Add( this.pnlTitle );
            this.Controls.Add( this.adStatusTextLabel );
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Margin = new System.Windows.Forms.Padding( 2 );
            this.MinimumSize = new System.Drawing.Size( 710, 260 );
            this.Name = "FenvitorAdEditor";
            this.Size = new System.Drawing.Size( 716, 260 );
            this.pnlTitle.ResumeLayout( false );
            this.pnlTitle.PerformLayout();
            this.pnlBody.ResumeLayout( false );
            this.pnlBody.PerformLayout();
            this.ResumeLayout( false );

        } 

		/// <summary>
		/// Controls created in InitializeComponent. The text boxes are
		/// GenericSEMObjectInputTypeEditor instances, and the float-red buttons are DevExpress
		/// SimpleButtons.
		/// </summary>
		private System.Windows.Forms.Label adStatusTextLabel;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblDescription1;
		private System.Windows.Forms.Label lblShowUrl;
		private System.Windows.Forms.Label lblLinkUrl;
		private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.SEMObjectComboBox cboPause;
		private System.Windows.Forms.Label lblPause;
		private System.Windows.Forms.LinkLabel lkbAdvanceURlChange;
		private System.Windows.Forms.LinkLabel lkbAppendText;
		private System.Windows.Forms.LinkLabel lkbReplaceText;
		private VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls.AdPreviewControl apcPreview;
		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.SimpleButton btnFloatRedDescription1;
		private DevExpress.XtraEditors.SimpleButton btnFloatRedTitle;
		private System.Windows.Forms.Label lblLinkUrlLength;
		private System.Windows.Forms.Label lblShowUrlLength;
		private System.Windows.Forms.Label lblTitleLength;
		private System.Windows.Forms.Label lblDescripton1Length;
		private System.Windows.Forms.Label txtStatus;
		private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtLinkUrl;
		private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtShowUrl;
		private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtDescription1;
		private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtTitle;
		private VeldaBex.Concert.SEMObjectEditing.Controls.GenericSEMObjectInputTypeEditor txtDescription2;
		private System.Windows.Forms.Label lblDescription2Length;
		private DevExpress.XtraEditors.SimpleButton btnFloatRedDescription2;
		private System.Windows.Forms.Label lblDescription2;
	}
}
