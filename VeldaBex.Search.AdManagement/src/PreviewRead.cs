/*
 * Previews the result of reading an import: read objects are sorted into deleted, new, updated,
 * unrecognized and ignored groups, and one ImportPreview is built per non-empty group inside
 * panelBrowsing, which then splits its height among them. ImportManager must be set before
 * PreviewObject, DeletedObject or any prescan method, because they all read its TemplateParameter,
 * column lists and new-parent lists. Setting PreviewObject first derives the new campaigns and ad
 * groups into the manager and lists them in the top grid, then rebuilds the browsing panel. Check
 * toggles raised by the previews write the New, Update and Delete flags back onto previewObject.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data;

using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;

using VeldaBex.Search.AdManagement.Controls;


namespace VeldaBex.Search.AdManagement
{
    public partial class PreviewRead : UserControl
    {
        #region Readonly

        /// <summary>
        /// Starting column names only; GetNewParentsTable overwrites both with the localized object
        /// type text the first time it builds the table.
        /// </summary>
        private string CampaignName = "Campaign";
        private string AdgroupName = "AdGroup";

        #endregion

        #region Events
        /// <summary>
        /// Raised when preScanDataPreview raises its own ResetControlStatus, relayed through
        /// OnResetControlStatus.
        /// </summary>
        public event Action ResetControlStatus = null;
        #endregion

        #region Field

        /// <summary>
        /// Each field holds the most recent preview of its kind; it is replaced whenever the
        /// matching group is rebuilt, and ResetIgnoreViewTitle and GetPreScanHeaderNames read
        /// ignorePreview and preScanDataPreview afterwards.
        /// </summary>
        private ImportPreview newPreview;
        private ImportPreview deletePreview;
        private ImportPreview ignorePreview;
        private ImportPreview unrecognizePreview;
        private ImportPreview updatePreview;
        private ImportPreview convertPreview;
        private ImportPreview preScanDataPreview;


        private ReadObject previewObject;
        private ReadExcelManagerBase importManager;
        private ReadObject deletedObject;
        /// <summary>
        /// Passed as the confirm argument to most preview constructors; the ignored view in
        /// AnalyzeImportObject and the view made by Initialize pass false instead.
        /// </summary>
        private bool isNeedShowConfirm = true;

        #endregion

        public PreviewRead()
        {
            this.InitializeComponent();
        }

        #region Public Property
        public ReadExcelManagerBase ImportManager
        {
            get
            {
                return importManager;
            }
            set
            {
                // A null value is ignored, so the previously set manager stays in place.
                if (value == null)
                {
                    return;
                }
                else
                {
                    importManager = value;
                }

            }
        }
        /// <summary>
        /// New,Update are Entities;
        /// </summary>
        public ReadObject PreviewObject
        {
            get
            {
                return previewObject;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // SplitNewParent must run before ShowImportNew, because ShowImportNew reads the
                // NewCampaigns and NewAdGroups lists that SplitNewParent stores on the manager.
                this.previewObject = value;
                // The keys of NewObjects are the parents the new objects are grouped under, so
                // they are the candidates for new campaigns and ad groups.
                List<SEMObjectBase> newParents = new List<SEMObjectBase>(previewObject.NewObjects.Keys);
                SplitNewParent(newParents);
                ShowImportNew();
                this.AnalyzeImportObject(previewObject);
                this.LayOutControls(this.panelBrowsing);
            }
        }
        #endregion

        #region Public Method

        /// <summary>
        /// An ID or ParentID of 0 or -1 is treated as not yet existing. For example, keys of ad
        /// group G1 (ID 0, ParentID -1, parent C1) and campaign C1 (ID -1) give NewCampaigns [C1]
        /// and NewAdGroups [G1], with C1 listed once.
        /// </summary>
        public void SplitNewParent(List<SEMObjectBase> parents)
        {
            List<SEMObjectBase> cs = new List<SEMObjectBase>();
            List<SEMObjectBase> gs = new List<SEMObjectBase>();
            foreach (SEMObjectBase item in parents)
            {
                if (item is SEMAdGroupBase)
                {
                    if (item.ID == 0 || item.ID == -1)
                    {
                        gs.Add(item);
                    }
                    // This is checked even when the ad group has an ID of its own, so an ad group
                    // under an unsaved campaign still adds that campaign.
                    if ((item.ParentID == 0 || item.ParentID == -1))
                    {
                        if (!cs.Contains(item.Parent))
                        {
                            cs.Add(item.Parent);
                        }
                    }
                }
                if (item is SEMCampaignBase)
                {
                    if (item.ID == 0 || item.ID == -1)
                    {
                        if (!cs.Contains(item))
                        {
                            cs.Add(item);
                        }
                    }
                }

            }
            // Both manager lists are replaced outright, not merged with earlier values.
            importManager.NewCampaigns = cs;
            importManager.NewAdGroups = gs;
        }

        public void PreviewConvertedObjects(ReadObject importObject, ReadExcelManagerBase importManager, Dictionary<SEMObjectBase, List<SEMObjectBase>> convertObjects)
        {
            this.SuspendLayout();
            // Layout is suspended so the panel is cleared and refilled before a single resize
            // pass.
            this.Prescan(importObject, importManager, convertObjects);
            this.LayOutControls(this.panelBrowsing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// "Current","Deleted","Ignored(Exist)"
        /// </summary>
        public ReadObject DeletedObject
        {
            // Unlike PreviewObject, this rebuilds the panel with only the deleted and ignored
            // views.
            get
            {
                return deletedObject;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                this.deletedObject = value;
                this.panelBrowsing.Controls.Clear();
                if (deletedObject.DeleteObjects.Count > 0)
                {
                    this.deletePreview = new ImportPreview(this.deletedObject.DeleteObjects, this.importManager.TemplateParameter.DetailType,
                        ImportPreviewType.Deleted, this.importManager.TemplateParameter.Expara.Negative, importManager.NeedColumns, isNeedShowConfirm);
                    this.deletePreview.NeedImportCheck += new ImportPreview.PreviewTypeHandle(deletePreview_NeedImportCheck);
                    this.panelBrowsing.Controls.Add(deletePreview);
                }
                // DuplicateInAccount and IgnorObjects are counted together, so either alone is
                // enough to show the ignored view.
                if (deletedObject.DuplicateInAccount.Count + deletedObject.IgnorObjects.Count > 0)
                {
                    // The ignored items are appended into DuplicateInAccount itself, so the
                    // ReadObject keeps the combined list that the view shows.
                    this.deletedObject.DuplicateInAccount.AddRange(deletedObject.IgnorObjects);
                    this.ignorePreview = new ImportPreview(this.deletedObject.DuplicateInAccount, this.importManager.TemplateParameter.DetailType,
                        ImportPreviewType.Ignored, this.importManager.TemplateParameter.Expara.Negative, importManager.IgnoreViewColumns, isNeedShowConfirm);
                    this.panelBrowsing.Controls.Add(ignorePreview);
                }

                this.LayOutControls(this.panelBrowsing);
            }
        }

        /// <summary>
        /// Builds the table bound to the top grid: one row per new campaign with only its name,
        /// then, unless the template object type is AdGroup, one row per new ad group with its
        /// parent's name. For example, campaign C1 with new groups G1 and G2 gives rows (C1,
        /// empty), (C1, G1) and (C1, G2).
        /// </summary>
        private System.Data.DataTable GetNewParentsTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable("Parents");
            DataColumn dc = new DataColumn(this.CampaignName);
            // The chained assignment also stores the localized text in CampaignName.
            dc.ColumnName = dc.Caption = this.CampaignName = SEMObjectUtils.GetObjectTypeText(SEMObjectType.Campaign);
            dt.Columns.Add(dc);

            DataRow dr;
            foreach (SEMObjectBase item in importManager.NewCampaigns)
            {
                dr = dt.NewRow();
                dr[dc] = item.Name;
                dt.Rows.Add(dr);
            }
            if (importManager.TemplateParameter.ObjectType != SEMObjectType.AdGroup)
            {
                DataColumn dcg = new DataColumn(this.AdgroupName);
                dcg.ColumnName = dcg.Caption = this.AdgroupName = SEMObjectUtils.GetObjectTypeText(SEMObjectType.AdGroup);
                dt.Columns.Add(dcg);
                foreach (SEMObjectBase item in importManager.NewAdGroups)
                {
                    dr = dt.NewRow();
                    dr[dc] = item.Parent.Name;
                    dr[dcg] = item.Name;
                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }
        private string GetNewParentTitle(SearchEngineType engineType)
        {
            return SR.Import_NewParent_Phoenix_Title;
        }

        /// <summary>
        /// Shows the top panel only when at least one new campaign or ad group exists. The label is
        /// the title, a line break, the campaign count text followed by two spaces, the ad group
        /// count text and a closing colon; with 2 campaigns and no ad groups, only the campaign
        /// part appears before the colon.
        /// </summary>
        private void ShowImportNew()
        {
            int campaignCount = importManager.NewCampaigns.Count;
            int adgroupCount = importManager.NewAdGroups.Count;
            StringBuilder sb = new StringBuilder();
            if (campaignCount != 0 || adgroupCount != 0)
            {
                this.panelTop.Visible = true;
                sb.Append(GetNewParentTitle(importManager.TemplateParameter.DestParent.SearchEngineID)).Append(Environment.NewLine);
                if (campaignCount != 0)
                {
                    // The Phoenix engine uses its own resource strings; every other engine shares
                    // the default ones.
                    switch (importManager.TemplateParameter.DestParent.SearchEngineID)
                    {
                        case SearchEngineType.Phoenix:
                            sb.Append(string.Format(SR.Import_NewCampaigns_Phoenix_Title, campaignCount)).Append("  ");

                            break;
                        default:
                            sb.Append(string.Format(SR.Import_NewCampaigns_Title, campaignCount)).Append("  ");
                            break;
                    }
                }
                if (adgroupCount != 0)
                {
                    switch (importManager.TemplateParameter.DestParent.SearchEngineID)
                    {
                        case SearchEngineType.Phoenix:
                           
                            sb.Append(string.Format(SR.Import_NewAdgroups_Phoenix_Title, adgroupCount));
                            break;
                        default:
                            sb.Append(string.Format(SR.Import_NewAdgroups_Title, adgroupCount));
                            break;
                    }
                }
                sb.Append(":");
                this.newParentLabel.Text = sb.ToString();

                // Rows are drawn in red whether selected or not.
                this.sageGridViewParent.RowsDefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                this.sageGridViewParent.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
                this.sageGridViewParent.DataSource = this.GetNewParentsTable();
            }
            else
            {
                this.panelTop.Visible = false;
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Flattens every parent's list of new objects into one list and records the total in
        /// FinalNewCount as a side effect.
        /// </summary>
        public List<SEMObjectBase> GetNewObjects(ReadObject importObject)
        {
            List<SEMObjectBase> result = new List<SEMObjectBase>();
            foreach (SEMObjectBase item in importObject.NewObjects.Keys)
            {
                result.AddRange(importObject.NewObjects[item]);
            }
            importObject.FinalNewCount = result.Count;
            return result;
        }

        public List<SEMObjectBase> GetDeleteObjects(ReadObject importObject)
        {

            // Copies DeleteObjects, and stores the count in FinalDeleteCount.
            List<SEMObjectBase> result = new List<SEMObjectBase>(importObject.DeleteObjects);
            importObject.FinalDeleteCount = result.Count;
            return result;

        }
        public List<UpdateObject> GetUpdateObjects(ReadObject importObject)
        {
            List<UpdateObject> result = new List<UpdateObject>();
            // Returns importObject.ChangedObjects itself, not a copy, and stores its count in
            // FinalUpdateCount.
            result = importObject.ChangedObjects;

            importObject.FinalUpdateCount = result.Count;
            return result;

        }

        /// <summary>
        /// Copies only DuplicateInAccount; IgnorObjects is not added here, unlike in the
        /// DeletedObject setter.
        /// </summary>
        private List<SEMObjectBase> GetIgnoreObjects(ReadObject importObject)
        {
            List<SEMObjectBase> result = new List<SEMObjectBase>();
            result.AddRange(importObject.DuplicateInAccount);
            importObject.FinalIgnoreCount = result.Count;
            return result;
        }

        /// <summary>
        /// New,Delete,Update
        /// </summary>
        private void AnalyzeImportObject(ReadObject importObject)
        {
            // Views are added in the order deleted, new, updated, then unrecognized or ignored;
            // LayOutControls stacks them in that order and gives the last one the remaining space.
            // The Final counts are recorded even for empty groups.
            this.panelBrowsing.Controls.Clear();

            List<SEMObjectBase> deleteObjects = this.GetDeleteObjects(importObject);
            if (deleteObjects.Count > 0)
            {
                this.deletePreview = new ImportPreview(deleteObjects, this.importManager.TemplateParameter.DetailType,
                ImportPreviewType.Deleted, this.importManager.TemplateParameter.Expara.Negative, importManager.NeedColumns, isNeedShowConfirm);
                this.deletePreview.NeedImportCheck += new ImportPreview.PreviewTypeHandle(deletePreview_NeedImportCheck);
                this.panelBrowsing.Controls.Add(deletePreview);
            }
            List<SEMObjectBase> newObjects = this.GetNewObjects(importObject);
            if (newObjects.Count > 0)
            {
                this.newPreview = new ImportPreview(newObjects, this.importManager.TemplateParameter.DetailType,
                ImportPreviewType.New, this.importManager.TemplateParameter.Expara.Negative, importManager.NeedColumns, isNeedShowConfirm);
                this.newPreview.NeedImportCheck += new ImportPreview.PreviewTypeHandle(newPreview_NeedImportCheck);
                this.panelBrowsing.Controls.Add(newPreview);
            }

            List<UpdateObject> updateObjects = this.GetUpdateObjects(importObject);
            if (updateObjects.Count > 0)
            {
                this.updatePreview = new ImportPreview(updateObjects, this.importManager.TemplateParameter.DetailType,
                ImportPreviewType.Updated, this.importManager.TemplateParameter.Expara.Negative, importManager.NeedColumns, isNeedShowConfirm);
                this.updatePreview.NeedImportCheck += new ImportPreview.PreviewTypeHandle(updatePreview_NeedImportCheck);
                this.panelBrowsing.Controls.Add(updatePreview);
            }

            // A non-empty unrecognized table replaces the ignored view entirely, and in that case
            // FinalIgnoreCount is not updated.
            if (importObject.UnRecognizedTable != null &&
                importObject.UnRecognizedTable.Columns.Count > 0 &&
                importObject.UnRecognizedTable.Rows.Count > 0)
            {
                this.unrecognizePreview = new ImportPreview(importObject.UnRecognizedTable, this.importManager.TemplateParameter.DetailType,
                    this.importManager.TemplateParameter.ValidDataCount, ImportPreviewType.Unrecoganized);
                this.panelBrowsing.Controls.Add(this.unrecognizePreview);
            }
            else
            {

                List<SEMObjectBase> ignoreObjects = this.GetIgnoreObjects(importObject);
                if (ignoreObjects.Count > 0)
                {
                    this.ignorePreview = new ImportPreview(ignoreObjects, this.importManager.TemplateParameter.DetailType,
                    ImportPreviewType.Ignored, this.importManager.TemplateParameter.Expara.Negative, importManager.IgnoreViewColumns, false);
                    this.panelBrowsing.Controls.Add(this.ignorePreview);
                }
            }
        }

        /// <summary>
        /// Template settings come from the importManager field, while NeedColumns is read from the
        /// importManager parameter.
        /// </summary>
        private void Prescan(ReadObject importObject, ReadExcelManagerBase importManager, Dictionary<SEMObjectBase, List<SEMObjectBase>> convertedObjects)
        {
            this.panelBrowsing.Controls.Clear();
            // Any non-null dictionary, even an empty one, produces a converted view.
            if (convertedObjects != null)
            {
                this.convertPreview = new ImportPreview(convertedObjects, this.importManager.TemplateParameter.DetailType,
                ImportPreviewType.Converted, this.importManager.TemplateParameter.Expara.Negative, importManager.NeedColumns, isNeedShowConfirm);
                this.panelBrowsing.Controls.Add(this.convertPreview);
            }
            if (importObject.UnRecognizedTable != null &&
                importObject.UnRecognizedTable.Columns.Count > 0 &&
                importObject.UnRecognizedTable.Rows.Count > 0)
            {
                this.unrecognizePreview = new ImportPreview(importObject.UnRecognizedTable, this.importManager.TemplateParameter.DetailType,
                    importManager.TemplateParameter.ValidDataCount, ImportPreviewType.Unrecoganized);
                this.panelBrowsing.Controls.Add(this.unrecognizePreview);
            }
        }

        public List<string> GetPreScanHeaderNames()
        {
            // Null until PrescanDataView has been called with a non-null table.
            if (this.preScanDataPreview != null)
            {
                return this.preScanDataPreview.GetHeaderNames();
            }
            return null;
        }

        public void PrescanDataView(System.Data.DataTable data)
        {
            this.SuspendLayout();
            this.panelBrowsing.Controls.Clear();
            // With null data the panel is left empty, and LayOutControls then has nothing to
            // arrange.
            if (data != null)
            {
                this.preScanDataPreview = new ImportPreview(data, this.importManager.TemplateParameter.DetailType,
                this.importManager.TemplateParameter.ValidDataCount, ImportPreviewType.PreScanData);
                preScanDataPreview.ResetControlStatus += new Action(OnResetControlStatus);
                this.panelBrowsing.Controls.Add(this.preScanDataPreview);
            }
            this.LayOutControls(this.panelBrowsing);
            this.ResumeLayout(false);
        }
        private void OnResetControlStatus()
        {
            if (ResetControlStatus != null)
            {
                this.ResetControlStatus();
            }
        }

        #endregion

        #region Event Handler

        private void updatePreview_NeedImportCheck(object sender, PreviewEvent e)
        {
            // The preview's check state decides whether updates take part in the import.
            this.previewObject.Update = e.Enable;
        }

        private void newPreview_NeedImportCheck(object sender, PreviewEvent e)
        {
            this.previewObject.New = e.Enable;
            // Unchecking new objects hides the list of new parents; checking again rebuilds it
            // through ShowImportNew, which hides the panel again if there are no new parents.
            this.panelTop.Visible = e.Enable;
            if (this.panelTop.Visible)
            {
                ShowImportNew();
            }
        }

        private void deletePreview_NeedImportCheck(object sender, PreviewEvent e)
        {
            this.previewObject.Delete = e.Enable;
        }
        #endregion

        /// <summary>
        /// Splits the parent's height evenly: all but the last control dock Top with that height,
        /// and the last docks Fill. With 301 pixels and 3 controls, the first two get 100 each and
        /// the last fills the remaining 101.
        /// </summary>
        private void LayOutControls(Control parent)
        {
            int controlCount = parent.Controls.Count;
            if (controlCount > 0)
            {
                int height = parent.Height / controlCount;
                controlCount--;

                for (int i = 0; i < controlCount; i++)
                {
                    Control control = parent.Controls[i];
                    control.Dock = DockStyle.Top;
                    control.Height = height;
                    // BringToFront moves each control to index 0 while the controls not yet
                    // visited keep their original indexes, so the loop visits them in add order.
                    // Docking then runs from the back of the z-order, placing them top to bottom
                    // in the order they were added.
                    control.BringToFront();
                }

                Control lastControl = parent.Controls[controlCount];
                lastControl.Dock = DockStyle.Fill;
                lastControl.BringToFront();
            }
        }

        /// <summary>
        /// Shows an empty converted view whose columns come from the passed manager's template
        /// parameter; the importManager field is not changed.
        /// </summary>
        internal void Initialize(ReadExcelManagerBase importManager)
        {
            this.panelBrowsing.Controls.Clear();
            this.convertPreview = new ImportPreview(new List<SEMObjectBase>(),
                importManager.TemplateParameter.DetailType,
                ImportPreviewType.Converted, false, importManager.GetNeedColumnsByTemplateParameter(), false);
            this.panelBrowsing.Controls.Add(this.convertPreview);
            this.LayOutControls(this.panelBrowsing);
        }

        /// <summary>
        /// Replaces the ignored view's title from its first "(" onward with the given text; for
        /// example "Ignored(3)" with "(5)" becomes "Ignored(5)". A title without "(" is left as it
        /// is.
        /// </summary>
        public void ResetIgnoreViewTitle(string title)
        {
            if (ignorePreview != null)
            {
                int index = -1;
                if ((index = ignorePreview.Title.IndexOf("(", StringComparison.CurrentCultureIgnoreCase)) >= 0)
                {
                    ignorePreview.Title = ignorePreview.Title.Remove(index) + title;
                }
            }
        }
    }
}
