/*
 * Implements the wizard page where the user types or pastes rows of tab- or comma-separated values
 * to bulk update, replace or delete objects, and turns that text into a sheet that the import
 * engine prescans. Setup runs on the first entry only: it picks the destination from the
 * TitleObject in Wizard.Inputs, chooses import or delete wording, and sets the static
 * ReadExcelEngine.OperateType. State reaches later pages through Wizard.Inputs keys such as
 * Source, TemplateParameter, NeedPreScan and NeedValidation. Leaving the page enforces the
 * configured row limit, builds the sheet, then runs BeginPreScan and EndPreScan in that order, and
 * the prescan results decide whether Next stays enabled.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.PhoenixManagementObjects.Design;
using VeldaBex.Search.AdManagement.Controls;
using VeldaBex.Search.AdManagement.Import;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Shared.WizardFramework;
using VeldaBex.Shared.ConfigManage;

#endregion

namespace VeldaBex.Search.AdManagement.Import.Wizard
{
    public class ImportPreBulkInput : WizardPage, IImportDisposableDelegate, IImportWizardPageCancel
    {
        /// <summary>
        /// Guards the one-time setup in Init, so returning to the page keeps the typed text and
        /// chosen options.
        /// </summary>
        private bool inited;
        /// <summary>
        /// Selects which sample-text path the template-change handler takes.
        /// </summary>
        private bool isBulkDelete;
        /// <summary>
        /// Mirrors ReadExcelEngine.OperateType; the replace checkbox changes it, and the wizard
        /// title is built from it.
        /// </summary>
        private DestinationType destinationType;
        private SEMObjectType importObjectType;

        #region configInfo
        /// <summary>
        /// Maximum number of non-blank input lines accepted, read from the BulkInputSize setting
        /// and kept between BulkInputMinSize and BulkInputMaxSize.
        /// </summary>
        private int bulkInputSize;
        private const int BulkInputMinSize = 500;
        private const int BulkInputMaxSize = 1000000;
        private const int DefaultBulkInputSize = 5000;
        /// <summary>
        /// Rows are split on commas unless the text contains a tab anywhere, in which case tab is
        /// used for every row.
        /// </summary>
        private const char SplitCharComma = ',';
        private const char SplitCharTab = '\t';
        #endregion

        private ConvertSheetlUtils convertUtils;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label labTarget;
        private System.Windows.Forms.Label labObjectType;
        private System.Windows.Forms.Label labDescription1;
        private System.Windows.Forms.Label labSampleMessage;
        private VeldaBex.Search.Presentation.Controls.CustomTextBox tbBulkInput;
        private ImportDestination importDestination1;
        private System.Windows.Forms.CheckBox cboxReplace;
        private System.Windows.Forms.Label labInputLine;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPreBulkInput));
            this.labTarget = new System.Windows.Forms.Label();
            this.labObjectType = new System.Windows.Forms.Label();
            this.labDescription1 = new System.Windows.Forms.Label();
            this.labSampleMessage = new System.Windows.Forms.Label();
            this.tbBulkInput = new VeldaBex.Search.Presentation.Controls.CustomTextBox();
            this.cboxReplace = new System.Windows.Forms.CheckBox();
            this.importDestination1 = new VeldaBex.Search.AdManagement.Import.ImportDestination();
            this.labInputLine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labTarget
            // 
            resources.ApplyResources(this.labTarget, "labTarget");
            this.labTarget.Name = "labTarget";
            // 
            // labObjectType
            // 
            resources.ApplyResources(this.labObjectType, "labObjectType");
            this.labObjectType.Name = "labObjectType";
            // 
            // labDescription1
            // 
            resources.ApplyResources(this.labDescription1, "labDescription1");
            this.labDescription1.Name = "labDescription1";
            // 
            // labSampleMessage
            // 
            resources.ApplyResources(this.labSampleMessage, "labSampleMessage");
            this.labSampleMessage.Name = "labSampleMessage";
            // 
            // tbBulkInput
            // 
            this.tbBulkInput.AcceptsReturn = true;
            this.tbBulkInput.AcceptsTab = true;
            resources.ApplyResources(this.tbBulkInput, "tbBulkInput");
            this.tbBulkInput.Name = "tbBulkInput";
            this.tbBulkInput.TextChanged += new System.EventHandler(this.tbBulkInput_TextChanged);
            // 
            // cboxReplace
            // 
            resources.ApplyResources(this.cboxReplace, "cboxReplace");
            this.cboxReplace.Name = "cboxReplace";
            this.cboxReplace.UseVisualStyleBackColor = true;
            this.cboxReplace.CheckedChanged += new System.EventHandler(this.cboxReplace_CheckedChanged);
            // 
            // importDestination1
            // 
            resources.ApplyResources(this.importDestination1, "importDestination1");
            this.importDestination1.Account = null;
            this.importDestination1.Name = "importDestination1";
            this.importDestination1.TemplateParameter = null;
            this.importDestination1.TemplateParaChanged += new System.Action<VeldaBex.SEMObjects.Design.TemplateParameter>(this.importDestination1_TemplateParaChanged);
            // 
            // labInputLine
            // 
            resources.ApplyResources(this.labInputLine, "labInputLine");
            this.labInputLine.Name = "labInputLine";
            this.labInputLine.Tag = "{0}/{1}";
            // 
            // ImportPreBulkInput
            // 
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labInputLine);
            this.Controls.Add(this.tbBulkInput);
            this.Controls.Add(this.labSampleMessage);
            this.Controls.Add(this.cboxReplace);
            this.Controls.Add(this.labObjectType);
            this.Controls.Add(this.labDescription1);
            this.Controls.Add(this.labTarget);
            this.Controls.Add(this.importDestination1);
            this.MinimumSize = new System.Drawing.Size(400, 277);
            this.Name = "ImportPreBulkInput";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Ctor

        public ImportPreBulkInput() : this(null) { }

        public ImportPreBulkInput(VeldaBex.Shared.WizardFramework.WizardFrameForm wizard)
            : base(wizard)
        {
            InitializeComponent();
            // A missing or non-numeric setting leaves bulkInputSize at 0, which is below the
            // minimum; so "abc" and "200" both end up as 5000, while "20000" is kept.
            int.TryParse(DefaultConfigService.GetConfigService()["BulkInputSize"], out bulkInputSize);
            if (bulkInputSize < BulkInputMinSize || bulkInputSize > BulkInputMaxSize)
            {
                bulkInputSize = DefaultBulkInputSize;
            }
        }
        #endregion

        #region WizardPage
        public override void OnEnterWizardPage()
        {
            base.OnEnterWizardPage();
            Init();
        }

        private void Init()
        {           
            // set back html
            WizardHelper.SetBackHtml(this.Wizard, ImportWizardHelper.GetCurrentPageHtml(this.Wizard.Inputs, 1));

            // init 
            if (!inited)
            {
                // TitleObject is read from Wizard.Inputs, and its DestParent decides which
                // campaign and ad group are preselected.
                TitleObject titleObj = Wizard.Inputs["TitleObject"] as TitleObject;
                SEMObjectBase account = SEMObjectManagementManager.Manager.CurrentAccount;
                this.importDestination1.Initialize(null, titleObj, new SEMObjectBase[] { account });
                SEMObjectBase parent = titleObj.DestParent;
                SEMObjectBase campaign;
                SEMObjectBase adGroup;
                // An ad group destination preselects both its parent campaign and itself, a
                // campaign only itself, and any other type leaves only the account.
                switch (parent.ObjectType)
                {                   
                    case SEMObjectType.Campaign:
                        campaign = parent;
                        adGroup = null;
                        break;

                    case SEMObjectType.AdGroup:
                        campaign = parent.Parent;
                        adGroup = parent;
                        break;

                    default:
                        campaign = null;
                        adGroup = null;
                        break;
                }
                this.importDestination1.SetSelectedNode(account, campaign, adGroup);

                //import or delete inputscreen
                destinationType = (DestinationType)Wizard.Inputs["DestinationType"];

                if (destinationType == DestinationType.Delete)
                {
                    InitForDelete(titleObj.ObjectType);
                }
                else
                {
                    InitForImport(titleObj.ObjectType);
                }

                // Replace is offered only when importing types other than ad groups.
                if (titleObj.ObjectType == SEMObjectType.AdGroup || destinationType == DestinationType.Delete)
                {
                    cboxReplace.Visible = false;
                }
                // The engine's mode is static, so it is set here from the wizard's choice before
                // any prescan.
                ReadExcelEngine.OperateType = destinationType;

                importObjectType = titleObj.ObjectType;
                UpdateInputLine();

                inited = true;
            }
            // Runs on every entry, not just the first, so the title reflects a mode changed by the
            // replace checkbox.
            RefreshWizardFormUI();
        }

        private void InitForImport(SEMObjectType objectType)
        {
            string objectName = SEMObjectUtils.GetObjectTypeText(objectType);
            PageTitle = SR.Bulk_Replace_Form_Title(objectName); //title of page
            labObjectType.Text = objectName + "：";             //the name of selected node
            labDescription1.Text = string.Format(SR.Bulk_Update_Description, objectName);  //the first descriptioin lable
            cboxReplace.Text = string.Format(SR.Bulk_Update_Replace, objectName);           //the replace checkbox's name
            // GetSampleMessage throws for types other than ad group, keyword or ad, so import mode
            // works only with those types.
            labSampleMessage.Text = GetSampleMessage(objectType, false);   //the sample lable
            isBulkDelete = false;
        }

        private void InitForDelete(SEMObjectType objectType)
        {
            string objecttype = SEMObjectUtils.GetObjectTypeText(objectType);
            PageTitle = SR.Bulk_Delete_Form_Title(objecttype);                                      //title of page
            labObjectType.Text = SR.Bulk_Delete_Input_Title(objecttype);                            //the name of selected node
            InitDeleteMessageControl(false);
            isBulkDelete = true;
        }

        /// <summary>
        /// With includeParent the description and sample show the full-parent keyword format;
        /// otherwise only the description is set and the sample label is emptied.
        /// </summary>
        private void InitDeleteMessageControl(bool includeParent)
        {
               
                if (includeParent)
                {
                    labDescription1.Text = SR.Bulk_Delete_Sample_Message_Keyword_FullParent;    //the first descriptioin lable
                    labSampleMessage.Text = SR.Bulk_Delete_Sample_Message_Keyword_FullParent2;  //the sample lable
                }
                else
                {
                    labDescription1.Text = SR.Bulk_Delete_Sample_Message_Keyword;               //the first descriptioin lable
                    labSampleMessage.Text = string.Empty;                                       //the sample lable
                }
        }

        /// <summary>
        /// Runs whatever the navigation direction. When the input is over the limit, the error box
        /// names the limit and the move is cancelled before any sheet is built.
        /// </summary>
        public override void OnLeaveWizardPage(System.ComponentModel.CancelEventArgs e, bool isForward)
        {
            if (GetValidInputLines() > bulkInputSize)
            {
                MessageBox.Show(SR.BulkInputExceedSize(bulkInputSize.ToString()), SR.MessageBox_Caption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            // The separator is decided once from the whole text, and the detail type chooses how
            // each cell is cleaned.
            Wizard.Inputs["Source"] = new SheetParameter()
            {
                SheetData = InputDateToArray(this.tbBulkInput.Lines, this.tbBulkInput.Text.Contains(SplitCharTab), (Wizard.Inputs["TitleObject"] as TitleObject).DetailType),
                SheetType = SourceType.Range
            };

            // BeginPreScan reads Source and TemplateParameter from Wizard.Inputs, so Source has to
            // be stored first.
            BeginPreScan();
            EndPreScan();
        }

        /// <summary>
        /// Separators are blanked before trimming, so text made only of commas, tabs and
        /// whitespace, such as ",\t,", keeps Next disabled.
        /// </summary>
        public override bool NextCanBeEnabled()
        {
            return !string.IsNullOrEmpty(this.tbBulkInput.Text.Replace(SplitCharTab, ' ').Replace(SplitCharComma, ' ').Trim());
        }
        #endregion

        #region IImportDisposableDelegate Members
        /// <summary>
        /// These members do nothing, and IsBusy always returns false.
        /// </summary>
        public bool IsBusy() { return false; }

        public void OnCancel(CancelEventArgs e) { }

        public void Release() { }

        public void Initialized() { }

        #endregion

        #region event handler
        /// <summary>
        /// Any edit updates the counter and the Next state and flags that the previous prescan
        /// result is out of date.
        /// </summary>
        private void tbBulkInput_TextChanged(object sender, EventArgs e)
        {
            UpdateInputLine();
            this.Wizard.NextEnabled = NextCanBeEnabled();
            Wizard.Inputs["NeedPreScan"] = true;
        }

        /// <summary>
        /// Switches between Replace and Update on the shared engine and keeps the local field in
        /// step so the title matches.
        /// </summary>
        private void cboxReplace_CheckedChanged(object sender, EventArgs e)
        {
            ReadExcelEngine.OperateType = cboxReplace.Checked ? DestinationType.Replace : DestinationType.Update;
            destinationType = ReadExcelEngine.OperateType;
            RefreshWizardFormUI();
        }

        /// <summary>
        /// The sample text follows IncludeParent; the new template is stored for BeginPreScan and a
        /// new prescan is flagged.
        /// </summary>
        private void importDestination1_TemplateParaChanged(TemplateParameter arg1)
        {
            if (isBulkDelete)
            {
                InitDeleteMessageControl(arg1.IncludeParent);
            }
            else
            {
                labSampleMessage.Text = GetSampleMessage(arg1.ObjectType, arg1.IncludeParent);
            }

            Wizard.Inputs["TemplateParameter"] = arg1;
            Wizard.Inputs["NeedPreScan"] = true;
        }
        #endregion
     
        #region BulkInput
        /// <summary>
        /// Disables Next until EndPreScan has looked at the results, and clears any earlier user
        /// cancel.
        /// </summary>
        private void BeginPreScan()
        {
            ImportWizardHelper.ShowWaitCursor(Wizard);
            SetNextButtonEnable(false);
            ReadExcelEngine.UserCancel = false;
            TemplateParameter template = Wizard.Inputs["TemplateParameter"] as TemplateParameter;
            ReadExcelEngine.GetTemplate(template);
            SheetParameter bulksheet = Wizard.Inputs["Source"] as SheetParameter;

            // The read object is passed by ref to InitlReadObjectList and written back to the
            // import manager, so PreScan works on whatever instance that call leaves.
            ReadObject readobject = ReadExcelEngine.ImportManager.ReadObject;
            convertUtils = new ConvertSheetlUtils();
            convertUtils.InitlReadObjectList(ref readobject);
            ReadExcelEngine.ImportManager.ReadObject = readobject;
            ReadExcelEngine.PreScan(bulksheet, template);
        }
        private void EndPreScan()
        {
            ImportWizardHelper.DisposeWaitCursor(Wizard);
            // prescan complete
            Wizard.Inputs["NeedValidation"] = true;

            // Next is enabled only if the prescan produced at least one new, delete, ignore,
            // update or convert object, or at least one unrecognised row; a null UnRecognizedTable
            // counts as zero rows.
            Action action = delegate
            {
                int unrecognizedrows;
                if (ReadExcelEngine.ImportManager.ReadObject.UnRecognizedTable == null)
                {
                    unrecognizedrows = 0;
                }
                else
                {
                    unrecognizedrows = ReadExcelEngine.ImportManager.ReadObject.UnRecognizedTable.Rows.Count;
                }

                if (ReadExcelEngine.ImportManager.ReadObject.NewObjects.Count < 1
                && ReadExcelEngine.ImportManager.ReadObject.DeleteObjects.Count < 1
                && ReadExcelEngine.ImportManager.ReadObject.IgnorObjects.Count < 1
                && ReadExcelEngine.ImportManager.ReadObject.UpdateObjects.Count < 1
                && ReadExcelEngine.ImportManager.ReadObject.ConvertObjects.Count <1
                && unrecognizedrows < 1)
                {
                    SetNextButtonEnable(false);
                    return;
                }

                SetNextButtonEnable(true); 
            };
            // The result check and the button change run on the UI thread through Invoke.
            this.Invoke(action);
        }

        /// <summary>
        /// Can be called from any thread; off the UI thread it calls itself again through Invoke
        /// before touching Wizard.NextEnabled.
        /// </summary>
        private void SetNextButtonEnable(bool enable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(SetNextButtonEnable), enable);
                return;
            }

            Wizard.NextEnabled = enable;
        }
        #endregion

        #region methods

        private void RefreshWizardFormUI()
        {
            ImportWizardHelper.ResetTitle(Wizard, destinationType, importObjectType);
        }

        /// <summary>
        /// Counts lines with any non-whitespace character; this is the figure checked against
        /// bulkInputSize.
        /// </summary>
        private int GetValidInputLines()
        {
            return this.tbBulkInput.Lines.Count(item => !string.IsNullOrEmpty(item.Trim()));
        }

        private void UpdateInputLine()
        {
            int inputLines = GetValidInputLines();
            // For example, 12 filled lines under the default limit show "12/5000" in black, and
            // 5001 lines turn the text red.
            this.labInputLine.Text = inputLines + "/" + bulkInputSize;
            this.labInputLine.ForeColor = inputLines > bulkInputSize ? Color.Red : Color.Black;
        }

        private static string GetSampleMessage(SEMObjectType type, bool incloudParent)
        {
            switch (type)
            {
                case SEMObjectType.AdGroup:
                    return incloudParent ? SR.Bulk_Update_Sample_Message_AdGroup_FullParent
                                         : SR.Bulk_Update_Sample_Message_AdGroup;

                case SEMObjectType.Keyword:
                    return incloudParent ? SR.Bulk_Update_Sample_Message_Keyword_FullParent
                                         : SR.Bulk_Update_Sample_Message_Keyword;

                case SEMObjectType.Ad:
                    return incloudParent ? SR.Bulk_Update_Sample_Message_Ad_FullParent
                                         : SR.Bulk_Update_Sample_Message_Ad;

                default: throw new ApplicationException();
            }
        }

        /// <summary>
        /// Splits each line on the chosen separator and drops lines whose cells are all blank. The
        /// array is as wide as the widest row, so shorter rows leave trailing cells null. With
        /// comma splitting, the lines "a,b", "" and "c" give two rows: [a, b] and [c, null].
        /// </summary>
        private static string[,] InputDateToArray(string[] strings, bool isTabSplit, SEMObjectDetailType detailType)
        {
            char split = isTabSplit ? SplitCharTab : SplitCharComma;
            int maxLength = 0;
            string[] line;
            var ss = new List<string[]>(strings.Length);
            foreach (string s in strings)
            {
                line = s.Split(split);
                if (line.Length == 0 || string.IsNullOrEmpty(string.Join("", line).Trim()))
                    continue;
                maxLength = Math.Max(maxLength, line.Length);
                ss.Add(line);
            }
            var result = new string[ss.Count, maxLength];
            int x = 0, y = 0;
            Func<string, string> processString = GetProcessStringMethod(detailType);
            foreach (string[] results in ss)
            {
                foreach (string s in results)
                {
                    result[x, y++] = processString(s);
                }
                x++;
                y = 0;
            }
            return result;
        }

        private static Func<string, string> GetProcessStringMethod(SEMObjectDetailType detailType)
        {
            switch (detailType)
            {
                case SEMObjectDetailType.KeywordGoole:
                case SEMObjectDetailType.KeywordMSN:
                    return PhoenixObjectUtils.NormalizedString;

                default:
                    return PhoenixObjectUtils.GetTrimString;
            }
        }

        #endregion
        
    }
}
