/*
 * A Windows Forms control that previews the objects found by an import in a grid, with a title and
 * an optional yes/no radio pair. The constructors accept the objects as a flat sequence, a
 * parent-to-children dictionary or a list of update records, flatten them into previewObjects,
 * build columns from a template and then set the row count. For these object previews the grid
 * runs in virtual mode: CellValueNeeded reaches a Fill method that maps the column name to a
 * property enum and reads the object at that row index. A DataTable preview instead turns virtual
 * mode off and either binds the table or lays it out under an editable row of heading choices,
 * which GetHeaderNames reads back. NeedImportCheck reports on load whether there is anything to
 * import, and again whenever the radio choice changes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using VeldaBex.PhoenixManagementObjects;
using VeldaBex.PhoenixManagementObjects.Design;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;

using VeldaBex.Search.Presentation.Controls;
using System.Linq;
using VeldaBex.Search.AdManagement.Import;

#endregion Using Directives

namespace VeldaBex.Search.AdManagement.Controls
{
    public class ImportPreview : UserControl
    {
        /// <summary>
        /// Signature of NeedImportCheck; the PreviewEvent carries this preview's type and whether
        /// its objects should be imported.
        /// </summary>
        public delegate void PreviewTypeHandle(object sender, PreviewEvent e);

        /// <summary>
        /// Raised from ImportPreview_Load with true when previewObjects has at least one element,
        /// and from radio_CheckedChanged with radioOK.Checked. The type in the args lets one
        /// handler serve several previews.
        /// </summary>
        public event PreviewTypeHandle NeedImportCheck;

        /// <summary>
        /// Raised on every cell value change, but the handler is attached only in the DataTable
        /// constructor, so only that kind of preview raises it.
        /// </summary>
        public event Action ResetControlStatus;

        /// <summary>
        /// Chooses the title and radio texts, whether FillCellValue supplies values and how a
        /// DataTable is laid out.
        /// </summary>
        private ImportPreviewType previewType;

        /// <summary>
        /// Row n of the virtual grid shows ElementAt(n), so the order of this sequence is the row
        /// order. The DataTable constructor leaves it null.
        /// </summary>
        private IEnumerable<SEMObjectBase> previewObjects;

        /// <summary>
        /// Selects the Fill method and the cast used on each object, so every object must be of the
        /// class that matches this type or the cast throws InvalidCastException.
        /// </summary>
        private SEMObjectDetailType previewDetailType;

        private bool negative;

        private DataGridViewCellStyle newParentStyle;

        private DataGridViewCellStyle defaultStyle;

        /// <summary>
        /// Keys are header texts and values are column names; a column gets values only when its
        /// name exactly matches a member name of the matching property enum.
        /// </summary>
        private Dictionary<string, string> templateColumns;

        private IContainer components;

        private Label labelTital;

        private RadioButton radioOK;

        private RadioButton radioCancel;

        private SageGridView dataGridView;

        private Panel panelConfirm;

        #region Constructor

        /// <summary>
        /// Base constructor that the others chain to. It switches the grid to virtual mode before
        /// any data is known; cells are only requested once a later constructor gives the grid
        /// rows.
        /// </summary>
        public ImportPreview(ImportPreviewType importType, SEMObjectDetailType detailType)
        {
            InitializeComponent();
            previewType = importType;
            previewDetailType = detailType;

            // Default gridview setting.
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToResizeRows = false;

            // For new parent style.
            newParentStyle = new DataGridViewCellStyle();
            newParentStyle.ForeColor = Color.Red;
            defaultStyle = new DataGridViewCellStyle();
            defaultStyle.ForeColor = Color.Black;

            // CellValueNeeded is hooked here, before any rows exist, so it is in place by the time
            // a constructor sets the row count.
            InitialDataVirtualGridView();
        }

        /// <summary>
        /// Takes the preview objects as they are, counting them once for the title and once for the
        /// row count. Columns are built before the row count is set, so the new rows are created
        /// against the template columns rather than a default column of the grid's own.
        /// </summary>
        public ImportPreview(IEnumerable<SEMObjectBase> previewData, SEMObjectDetailType detailType, ImportPreviewType importType, bool negative, Dictionary<string, string> template, bool showConfirm)
            : this(importType, detailType)
        {
            templateColumns = template;
            this.negative = negative;
            previewObjects = previewData;

            SetConfirmVisible(importType, showConfirm);
            SetTitle(detailType, importType, previewData.Count());
            SetRadioText(detailType, importType);
            BuildColumns(detailType, templateColumns);
            dataGridView.RowCount = previewData.Count();
        }

        /// <summary>
        /// Only the dictionary's values become rows; the keys are not shown. For example {A: [k1,
        /// k2], B: [k3]} gives the rows k1, k2, k3, in the order the dictionary enumerates its
        /// keys.
        /// </summary>
        public ImportPreview(Dictionary<SEMObjectBase, List<SEMObjectBase>> previewData, SEMObjectDetailType detailType, ImportPreviewType importType, bool negative, Dictionary<string, string> template, bool showConfirm)
            : this(importType, detailType)
        {
            templateColumns = template;
            this.negative = negative;
            SetConfirmVisible(importType, showConfirm);
            var objList = new List<SEMObjectBase>();
            foreach (var obj in previewData.Keys)
            {
                objList.AddRange(previewData[obj]);
            }

            // Prepare preview objects.
            previewObjects = objList;
            SetTitle(detailType, importType, previewObjects.Count());
            SetRadioText(detailType, importType);
            BuildColumns(detailType, templateColumns);
            dataGridView.SetRowCount(previewObjects.Count());
        }

        /// <summary>
        /// Each update record becomes exactly one row, so previewData.Count equals the number of
        /// preview objects.
        /// </summary>
        public ImportPreview(List<UpdateObject> previewData, SEMObjectDetailType detailType, ImportPreviewType importType, bool negative, Dictionary<string, string> template, bool showConfirm)
            : this(importType, detailType)
        {
            this.negative = negative;
            templateColumns = template;
            SetConfirmVisible(importType, showConfirm);
            SetTitle(detailType, importType, previewData.Count);
            SetRadioText(detailType, importType);
            BuildColumns(detailType, templateColumns);
            // Prepare preview objects.
            List<SEMObjectBase> previewObjs = previewData.ConvertAll<SEMObjectBase>(u => u.NewObject);
            previewObjects = previewObjs;
            dataGridView.RowCount = previewData.Count;
        }

        /// <summary>
        /// Neither templateColumns nor previewObjects is set here, so ImportPreview_Load reports
        /// false. Although confirm is requested, SetConfirmVisible shows the panel only for New,
        /// Deleted and Updated. The title counts the table's rows.
        /// </summary>
        public ImportPreview(DataTable unRecoganize, SEMObjectDetailType detailType, int validDataCount, ImportPreviewType type)
            : this(type, detailType)
        {
            negative = false;
            SetConfirmVisible(type, true);

            // Prepare preview objects.
            SetTitle(detailType, type, unRecoganize.Rows.Count);
            PreviewUnrecognizedData(unRecoganize, validDataCount);

            // Hooked only after the grid is filled, so values set while building the grid do not
            // raise ResetControlStatus.
            dataGridView.CellValueChanged += OnCellValueChanged;
        }

        #endregion Constructor

        #region Public

        /// <summary>
        /// In the prescan layout only row 0 can be edited, so this runs when the user changes a
        /// heading choice.
        /// </summary>
        void OnCellValueChanged(object sender, DataGridViewCellEventArgs args)
        {
            if (ResetControlStatus != null)
                ResetControlStatus();
        }

        /// <summary>
        /// Virtual mode is turned off because the rows here are real rows. PreScanData gets the
        /// editable heading layout; any other type binds the table directly, and the grid then
        /// makes its columns from the table.
        /// </summary>
        private void PreviewUnrecognizedData(DataTable db, int validDataCount)
        {
            dataGridView.VirtualMode = false;
            if (previewType == ImportPreviewType.PreScanData)
            {
                dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
                BuildPreviewColumns(db, validDataCount);
            }
            else
                dataGridView.DataSource = db;
        }

        #endregion Public

        #region Bind data

        void InitialDataVirtualGridView()
        {
            dataGridView.VirtualMode = true;
            dataGridView.CellValueNeeded += dataGridView_CellValueNeeded;
        }

        /// <summary>
        /// Runs for each visible cell of a virtual row that has no stored value, including
        /// repaints.
        /// </summary>
        void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            FillCellValue(e);
        }

        /// <summary>
        /// Unrecoganized previews come from a DataTable with virtual mode off, so this method does
        /// not fill their cells. For the other types, a detail type outside the three handled ones
        /// throws ApplicationException while the grid is drawing.
        /// </summary>
        private void FillCellValue(DataGridViewCellValueEventArgs e)
        {
            // Converted or New
            if (previewType != ImportPreviewType.Unrecoganized)
            {
                switch (previewDetailType)
                {
                    case SEMObjectDetailType.PhoenixAdGroup:
                        e.Value = FillPhoenixAdGroupCell(e.RowIndex, e.ColumnIndex);
                        break;

                    case SEMObjectDetailType.PhoenixAd:
                        e.Value = FillPhoenixAdCell(e.RowIndex, e.ColumnIndex);
                        break;

                    case SEMObjectDetailType.PhoenixKeyword:
                        e.Value = FillPhoenixKeywordCell(e.RowIndex, e.ColumnIndex);
                        break;

                    default:
                        throw new ApplicationException();
                }
            }
        }

        /// <summary>
        /// The column name is turned into an enum member by an exact, case-sensitive name match. A
        /// column named "Name" yields item.Name; a column named "Budget", or an enum member the
        /// switch does not handle, yields an empty string.
        /// </summary>
        private string FillPhoenixAdGroupCell(int rowIndex, int columnIndex)
        {
            // Get the column head name by column index.
            string columnName = dataGridView.Columns[columnIndex].Name;
            PhoenixAdGroupProperty? property = null;
            if (Enum.GetNames(typeof(PhoenixAdGroupProperty)).Contains(columnName))
            {
                property = (PhoenixAdGroupProperty)Enum.Parse(typeof(PhoenixAdGroupProperty), columnName);
            }

            // The cast happens before the property check, so an object of another class throws
            // even in a column that would have shown nothing.
            var item = (PhoenixAdGroup)previewObjects.ElementAt(rowIndex);
            if (property != null)
            {
                switch (property.Value)
                {
                    case PhoenixAdGroupProperty.CampaignName:
                        // An ad group's Parent is its campaign, one level up.
                        return item.Parent.Name;

                    case PhoenixAdGroupProperty.Name:
                        return item.Name;

                    case PhoenixAdGroupProperty.PauseStatus:
                        // Pause and price are turned into display strings by PhoenixObjectUtils
                        // rather than shown raw.
                        return PhoenixObjectUtils.GetPaused(item.Pause);

                    case PhoenixAdGroupProperty.DefaultMaxCpc:
                        return PhoenixObjectUtils.GetAdGroupPrice(item.MaxPrice);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Same column-to-enum mapping as FillPhoenixAdGroupCell. A keyword sits under an ad group,
        /// so the campaign is two Parent steps up.
        /// </summary>
        private string FillPhoenixKeywordCell(int rowIndex, int columnIndex)
        {
            string columnName = dataGridView.Columns[columnIndex].Name;
            PhoenixKeywordProperty? property = null;
            if (Enum.GetNames(typeof(PhoenixKeywordProperty)).Contains(columnName))
            {
                property = (PhoenixKeywordProperty)Enum.Parse(typeof(PhoenixKeywordProperty), columnName);
            }
            // For a List, ElementAt is an indexed lookup; for other sequences it walks from the
            // start on every cell request.
            var item = (PhoenixOrderItem)previewObjects.ElementAt(rowIndex);
            if (property == null)
            {
                return string.Empty;
            }
            else
            {
                switch (property.Value)
                {
                    case PhoenixKeywordProperty.CampaignName:
                        return item.Parent.Parent.Name;

                    case PhoenixKeywordProperty.AdGroupName:
                        return item.Parent.Name;

                    case PhoenixKeywordProperty.Keyword:
                        return item.Name;

                    case PhoenixKeywordProperty.Type:
                        return PhoenixObjectUtils.GetKeywordType(item.MatchType);

                    case PhoenixKeywordProperty.MaxCpc:
                        return PhoenixObjectUtils.GetKeywordPrice((PhoenixOrderItem)item);

                    case PhoenixKeywordProperty.DestinationUrl:
                        return item.LinkUrl;

                    case PhoenixKeywordProperty.PauseStatus:
                        return PhoenixObjectUtils.GetPaused(item.Pause);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Same column-to-enum mapping as the other Fill methods. Ads sit under ad groups, so the
        /// campaign is two levels up, and DisplayUrl reads the ShowUrl property.
        /// </summary>
        private string FillPhoenixAdCell(int rowIndex, int columnIndex)
        {
            string columnName = dataGridView.Columns[columnIndex].Name;
            PhoenixAdProperty? property = null;
            if (Enum.GetNames(typeof(PhoenixAdProperty)).Contains(columnName))
            {
                property = (PhoenixAdProperty)Enum.Parse(typeof(PhoenixAdProperty), columnName);
            }
            var item = (PhoenixAd)previewObjects.ElementAt(rowIndex);
            if (property == null)
            {
                return string.Empty;
            }
            else
            {
                switch (property.Value)
                {
                    case PhoenixAdProperty.CampaignName:
                        return item.Parent.Parent.Name;

                    case PhoenixAdProperty.AdGroupName:
                        return item.Parent.Name;

                    case PhoenixAdProperty.Title:
                        return item.Title;

                    case PhoenixAdProperty.Description1:
                        return item.Description1;

                    case PhoenixAdProperty.Description2:
                        return item.Description2;

                    case PhoenixAdProperty.DisplayUrl:
                        return item.ShowUrl;

                    case PhoenixAdProperty.DestinationUrl:
                        return item.LinkUrl;

                    case PhoenixAdProperty.PauseStatus:
                        return PhoenixObjectUtils.GetPaused(item.Pause);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Each template entry becomes one read-only text column, in the order the dictionary
        /// enumerates its keys. The header is title-cased by the current culture, so "max cpc"
        /// shows as "Max Cpc", while the column name keeps the template value the Fill methods
        /// match on. Clearing first lets a rebuild replace the old columns.
        /// </summary>
        private void BuildColumns(SEMObjectDetailType detailType, Dictionary<string, string> template)
        {

            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            TextInfo textInfo = culture.TextInfo;
            dataGridView.Columns.Clear();

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (string head in template.Keys)
            {
                var column = new DataGridViewTextBoxColumn();
                column.HeaderText = textInfo.ToTitleCase(head);
                column.Name = template[head];
                column.ReadOnly = true;
                columns.Add(column);
            }

            dataGridView.Columns.AddRange(columns.ToArray());
        }

        /// <summary>
        /// Row 0 becomes a row of combo cells, one per table column, each offering every
        /// title-cased column name plus an empty choice. The first validDataCount columns start
        /// with their own heading and the rest start empty; for columns a, b, c with a count of 2,
        /// row 0 reads "A", "B", "". Column headers are hidden, so row 0 stands in for them, and
        /// the table's rows follow as read-only text rows.
        /// </summary>
        private void BuildPreviewColumns(DataTable db, int validDataCount)
        {
            // Set DataGridView Columns.
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            TextInfo textInfo = culture.TextInfo;
            dataGridView.Columns.Clear();
            dataGridView.ReadOnly = false;

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            List<string> dataList = new List<string>();
            foreach (DataColumn head in db.Columns)
            {
                var column = new DataGridViewComboBoxColumn();
                column.HeaderText = textInfo.ToTitleCase(head.ColumnName);
                // The title-cased heading, not the raw column name, becomes the choice text, so
                // GetHeaderNames returns title-cased strings.
                dataList.Add(column.HeaderText);
                column.Name = head.ColumnName;
                columns.Add(column);
            }

            dataGridView.Columns.AddRange(columns.ToArray());

            dataGridView.ColumnHeadersVisible = false;

            // Set recognized cell.
            dataGridView.Rows.Add();
            // The empty entry is the value the columns past validDataCount start with, so it has
            // to be among the choices.
            dataList.Add(string.Empty);
            for (int i = 0; i < columns.Count; i++)
            {
                // Each cell gets the full list before its value is set, because a combo cell whose
                // value is not among its items cannot display it.
                var cell = dataGridView.Rows[0].Cells[i] as DataGridViewComboBoxCell;
                cell.Items.AddRange(dataList.ToArray());
                cell.ValueType = typeof(string);
                if (i < validDataCount)
                    cell.Value = dataGridView.Columns[i].HeaderText;
                else
                    cell.Value = string.Empty;
            }

            // Set other rows
            for (int i = 0; i < db.Rows.Count; i++)
            {
                // Data rows are read-only, so row 0 is the only row the user can edit.
                int index = dataGridView.Rows.Add();
                dataGridView.Rows[index].ReadOnly = true;
                for (int j = 0; j < db.Columns.Count; j++)
                {
                    // Row 0 is the heading row, so table row i lands in grid row i + 1. Each cell
                    // is replaced by a text cell, because combo columns would otherwise give these
                    // rows combo cells too.
                    dataGridView.Rows[i + 1].Cells[j] = new DataGridViewTextBoxCell();
                    // DBNull values from the table come out as empty strings through ToString.
                    dataGridView.Rows[i + 1].Cells[j].Value = db.Rows[i][j] == null ? string.Empty : db.Rows[i][j].ToString();
                }
            }
        }

        /// <summary>
        /// The panel appears only when showConfirm is true and the type is New, Deleted or Updated;
        /// Ignored, Converted, Unrecoganized and PreScanData always hide it.
        /// </summary>
        public void SetConfirmVisible(ImportPreviewType importType, bool showConfirm)
        {
            if (!showConfirm)
            {
                SetConfirmVisible(false);
            }
            else
            {
                switch (importType)
                {
                    case ImportPreviewType.New:
                    case ImportPreviewType.Deleted:
                    case ImportPreviewType.Updated:
                        SetConfirmVisible(true);
                        break;
                    default:
                        SetConfirmVisible(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the heading chosen in row 0 for each column, in column index order, with empty
        /// strings where nothing is chosen, so the list length equals the column count. Row 0 must
        /// exist whenever there are columns, as in the prescan layout.
        /// </summary>
        public List<string> GetHeaderNames()
        {
            var headers = new List<string>();

            if (dataGridView.Columns.Count > 0)
            {
                foreach (DataGridViewColumn head in dataGridView.Columns)
                {
                    if (dataGridView.Rows[0].Cells[head.Name].Value != null)
                        headers.Add(dataGridView.Rows[0].Cells[head.Name].Value.ToString());
                    else
                        headers.Add(string.Empty);
                }
            }
            return headers;
        }

        private void SetConfirmVisible(bool visible)
        {
            this.panelConfirm.Visible = visible;
        }

        /// <summary>
        /// Only New, Deleted and Updated get texts; for other types the radios keep the text they
        /// already have.
        /// </summary>
        private void SetRadioText(SEMObjectDetailType detailType, ImportPreviewType importType)
        {
            switch (detailType)
            {
                case SEMObjectDetailType.PhoenixAdGroup:
                    switch (importType)
                    {
                        case ImportPreviewType.New:
                            radioOK.Text = SR.Import_NewAdGroupYes;
                            radioCancel.Text = SR.Import_NewAdGroupNo;
                            break;

                        case ImportPreviewType.Deleted:
                            radioOK.Text = SR.Import_DeleteAdGroupYes;
                            radioCancel.Text = SR.Import_DeleteAdGroupNo;
                            break;

                        case ImportPreviewType.Updated:
                            radioOK.Text = SR.Import_UpdateAdGroupYes;
                            radioCancel.Text = SR.Import_UpdateAdGroupNo;
                            break;

                        default:
                            break;
                    }
                    break;

                case SEMObjectDetailType.PhoenixKeyword:
                    switch (importType)
                    {
                        case ImportPreviewType.New:
                            radioOK.Text = SR.Import_NewKeywordsYes;
                            radioCancel.Text = SR.Import_NewKeywordsNo;
                            break;

                        case ImportPreviewType.Deleted:
                            radioOK.Text = SR.Import_DeleteKeywordsYes;
                            radioCancel.Text = SR.Import_DeleteKeywordsNo;
                            break;

                        case ImportPreviewType.Updated:
                            radioOK.Text = SR.Import_UpdateKeywordsYes;
                            radioCancel.Text = SR.Import_UpdateKeywordsNo;
                            break;

                        default:
                            break;
                    }
                    break;

                case SEMObjectDetailType.PhoenixAd:
                    switch (importType)
                    {
                        case ImportPreviewType.New:
                            radioOK.Text = SR.Import_NewIdeaYes;
                            radioCancel.Text = SR.Import_NewIdeaNo;
                            break;

                        case ImportPreviewType.Deleted:
                            radioOK.Text = SR.Import_DeleteIdeaYes;
                            radioCancel.Text = SR.Import_DeleteIdeaNo;
                            break;

                        case ImportPreviewType.Updated:
                            radioOK.Text = SR.Import_UpdateIdeaYes;
                            radioCancel.Text = SR.Import_UpdateIdeaNo;
                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }// End Switch
        }

        /// <summary>
        /// The count is turned into a string and passed into each title text. A detail type outside
        /// the three handled ones leaves the title unchanged, except for PreScanData below.
        /// </summary>
        private void SetTitle(SEMObjectDetailType detailType, ImportPreviewType importType,int count)
        {
            switch (detailType)
            {
                case SEMObjectDetailType.PhoenixAdGroup:
                    switch (importType)
                    {
                        case ImportPreviewType.New:
                            this.Title = SR.Import_NewAdGroup(count.ToString());
                            break;

                        case ImportPreviewType.Deleted:
                            this.Title = SR.Import_DeletedAdGroup(count.ToString());
                            break;

                        case ImportPreviewType.Ignored:
                            this.Title = SR.Import_IgnoredAdGroup(count.ToString());
                            break;

                        case ImportPreviewType.Unrecoganized:
                            this.Title = SR.Import_UnrecoganizedAdGroup(count.ToString());
                            break;

                        case ImportPreviewType.Updated:
                            this.Title = SR.Import_UpdateAdGroup(count.ToString());
                            break;

                        case ImportPreviewType.Converted:
                            this.Title = SR.Import_RecoganizedAdGroup(count.ToString());
                            break;

                        default:
                            break;
                    }
                    break;

                case SEMObjectDetailType.PhoenixKeyword:
                    switch (importType)
                    {
                        case ImportPreviewType.New:
                            this.Title = SR.Import_NewKeywords(count.ToString());
                            break;

                        case ImportPreviewType.Deleted:
                            this.Title = SR.Import_DeletedKeywords(count.ToString());
                            break;

                        case ImportPreviewType.Ignored:
                            // Reads the static ReadExcelEngine.OperateType once, when the title is
                            // set; a later change does not update the title.
                            if (ReadExcelEngine.OperateType == DestinationType.Delete)
                            {
                                this.Title = SR.Import_IgnoredDeleteKeywords(count.ToString());
                            }
                            else
                            {
                                this.Title = SR.Import_IgnoredKeywords(count.ToString());
                            }
                            
                            break;

                        case ImportPreviewType.Unrecoganized:
                            this.Title = SR.Import_UnrecoganizedKeywords(count.ToString());
                            break;

                        case ImportPreviewType.Updated:
                            this.Title = SR.Import_UpdateKeywords(count.ToString());
                            break;

                        case ImportPreviewType.Converted:
                            this.Title = SR.Import_RecoganizedKeywords(count.ToString());
                            break;

                        default:
                            break;
                    }
                    break;

                case SEMObjectDetailType.PhoenixAd:
                    switch (importType)
                    {
                        case ImportPreviewType.New:
                            this.Title = SR.Import_NewIdea(count.ToString());
                            break;

                        case ImportPreviewType.Deleted:
                            this.Title = SR.Import_DeletedIdea(count.ToString());
                            break;

                        case ImportPreviewType.Ignored:
                            this.Title = SR.Import_IgnoredIdea(count.ToString());
                            break;

                        case ImportPreviewType.Unrecoganized:
                            this.Title = SR.Import_UnrecoganizedIdea(count.ToString());
                            break;

                        case ImportPreviewType.Updated:
                            this.Title = SR.Import_UpdateIdea(count.ToString());
                            break;

                        case ImportPreviewType.Converted:
                            this.Title = SR.Import_RecoganizedIdea(count.ToString());
                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }// End Switch
            // Checked after the switch so it applies to every detail type and replaces any title
            // set above.
            if (importType == ImportPreviewType.PreScanData)
            {
                this.Title = SR.Import_PreView_Data(count.ToString());
            }
        }

        #endregion Bind data

        public string Title
        {
            get
            {
                return this.labelTital.Text;
            }
            set
            {
                this.labelTital.Text = value;
            }
        }

        /// <summary>
        /// Replaces the text SetRadioText chose for the OK radio.
        /// </summary>
        public string OkRadioText
        {
            set
            {
                this.radioOK.Text = value;
            }
        }

        /// <summary>
        /// Replaces the text SetRadioText chose for the cancel radio.
        /// </summary>
        public string CancelRadioText
        {
            set
            {
                this.radioCancel.Text = value;
            }
        }

        /// <summary>
        /// The designer starts radioOK checked, so this reads true by default, even when the
        /// confirm panel is hidden.
        /// </summary>
        public bool Confirm
        {
            get
            {
                return this.radioOK.Checked;
            }
        }

        /// <summary>
        /// An auto-property of its own; the grid's rows come from previewObjects.
        /// </summary>
        public List<SEMObjectBase> DataSource
        {
            get;
            set;
        }

        private void OnNeedImportChecked(ImportPreviewType type, bool check)
        {
            if (NeedImportCheck != null)
            {
                NeedImportCheck(this, new PreviewEvent(type, check));
            }
        }

        /// <summary>
        /// Wired only to radioOK; the two radios share a panel, so choosing either one changes
        /// radioOK.Checked and raises this.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            OnNeedImportChecked(previewType, radioOK.Checked);
        }

        /// <summary>
        /// Reports whether there is anything to preview, before the user touches the radios.
        /// </summary>
        private void ImportPreview_Load(object sender, EventArgs e)
        {
            OnNeedImportChecked(previewType, previewObjects != null && previewObjects.Count() != 0);
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both radios are added to panelConfirm so they form one mutually exclusive group, and
        /// hiding the panel hides them together. The grid starts read-only; BuildPreviewColumns
        /// lifts that for the prescan layout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportPreview));
            this.labelTital = new Label();
            this.radioOK = new RadioButton();
            this.radioCancel = new RadioButton();
            this.dataGridView = new SageGridView();
            this.panelConfirm = new Panel();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelConfirm.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTital
            // 
            resources.ApplyResources(this.labelTital, "labelTital");
            this.labelTital.Name = "labelTital";
            // 
            // radioOK
            // 
            resources.ApplyResources(this.radioOK, "radioOK");
            this.radioOK.Checked = true;
            this.radioOK.Name = "radioOK";
            this.radioOK.TabStop = true;
            this.radioOK.UseVisualStyleBackColor = true;
            this.radioOK.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            // 
            // radioCancel
            // 
            resources.ApplyResources(this.radioCancel, "radioCancel");
            this.radioCancel.Name = "radioCancel";
            this.radioCancel.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.AllowSelect = false;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.StyleName = "gridView";
            // 
            // panelConfirm
            // 
            resources.ApplyResources(this.panelConfirm, "panelConfirm");
            this.panelConfirm.Controls.Add(this.radioOK);
            this.panelConfirm.Controls.Add(this.radioCancel);
            this.panelConfirm.Name = "panelConfirm";
            // 
            // ImportPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelConfirm);
            this.Controls.Add(this.labelTital);
            this.MinimumSize = new Size(260, 130);
            this.Name = "ImportPreview";
            this.Load += new EventHandler(this.ImportPreview_Load);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelConfirm.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Arguments for NeedImportCheck: which preview raised it and whether its objects should be
    /// imported.
    /// </summary>
    public class PreviewEvent : EventArgs
    {
        public ImportPreviewType PreviewType { get; private set; }

        /// <summary>
        /// True when the preview has objects on load, or when the OK radio is checked after a
        /// change.
        /// </summary>
        public bool Enable { get; private set; }

        public PreviewEvent(ImportPreviewType type, bool enable)
        {
            PreviewType = type;
            Enable = enable;
        }
    }
}
