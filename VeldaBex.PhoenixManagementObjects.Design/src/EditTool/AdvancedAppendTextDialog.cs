/*
 * Lets the user prepend or append one piece of text to a chosen property of every selected keyword
 * or ad, either by updating those objects in place or by adding changed copies next to them.
 * InitControl fills the property list from the active object's type. The click handler then either
 * builds copies through GetAppendSEMObjectsResults or builds new values through
 * GetAppendTextResults. The work runs through TaskRunner while the UI thread waits on an
 * AutoResetEvent, and the dialog closes only when that work has finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

using VeldaBex.Search.Presentation.Controls;
using VeldaBex.Search.Presentation;
using VeldaBex.Shared;

using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjectManagement;



namespace VeldaBex.PhoenixManagementObjects.Design.EditTool
{
    public partial class AdvancedAppendTextDialog : SageForm
    {
        /// <summary>
        /// Supplies the active object, which picks the property list, and the SEMObjects that the
        /// edit is applied to.
        /// </summary>
        private SelectedObject selectedObject;
        private SEMObjectType objectType;
        /// <summary>
        /// Set to true after the copy path has finished every CopyObjects call, so the caller can
        /// tell that new objects were added.
        /// </summary>
        public bool IsAddSEMObject { get; set; }
        /// <summary>
        /// The objects passed to UpdateObjects; the click handler sets it, and GetAppendTextResults
        /// narrows it for the keyword-text case.
        /// </summary>
        IEnumerable<SEMObjectBase> appendObjects;

        /// <summary>
        /// The Property strings are enum names, and the Get methods compare them against the same
        /// ToString() values to pick a branch.
        /// </summary>
        static readonly List<PropertyObject> keywordPropertys = new List<PropertyObject>() 
        { 
                 new PropertyObject(SR.EditTool_AdvancedReplaceText_KeywordName,PhoenixKeywordProperty.Keyword.ToString()),
                 new PropertyObject(SR.EditTool_AdvancedReplaceText_KeywordLinkUrl,PhoenixKeywordProperty.LinkUrl.ToString())
                 
        };

        static readonly List<PropertyObject> adPropertys = new List<PropertyObject>()
         {
                    new PropertyObject(SR.EditTool_AdvancedReplaceText_AdName,PhoenixAdProperty.Title.ToString()),
                    new PropertyObject(SR.EditTool_AdvancedReplaceText_AdDecription1,PhoenixAdProperty.Description1.ToString()),
                    new PropertyObject(SR.EditTool_AdvancedReplaceText_AdDecription2,PhoenixAdProperty.Description2.ToString()),
                    new PropertyObject(SR.EditTool_AdvancedReplaceText_ShowUrl,PhoenixAdProperty.ShowUrl.ToString()),
                    new PropertyObject(SR.EditTool_AdvancedReplaceText_LinkUrl,PhoenixAdProperty.LinkUrl.ToString())
         };

        /// <summary>
        /// Pairs a display label with a property name; the combo box shows ToString(), so the user
        /// sees Text while the code reads Property.
        /// </summary>
        class PropertyObject
        {
            public string Text { get; set; }
            public string Property { get; set; }
            public PropertyObject(string text, string property)
            {
                Text = text;
                Property = property;
            }
            public override string ToString()
            {
                return Text;
            }
        }


        public AdvancedAppendTextDialog(SelectedObject selectedObj)
        {
            InitializeComponent();

            this.selectedObject = selectedObj;

            // Must run after selectedObject is set, because InitControl reads
            // selectedObject.ActiveObject.
            this.InitControl();
        }

        private void InitControl()
        {
            // The cached objectType is read again by both Get methods to choose between keyword
            // and ad branches.
            objectType = (selectedObject.ActiveObject).ObjectType;
            switch (objectType)
            {
                case SEMObjectType.PhoenixKeyword:
                    this.cbPropertys.Items.AddRange(keywordPropertys.ToArray());
                    // Only keywords get the extra warning text on the title.
                    this.lblTitle.Text = this.lblTitle.Text + "("+SR.UploadedKeywordAppendWarning+")";
                    break;
                case SEMObjectType.PhoenixAd:
                    this.cbPropertys.Items.AddRange(adPropertys.ToArray());
                    break;
            }

            // Assumes the type is a keyword or an ad; for any other type the list stays empty and
            // selecting index 0 throws.
            this.cbPropertys.SelectedIndex = 0;
        }

        private void txtAppendText_TextChanged(object sender, EventArgs e)
        {
            // Text that is only whitespace counts as empty, so "   " disables the append button.
            this.btnAppend.Enabled = this.txtAppendText.Text.Trim() != string.Empty;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                // The combo box is a DropDownList with index 0 selected, so an item is expected to
                // be selected here.
                string property=(cbPropertys.SelectedItem as PropertyObject).Property;
                // Checked means add modified copies; unchecked means rewrite the property on the
                // existing objects.
                if (cboxCopy.Checked)
                {
                    IEnumerable<SEMObjectBase> results = GetAppendSEMObjectsResults(property);
                    // An empty result shows the invalid-edit message and leaves the dialog open.
                    if (results.Count() > 0)
                    {
                        if (!EditToolUtils.ConfirmAdvancedEdit(results.Count()))
                        {
                            return;
                        }

                        // The background action signals this event in finally, so WaitOne returns
                        // even if a copy throws; without the Set the UI thread would wait forever.
                        AutoResetEvent autoEvent = new AutoResetEvent(false);
                        TaskRunner.TaskRunnerInstance.RunAction(() =>
                        {
                            try
                            {
                                // Copies are grouped by parent so each CopyObjects call puts them
                                // under that same parent as both source and target.
                                foreach (var group in results.GroupBy(item => { return item.Parent; }))
                                {
                                    SEMObjectManagementManager.Manager.CopyObjects(group.Key, group.Key, group.Key.ChildObjectDetailType, group, true);
                                }
                                // Reached only if every group copied without throwing.
                                IsAddSEMObject = true;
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
                        EditToolUtils.ShowInvalidAdvancedEditMessage();
                        return;
                    }

                }
                   else
                {
                    // Starts from all selected objects; GetAppendTextResults may replace this with
                    // a filtered sequence before the count below is taken.
                    this.appendObjects = this.selectedObject.SEMObjects;

                    // The returned sequence is deferred, so each new value is built when
                    // UpdateObjects enumerates it, in step with appendObjects.
                    IEnumerable<string> results = GetAppendTextResults(property);

                    // For keyword text this counts only active keywords, so the confirmation shows
                    // the number that will actually change.
                    if (this.appendObjects.Count() > 0)
                    {
                        if (!EditToolUtils.ConfirmAdvancedEdit(this.appendObjects.Count()))
                        {
                            return;
                        }

                        AutoResetEvent autoEvent = new AutoResetEvent(false);
                        TaskRunner.TaskRunnerInstance.RunAction(() =>
                        {
                            try
                            {
                                // appendObjects and results are expected to line up item for item,
                                // the nth value belonging to the nth object.
                                SEMObjectManagementManager.Manager.UpdateObjects(appendObjects, property.ToString(), results);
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
                        EditToolUtils.ShowInvalidAdvancedEditMessage();
                        return;
                    }

                }
            }

            // Skipped by every early return, so a cancelled confirmation or an empty selection
            // keeps the dialog open.
            this.Close();
        }

        /// <summary>
        /// Returns one new value per object, in the order of its source sequence, and returns null
        /// if the property matches no branch.
        /// </summary>
        private IEnumerable<string> GetAppendTextResults(string property)
        {
            IEnumerable<string> results = null;

            // Only this update path normalizes the text; the copy path uses the raw text.
            string appendText = PhoenixObjectUtils.NormalizedString(this.txtAppendText.Text);

            if (this.objectType == SEMObjectType.PhoenixKeyword)
            {
                // Example: with text "new" and keyword "shoes", Before gives "newshoes" and Behind
                // gives "shoesnew".
                if (property == PhoenixKeywordProperty.Keyword.ToString())
                {
                    // Only keywords whose LocalStatus is Active take part, and the field is
                    // reassigned so the caller updates the same filtered set.
                    this.appendObjects =
                              this.selectedObject.SEMObjects.Where(semObject => semObject.LocalStatus == SEMObjectStatus.Active);

                    results = ((IEnumerable<SEMObjectBase>)this.appendObjects)
                        .Select(semObject => (rboxBefore.Checked ? (appendText + (semObject as PhoenixOrderItem).Keyword) : ((semObject as PhoenixOrderItem).Keyword + appendText)));
                }
                else if (property == PhoenixKeywordProperty.LinkUrl.ToString())
                {
                    // In the Before case the old URL goes through AutoRemoveHttpPrefix before the
                    // text is put in front; in both cases the joined string goes through
                    // AutoHttpPrefix.
                    results = selectedObject.SEMObjects
                        .Select(semObject => SEMObjectDesignUtils.AutoHttpPrefix(rboxBefore.Checked ? (appendText + SEMObjectDesignUtils.AutoRemoveHttpPrefix((semObject as PhoenixOrderItem).LinkUrl, false)) : ((semObject as PhoenixOrderItem).LinkUrl + appendText)));
                }
            }
            else
            {
                if (property == PhoenixAdProperty.Title.ToString())
                {
                    results = selectedObject.SEMObjects
                        .Select(semObject => (rboxBefore.Checked ? (appendText + (semObject as PhoenixAd).Title) : ((semObject as PhoenixAd).Title + appendText)));

                }
                else if (property == PhoenixAdProperty.Description1.ToString())
                {
                    results = selectedObject.SEMObjects
                        .Select(semObject => (rboxBefore.Checked ? (appendText + (semObject as PhoenixAd).Description1) : ((semObject as PhoenixAd).Description1 + appendText)));
                }
                else if (property == PhoenixAdProperty.Description2.ToString())
                {
                    // Reads this.appendObjects, which the click handler has just set to all
                    // selected objects, so this matches the other ad branches.
                    results = ((IEnumerable<SEMObjectBase>)this.appendObjects)
                        .Select(semObject => (rboxBefore.Checked ? (appendText + ((PhoenixAd)semObject).Description2) : (((PhoenixAd)semObject).Description2 + appendText)));
                }
                else if (property == PhoenixAdProperty.ShowUrl.ToString())
                {
                    results = selectedObject.SEMObjects
                        .Select(semObject => (rboxBefore.Checked ? (appendText + (semObject as PhoenixAd).ShowUrl) : ((semObject as PhoenixAd).ShowUrl + appendText)));
                }
                else if (property == PhoenixAdProperty.LinkUrl.ToString())
                {
                    results = selectedObject.SEMObjects.Select(s => s as PhoenixAd)
                        .Select(semObject => SEMObjectDesignUtils.AutoHttpPrefix(rboxBefore.Checked ? (appendText + SEMObjectDesignUtils.AutoRemoveHttpPrefix((semObject as PhoenixAd).LinkUrl, false)) : ((semObject as PhoenixAd).LinkUrl + appendText)));
                }
            }

            return results;
        }

        /// <summary>
        /// Builds one new object per selected object: each is cloned with CopyTo and only the
        /// chosen property is changed, so the originals stay untouched for CopyObjects to copy
        /// beside.
        /// </summary>
        private IEnumerable<SEMObjectBase> GetAppendSEMObjectsResults(string property)
        {
            IList<SEMObjectBase> results = new List<SEMObjectBase>();

            string appendText = this.txtAppendText.Text;

            if (this.objectType == SEMObjectType.PhoenixKeyword)
            {
                if (property == PhoenixKeywordProperty.Keyword.ToString())
                {
                    // Unlike the update path, every selected keyword is cloned here, whatever its
                    // LocalStatus.
                    foreach (var semObject in selectedObject.SEMObjects)
                    {
                        var model = semObject as PhoenixOrderItem;
                        var cloneModel = new PhoenixOrderItem();
                        // CopyTo fills the fresh object, so the Before and Behind formulas below
                        // may read either model or cloneModel and get the same value.
                        model.CopyTo(cloneModel);
                        cloneModel.Keyword =(rboxBefore.Checked ? (appendText + model.Keyword) : (model.Keyword + appendText));
                        results.Add(cloneModel);
                    }


                }
                else if (property == PhoenixKeywordProperty.LinkUrl.ToString())
                {
                    foreach (var semObject in selectedObject.SEMObjects)
                    {
                        var model = semObject as PhoenixOrderItem;
                        var cloneModel = new PhoenixOrderItem();
                        model.CopyTo(cloneModel);
                        string text = SEMObjectDesignUtils.AutoHttpPrefix(rboxBefore.Checked ? (appendText + SEMObjectDesignUtils.AutoRemoveHttpPrefix(model.LinkUrl, false)) : (model.LinkUrl + appendText));
                        cloneModel.LinkUrl = text;
                        results.Add(cloneModel);
                    }
                }

            }
            else
            {
                if (property == PhoenixAdProperty.Title.ToString())
                {
                    foreach (var semObject in selectedObject.SEMObjects)
                    {
                        var model = semObject as PhoenixAd;
                        var cloneModel = new PhoenixAd();
                        model.CopyTo(cloneModel);
                        // Example: text "Sale " in Before turns title "Shoes" into "Sale Shoes" on
                        // the copy only.
                        cloneModel.Title = (rboxBefore.Checked ? (appendText + cloneModel.Title) : (cloneModel.Title + appendText));

                        results.Add(cloneModel);
                    }
                }
                else if (property == PhoenixAdProperty.Description1.ToString())
                {
                    foreach (var semObject in selectedObject.SEMObjects)
                    {
                        var model = semObject as PhoenixAd;
                        var cloneModel = new PhoenixAd();
                        model.CopyTo(cloneModel);
                        cloneModel.Description1 = (rboxBefore.Checked ? (appendText + cloneModel.Description1) : (cloneModel.Description1 + appendText));

                        results.Add(cloneModel);
                    }
                }
                else if (property == PhoenixAdProperty.Description2.ToString())
                {
                    foreach (var semObject in selectedObject.SEMObjects)
                    {
                        var model = semObject as PhoenixAd;
                        var cloneModel = new PhoenixAd();
                        model.CopyTo(cloneModel);
                        cloneModel.Description2 =(rboxBefore.Checked ? (appendText + cloneModel.Description2) : (cloneModel.Description2 + appendText)) ;
                        results.Add(cloneModel);
                    }

                }
                else if (property == PhoenixAdProperty.ShowUrl.ToString())
                {
                    foreach (var semObject in selectedObject.SEMObjects)
                    {
                        var model = semObject as PhoenixAd;
                        var cloneModel = new PhoenixAd();
                        model.CopyTo(cloneModel);
                        cloneModel.ShowUrl =(rboxBefore.Checked ? (appendText + cloneModel.ShowUrl) : (cloneModel.ShowUrl + appendText)) ;

                        results.Add(cloneModel);
                    }
                }
                else if (property == PhoenixAdProperty.LinkUrl.ToString())
                {
                    foreach (var semObject in selectedObject.SEMObjects)
                    {
                        var model = semObject as PhoenixAd;
                        var cloneModel = new PhoenixAd();
                        model.CopyTo(cloneModel);

                        // Same URL rule as the update path: prefix removal only in the Before
                        // case, AutoHttpPrefix on every result.
                        string text = SEMObjectDesignUtils.AutoHttpPrefix(rboxBefore.Checked ? (appendText + SEMObjectDesignUtils.AutoRemoveHttpPrefix(cloneModel.LinkUrl, false)) : (cloneModel.LinkUrl + appendText));
                        cloneModel.LinkUrl = text;

                        results.Add(cloneModel);
                    }
                }
            }

            // An empty list here makes the caller show the invalid-edit message.
            return results;
        }
    }
}
