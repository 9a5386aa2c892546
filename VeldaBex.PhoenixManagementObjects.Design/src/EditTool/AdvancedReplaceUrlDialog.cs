/*
 * A fixed-size dialog that rewrites the LinkUrl of every selected ad or keyword in one of three
 * ways picked by radio buttons: replace it with one URL, append text to it, or strip a named query
 * parameter from it. The radio and text-change handlers keep btnChange enabled only while the
 * active box holds non-blank text. On click, the property name is chosen by object type. Replace
 * mode sends one value for all objects, while the other two modes build matching lists of changed
 * objects and their new values. After the user confirms, the update runs through TaskRunner while
 * the UI thread waits on an AutoResetEvent, and then the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Search.Presentation;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.Shared;
using VeldaBex.SEMObjects.Design;
using VeldaBex.PhoenixManagementObjects;

namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
	/// <summary>
	/// Advanced Replace URL Dialog.
	/// </summary>
	public partial class AdvancedReplaceUrlDialog : SageForm
	{
		private SelectedObject selectedObject;
		private SEMObjectType objectType;
		/// <summary>
		/// Built anew on each click in remove mode, before any call to RemoveParamFromUrl, which
		/// depends on it.
		/// </summary>
		private Regex removeParamRegex;

		/// <summary>
		/// Contructor.
		/// </summary>
		public AdvancedReplaceUrlDialog(SelectedObject selectedObj)
		{
			InitializeComponent();
			this.selectedObject = selectedObj;
			// Setting this fires radioButton_CheckedChanged, which enables only txtReplaceUrl and
			// sets btnChange from that box's text.
			this.rbReplaceUrl.Checked = true;
			// Read once here, and then used by btnChange_Click to pick the property and the cast
			// for each object.
			this.objectType = selectedObject.ActiveObject.ObjectType;
		}

		/// <summary>
		/// Shared by all three radio buttons, so it runs for the button being unchecked as well as
		/// the one being checked; the result depends only on the final Checked states.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.txtReplaceUrl.Enabled = this.rbReplaceUrl.Checked;
			this.txtAppendText.Enabled = this.rbAppendText.Checked;
			this.txtRemoveParameter.Enabled = this.rbRemoveParameter.Checked;

			if (this.rbReplaceUrl.Checked)
			{
				this.btnChange.Enabled = (this.txtReplaceUrl.Text.Trim() != String.Empty);
			}
			else if (this.rbAppendText.Checked)
			{
				this.btnChange.Enabled = (this.txtAppendText.Text.Trim() != String.Empty);
			}
			else
			{
				this.btnChange.Enabled = (this.txtRemoveParameter.Text.Trim() != String.Empty);
			}
		}

		private void txtReplaceUrl_TextChanged(object sender, EventArgs e)
		{
			this.btnChange.Enabled = (this.txtReplaceUrl.Text.Trim() != String.Empty);
		}

		private void txtAppendText_TextChanged(object sender, EventArgs e)
		{
			this.btnChange.Enabled = (this.txtAppendText.Text.Trim() != String.Empty);
		}

		private void txtRemoveParameter_TextChanged(object sender, EventArgs e)
		{
			this.btnChange.Enabled = (this.txtRemoveParameter.Text.Trim() != String.Empty);
		}

		private string RemoveParamFromUrl(string url)
		{
			return this.removeParamRegex.Replace(url, new MatchEvaluator(this.PutAwayGarbageFromURL));
		}

		private void btnChange_Click(object sender, EventArgs e)
		{
			using (WaitCursor waitCursor = new WaitCursor(this))
			{
				string propertyName;
				// Any type other than ad or keyword throws here, before any object is touched.
				switch (this.objectType)
				{
					case SEMObjectType.PhoenixAd:
						propertyName = PhoenixAdProperty.LinkUrl.ToString();
						break;
					case SEMObjectType.PhoenixKeyword:
						propertyName = PhoenixKeywordProperty.LinkUrl.ToString();
						break;
					default:
						throw new Exception("Error");
				}

				if (this.rbReplaceUrl.Checked == true)
				{
					// In this mode the same value is written to every selected object, including
					// those whose LinkUrl is empty.
					string url = SEMObjectDesignUtils.AutoHttpPrefix(txtReplaceUrl.Text.Trim());

					if (EditToolUtils.ConfirmAdvancedEdit(this.selectedObject.SEMObjects.Count))
					{
						// The action sets the event in a finally block so that WaitOne still
						// returns if UpdateObjects throws; the UI thread stays blocked until the
						// update ends.
						AutoResetEvent autoEvent = new AutoResetEvent(false);
						TaskRunner.TaskRunnerInstance.RunAction(delegate()
						{
							try
							{
								SEMObjectManagementManager.Manager.UpdateObjects(this.selectedObject.SEMObjects, propertyName, url);
							}
							finally
							{
								autoEvent.Set();
							}
						}, false, true);
						autoEvent.WaitOne();
					}
					else
					{
						// Declining returns early and leaves the dialog open.
						return;
					}
				}
				else
				{
					// These lists run in parallel: propertyValues[i] is the new LinkUrl for
					// changeList[i].
					List<SEMObjectBase> changeList = new List<SEMObjectBase>(this.selectedObject.SEMObjects.Count);
					List<String> propertyValues = new List<string>();

					if (this.rbAppendText.Checked == true)
					{
						switch (this.objectType)
						{
							case SEMObjectType.PhoenixAd:
								foreach (SEMObjectBase semObject in this.selectedObject.SEMObjects)
								{
									PhoenixAd phoenixAd = semObject as PhoenixAd;

									// Objects without a LinkUrl are skipped rather than given just
									// the appended text.
									if (!string.IsNullOrEmpty(phoenixAd.LinkUrl))
									{
										changeList.Add(semObject);
										propertyValues.Add(phoenixAd.LinkUrl + this.txtAppendText.Text.Trim());
									}
								}
								break;
							case SEMObjectType.PhoenixKeyword:
								foreach (SEMObjectBase semObject in this.selectedObject.SEMObjects)
								{
									PhoenixOrderItem phoenixKeyword = semObject as PhoenixOrderItem;

									if (!string.IsNullOrEmpty(phoenixKeyword.LinkUrl))
									{
										changeList.Add(semObject);
										propertyValues.Add(phoenixKeyword.LinkUrl + this.txtAppendText.Text.Trim());
									}
								}
								break;
						}
					}
					else
					{
						// Escaping makes characters such as '.' in the parameter name match
						// literally.
						string param = Regex.Escape(this.txtRemoveParameter.Text.Trim());
						// The pattern matches a '?' or '&', then name=value up to whitespace, '&'
						// or '#', plus one trailing '&'. For example, removing b from
						// "?a=1&b=2&c=3" matches "&b=2&" and leaves "?a=1&c=3".
						this.removeParamRegex = new Regex(string.Format(@"[&\?]{0}=[^\s&#]*&?", param));

						string newUrl;
						switch (this.objectType)
						{
							case SEMObjectType.PhoenixAd:
								foreach (SEMObjectBase semObject in this.selectedObject.SEMObjects)
								{
									PhoenixAd phoenixAd = semObject as PhoenixAd;
									if (string.IsNullOrEmpty(phoenixAd.LinkUrl))
									{
										continue;
									}
									newUrl = this.RemoveParamFromUrl(phoenixAd.LinkUrl);
									// Only URLs the regex actually changed are queued, so objects
									// that lack the parameter are left alone.
									if (!newUrl.Equals(phoenixAd.LinkUrl))
									{
										changeList.Add(semObject);
										propertyValues.Add(newUrl);
									}
								}
								break;
							case SEMObjectType.PhoenixKeyword:
								foreach (SEMObjectBase semObject in this.selectedObject.SEMObjects)
								{
									PhoenixOrderItem phoenixKeyword = semObject as PhoenixOrderItem;
									if (string.IsNullOrEmpty(phoenixKeyword.LinkUrl))
									{
										continue;
									}
									newUrl = this.RemoveParamFromUrl(phoenixKeyword.LinkUrl);
									if (!newUrl.Equals(phoenixKeyword.LinkUrl))
									{
										changeList.Add(semObject);
										propertyValues.Add(newUrl);
									}
								}
								break;
						}
					}

					if (changeList.Count > 0)
					{
						if (EditToolUtils.ConfirmAdvancedEdit(this.selectedObject.SEMObjects.Count))
						{
							AutoResetEvent autoEvent = new AutoResetEvent(false);
							TaskRunner.TaskRunnerInstance.RunAction(delegate()
							{
								try
								{
									SEMObjectManagementManager.Manager.UpdateObjects(changeList, propertyName, propertyValues);
								}
								finally
								{
									autoEvent.Set();
								}
							}, false, true);
							autoEvent.WaitOne();
						}
						else
						{
							return;
						}
					}
					else
					{
						// When there is nothing to change, a message is shown and the dialog stays
						// open.
						EditToolUtils.ShowInvalidAdvancedEditMessage();
						return;
					}
				}
			}

			// Reached only after an update has run; every cancel or empty path returns before this
			// line.
			this.Close();
		}

		/// <summary>
		/// Decides what a removed parameter leaves behind. With a trailing '&amp;' it keeps the
		/// leading character: "?a=1&amp;" gives "?" and "&amp;b=2&amp;" gives "&amp;". Without one
		/// it leaves nothing: "&amp;c=3" is dropped, and "x/?a=1" becomes "x/".
		/// </summary>
		private string PutAwayGarbageFromURL(Match match)
		{
			string matchValue = match.Value;
			if (matchValue.EndsWith("&"))
			{
				return matchValue.Substring(0, 1);
			}

			return string.Empty;
		}
	}
}
