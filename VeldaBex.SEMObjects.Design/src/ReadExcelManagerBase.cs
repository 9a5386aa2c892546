/*
 * Reads sheet data laid out as a 1-based two-dimensional array into campaign and ad group objects.
 * TemplateParameter.IncludeParent chooses between the column maps with and without the parent
 * columns. InitTemplateMapping matches sheet column positions to property names, using
 * SortedHeader order when it is present. Subclasses convert rows through Convert, while
 * BuildDataView gives a preview table and BuildUnRecognized lists rejected rows with their
 * InvalidReasons. ReadObject collects the outcome of a read: new, updated, deleted, ignored and
 * duplicate objects. It raises ValidatyChanged whenever one of its New, Delete, Update or Replace
 * flags is set. InitTemplateMapping must run before InitInputFlag is called directly, because that
 * method needs PropertyArrayMapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VeldaBex.SEMObjectManagement;


namespace VeldaBex.SEMObjects.Design
{
    public class ReadExcelManagerBase
    {
        protected const string splitStr = "    ";
        protected const char splitValue = ',';
        protected const char splitRow = '\n';
        protected const string trackingString = "#";

        /// <summary>
        /// GetRequiredColumnLength returns requiredColumnCount without parent columns and
        /// requiredColumnCountIncludeParent with them; the constructor sets them to 1 and 3.
        /// </summary>
        protected int requiredColumnCount;
        protected int requiredColumnCountIncludeParent;

        #region Properties
        /// <summary>
        /// Maps a 1-based sheet column position to a property name, which is a value of the active
        /// column map. PropertyArrayMapping holds the same pairs in reverse.
        /// </summary>
        public Dictionary<int, string> ArrayPropertyMapping { get; set; }

        public Dictionary<string, int> PropertyArrayMapping { get; set; }

        public Dictionary<int, string> InvalidReasons { get; set; }

        /// <summary>
        /// InitInputFlag gives each mapped property an entry, initially false.
        /// </summary>
        public Dictionary<string, bool> InputFlags { get; set; }

        public List<SEMObjectBase> NewCampaigns { get; set; }

        public List<SEMObjectBase> NewAdGroups { get; set; }


        public TemplateParameter TemplateParameter { get; set; }

        public Dictionary<string, string> NeedColumns { get; set; }

        public Dictionary<string, string> NeedColumnExcludeParent { get; set; }

        public Dictionary<string, string> IgnoreViewColumns { get; set; }

        public string NameColumn { get; set; }

        public ReadObject ReadObject { get; set; }

        /// <summary>
        /// Defaults to 2 in the constructor.
        /// </summary>
        public int ParentColumnCount { get; set; }
        #endregion

        #region ctor
        public ReadExcelManagerBase()
            : this(new ExParameter())
        {

        }

        public ReadExcelManagerBase(ExParameter exPara)
        {
			// TemplateParameter is created before CreateNeedColumns, so an override can read it
			// and Expara. ReadObject and InputFlags are assigned only afterwards, so an override
			// sees them as null.
			TemplateParameter = new TemplateParameter();
			TemplateParameter.Expara = exPara;

            ParentColumnCount = 2;

            NewCampaigns = new List<SEMObjectBase>();
            NewAdGroups = new List<SEMObjectBase>();
            InvalidReasons = new Dictionary<int, string>();

            CreateNeedColumns();
            this.ReadObject = new ReadObject();
            InputFlags = new Dictionary<string, bool>();
            requiredColumnCount = 1;
            requiredColumnCountIncludeParent = 3;
        } 
        #endregion

        #region Methods
        /// <summary>
        /// Throws if PropertyArrayMapping is still null, which is why InitTemplateMapping calls
        /// this only after building the mappings.
        /// </summary>
        public void InitInputFlag()
        {
            InputFlags.Clear();
            foreach (string s in PropertyArrayMapping.Keys)
            {
                InputFlags.Add(s, false);
            }
        }
        public virtual void CreateNeedColumns()
        {

        }

        public Dictionary<string, string> GetNeedColumnsByTemplateParameter()
        {
            if (TemplateParameter.IncludeParent)
                return NeedColumns;
            else
                return NeedColumnExcludeParent;
        }


        public int GetColumnLength()
        {
            if (TemplateParameter.IncludeParent)
                return NeedColumns.Count;
            else
                return NeedColumnExcludeParent.Count;
        }

        public int GetRequiredColumnLength()
        {
            if (TemplateParameter.IncludeParent)
                return requiredColumnCountIncludeParent;
            else
                return requiredColumnCount;
        }

        /// <summary>
        /// Rebuilds both mappings from scratch, replacing any earlier ones, and then resets
        /// InputFlags to match.
        /// </summary>
        public void InitTemplateMapping()
        {
            Dictionary<string, string> column = GetNeedColumnsByTemplateParameter();
            PropertyArrayMapping = new Dictionary<string, int>();
            ArrayPropertyMapping = new Dictionary<int, string>();

            int count = 1;


            // A null SortedHeader falls back to the key order of the active column map.
            foreach (String s in TemplateParameter.SortedHeader ?? column.Keys.ToList())
            {
                // Empty header cells get no mapping, but count still advances, so later columns
                // keep their sheet positions. With headers "Campaign", "" and "Keyword", the
                // properties map to positions 1 and 3.
                if (!String.IsNullOrEmpty(s))
                {
                    // The lowercase form of the header is tried first, then the header as written.
                    // A header found in neither form makes the indexer throw, and two headers
                    // naming the same property make Add throw.
                    PropertyArrayMapping.Add(column[column.ContainsKey(s.ToLower()) ? s.ToLower() : s], count);
                    ArrayPropertyMapping.Add(count, column[column.ContainsKey(s.ToLower()) ? s.ToLower() : s]);
                }
                count++;
            }


            InitInputFlag();




        }


        #region For Excel

        /// <summary>
        /// The base returns null for both the object and result.
        /// </summary>
        public virtual SEMObjectBase Convert(Array array, int row, int startColumn, out ValidationResult result)
        {
            result = null;
            return null;
        }



        public virtual void Update(SEMObjectBase oldObj, SEMObjectBase newObj)
        {

        }

        #endregion


        #region For reading template

        /// <returns>if includeParent is true, it returns a string like "Account,Campaign,KeyWord,Type..."; otherwise like"KeyWord,Type... "</returns>
        protected  string GetTemplateColumnsText()
        {

            // Uses the same format as the template column text built in ImportManagerBase, with a
            // trailing separator after the last name.
            Dictionary<string, string> column = GetNeedColumnsByTemplateParameter();
            StringBuilder columnsText = new StringBuilder();
            foreach (string s in column.Keys)
            {
                columnsText.Append(SEMObjectDesignUtils.ToTitleCase(s)).Append(splitStr);
            }

            return columnsText.ToString();
        }

        public virtual string GetTemplateValues()
        {
            return String.Empty;
        }

       
            
        /// <returns>if includeParent is true, it returns 0,1,KeyWord,Broad,1.00,0.56*4,last7day; otherwise 0,1.00.0.56*4,last7day</returns>
        public DataTable GetTemplateTable()
        {
            Dictionary<string, string> column = GetNeedColumnsByTemplateParameter();
            DataTable result;
            DataColumn pmfColumn;
            int columnLength = 0;

            result = new DataTable("template");

            // The trim and the appended newline make the last row end in a newline, and the empty
            // string produced after it is skipped by the check below.
            String strResult = GetTemplateValues().TrimEnd(new char[] { ' ', ',' }) + "\n";

            string[] rows = strResult.Split(splitRow);


            foreach (String s in column.Keys)
            {
                pmfColumn = new DataColumn(SEMObjectDesignUtils.ToTitleCase(s));
                pmfColumn.ReadOnly = true;
                result.Columns.Add(pmfColumn);
                columnLength++;

            }



            result.Rows.Clear();


            for (int i = 0; i < rows.Length; i++)
            {
                if (!String.IsNullOrEmpty(rows[i]))
                {
                    string values = rows[i];
                    values = values.TrimEnd(new char[] { ' ', ',' });
                    string[] cells = values.Split(splitValue);
                    result.NewRow();
                    // Cells are placed by position. A row with more cells than columns throws.
                    result.Rows.Add(cells as object[]);

                }
            }
            return result;


          

        }


        #endregion

        #region For Unrecognized 
        
        /// <summary>
        /// Returns null for a null or empty invalidRows. Sheet column j, counted from 1 in header
        /// order, is read from array column j+offsetColumn-1, so offsetColumn 1 means the data
        /// starts in the first array column.
        /// </summary>
        public DataTable BuildUnRecognized(List<int> invalidRows, Array array, int offsetColumn)
        {
            DataTable unrecognizedTable = null;
            List<DataColumn> columns = new List<DataColumn>();
            if (invalidRows != null && invalidRows.Count > 0)
            {
                unrecognizedTable = new DataTable("unrecognized");
                foreach (String s in GetNeedColumnsByTemplateParameter().Keys)
                {
                    DataColumn column = new DataColumn(s);
                    column.Caption = column.ColumnName = SEMObjectDesignUtils.ToTitleCase(s);
                    columns.Add(column);
                }
                unrecognizedTable.Columns.AddRange(columns.ToArray());

                unrecognizedTable.Columns.Add(SR.Validation_Reason);

                for (int i = 0; i < invalidRows.Count; i++)
                {
                    int row = invalidRows[i];
                    DataRow dataRow = unrecognizedTable.NewRow();

                    //注意，这里j是从１开始的
                    int j = 1;
                    // Walks SortedHeader when it is present, otherwise the key order of the column
                    // map. A key whose column is not found is skipped, but j still advances so
                    // later keys keep their positions.
                    foreach (string key in (TemplateParameter.SortedHeader == null ? GetNeedColumnsByTemplateParameter().Keys.ToList() : TemplateParameter.SortedHeader))
                    {
                        DataColumn dataColumn = null;
                        if (unrecognizedTable.Columns.Contains(key))
                        {
                            dataColumn = unrecognizedTable.Columns[key];
                        }                       
                        if (dataColumn != null)
                            dataRow[dataColumn] = array.GetValue(row, j + offsetColumn - 1) == null ? string.Empty : array.GetValue(row, j + offsetColumn - 1).ToString();

                        // The loop stops when the offset array index reaches the last array column.
                        if (j + offsetColumn - 1 >= array.GetUpperBound(1))
                        {
                            break;
                        }
                        j++;                        
                    }

                    // The reason goes in the final column, which was added after all the key
                    // columns.
                    if (InvalidReasons.ContainsKey(row))
                        dataRow[unrecognizedTable.Columns.Count - 1] = InvalidReasons[row];

                    unrecognizedTable.Rows.Add(dataRow);

                }
            }
            return unrecognizedTable;
        }


        #endregion

        /// <summary>
        /// Returns null for a null array or one with a zero dimension. Otherwise every array row
        /// becomes one table row, with the columns taken in the key order of the column map.
        /// </summary>
        public DataTable BuildDataView(Array array, int offsetColumn)
        {

            DataTable dataView = null;
            List<DataColumn> columns = new List<DataColumn>();
            object obj = null;
            if (array != null && array.GetLength(0) > 0 && array.GetLength(1) > 0)
            {
                dataView = new DataTable("prescan");
                foreach (String s in GetNeedColumnsByTemplateParameter().Keys.ToArray())
                {
                    DataColumn column = new DataColumn(s);
                    column.Caption = column.ColumnName = SEMObjectDesignUtils.ToTitleCase(s);
                    columns.Add(column);
                }
                dataView.Columns.AddRange(columns.ToArray());



                if (!SEMObjectDesignUtils.GetIsOneCell(array))
                {
                    // Rows run from 1 through GetLength(0), which assumes a 1-based array.
                    for (int i = 1; i < array.GetLength(0) + 1; i++)
                    {
                        DataRow dataRow = dataView.NewRow();


                        //注意，这里j是从１开始的
                        for (int j = 1; j < dataView.Columns.Count + 1; j++)
                        {
                            // Skips table columns that would read past the array's width once the
                            // offset is applied.
                            if (j + offsetColumn - 1 <= array.GetLength(1))
                            {
                                obj = array.GetValue(i, j + offsetColumn - 1);
                                // Doubles are formatted with two decimals, so 1.5 is shown as
                                // "1.50". Null cells become empty strings.
                                dataRow[j - 1] = obj == null ? string.Empty : (obj is double ? (obj as double?).Value.ToString("F2") : obj.ToString());
                            }
                        }
                        dataView.Rows.Add(dataRow);

                    }
                }
                else
                {
                    // A one-cell array is read at index (0,0) and placed in the first column. No
                    // row is added when that cell is null or empty.
                    if (array.GetValue(0, 0) != null && !string.IsNullOrEmpty(array.GetValue(0, 0).ToString()))
                    {
                        DataRow dataRow = dataView.NewRow();
                        dataRow[0] = array.GetValue(0, 0);
                        dataView.Rows.Add(dataRow);
                    }
                }
            }
            return dataView;

        }

        public virtual string GetOptionalColumns()
        {
            return string.Empty;
        }

        protected SEMObjectBase FindNewParentObject(SEMObjectBase parent, string childName)
        {
            SEMObjectBase result = null;
            // Among children with the same name, case-sensitive, the one with the lowest ID is
            // returned. parent.Children must not be null.
            List<SEMObjectBase> matches = parent.Children.Where(a => (a.Name == childName)).OrderBy(a => a.ID).ToList(); ;
            if (matches != null && matches.Count > 0)
            {
                result = matches[0];
            }

            return result;
        }

        public SEMObjectBase FindFromNewCampaigns(string campaignName)
        {
            SEMObjectBase campaign = NewCampaigns.Find(delegate(SEMObjectBase obj)
                {
                    // The comparison ignores case using the current culture, unlike the exact
                    // match in ImportManagerBase.
                    if (string.Compare(obj.Name,campaignName,true)==0)
                        return true;
                    else
                        return false;
                });
            return campaign;
        }

        public SEMObjectBase FindFromNewAdgroups(string groupName, string campaignName)
        {
            SEMObjectBase ad = NewAdGroups.Find(delegate(SEMObjectBase obj)
            {
                // Both names are compared ignoring case, and every group checked must have a
                // non-null Parent.
                if (string.Compare(obj.Name, groupName,true) == 0 && string.Compare(obj.Parent.Name, campaignName,true) == 0)
                    return true;
                else
                    return false;
            });

            return ad;
        }

        public virtual SEMObjectBase FindParent(SEMObjectBase parent, string campaignName, string adGroupName)
        {
            return null;
        }

		public virtual void RevertIgnoredObject(string message)
		{
			
		}

        /// <summary>
        /// The base returns null.
        /// </summary>
        public virtual string[] GetRequiredColumns()
        {
            return null;
        }
        #endregion
    }

    public class ReadObject
    {
        /// <summary>
        /// The dictionaries built in Init use the comparer that is current at that moment.
        /// Assigning a new comparer affects only dictionaries created by later Init calls.
        /// </summary>
        public SEMObjectComparer SEMObjectComparer;





        public event EventHandler<ValidatyEventArgs> ValidatyChanged;

        protected bool newStatus = false;
        protected bool delStatus = false;
        protected bool upStatus = false;
        protected bool repStatus = false;
        /// <summary>
        /// Raised on every flag assignment, even when the value does not change. Enabled is true if
        /// any of the four flags is true.
        /// </summary>
        protected void OnValidatyChanged()
        {
            if (ValidatyChanged != null)
                ValidatyChanged(this, new ValidatyEventArgs(GetEnableStatus()));
        }

        private bool GetEnableStatus()
        {
            return New || Delete || Update || Replace;
        }


        public ReadObject()
        {
            SEMObjectComparer = new SEMObjectComparer();

            Init();

        }

        #region Properties

        public bool New
        {
            get
            {
                return newStatus;
            }
            set
            {
                newStatus = value;
                OnValidatyChanged();
            }
        }

        public bool Delete
        {
            get
            {
                return delStatus;
            }
            set
            {
                delStatus = value;
                OnValidatyChanged();
            }
        }

        public bool Update
        {
            get
            {
                return upStatus;
            }
            set
            {
                upStatus = value;
                OnValidatyChanged();
            }
        }

        public bool Replace
        {
            get
            {
                return repStatus;
            }
            set
            {
                repStatus = value;
                OnValidatyChanged();
            }
        }

        public int FinalNewCount { get; set; }

        public int FinalUpdateCount { get; set; }

        public int FinalDeleteCount { get; set; }

        public int FinalIgnoreCount { get; set; }


        public List<UpdateObject> ChangedObjects { get; set; }

        public List<UpdateObject> UpdateObjects { get; set; }

        public List<SEMObjectBase> UpdateObjectParents { get; set; }

        public List<SEMObjectBase> UpdateToDBSEMObjects { get; set; }

        public List<SEMObjectBase> UpdateInCacheSEMObjects { get; set; }

        /// <summary>
        /// Because of SEMObjectComparer, two separate instances with the same Name, ID and
        /// Parent.Name share one key.
        /// </summary>
        public Dictionary<SEMObjectBase, List<SEMObjectBase>> NewObjects { get; set; }

        public List<SEMObjectBase> IgnorObjects { get; set; }

        public List<SEMObjectBase> DuplicateInAccount { get; set; }

        public DataTable UnRecognizedTable { get; set; }

        public List<SEMObjectBase> DeleteObjects { get; set; }

        public Dictionary<SEMObjectBase,List<SEMObjectBase>> ConvertObjects { get; set; }
        #endregion


        /// <summary>
        /// Sets the flag fields directly, so resetting raises no ValidatyChanged. The Final counts
        /// are not reset here, and UpdateToDBSEMObjects and UpdateInCacheSEMObjects are not
        /// created, so they stay null until assigned.
        /// </summary>
        public void Init()
        {
            IgnorObjects = new List<SEMObjectBase>();
            // Starts as an empty table with no columns, not as null.
            UnRecognizedTable = new DataTable();
            NewObjects = new Dictionary<SEMObjectBase, List<SEMObjectBase>>(SEMObjectComparer);
            UpdateObjects = new List<UpdateObject>();
            UpdateObjectParents = new List<SEMObjectBase>();
            DeleteObjects = new List<SEMObjectBase>();
            DuplicateInAccount = new List<SEMObjectBase>();
            ConvertObjects = new Dictionary<SEMObjectBase, List<SEMObjectBase>>(SEMObjectComparer);
            ChangedObjects = new List<UpdateObject>();
            newStatus = false;
            delStatus = false;
            upStatus = false;
            repStatus = false;

        }

    }

    /// <summary>
    /// Treats two objects as equal when their Name, ID and Parent.Name all match, case-sensitive.
    /// Both objects need a non-null Name and Parent.
    /// </summary>
    public class SEMObjectComparer : IEqualityComparer<SEMObjectBase>
    {
        #region IEqualityComparer Members

        public bool Equals(SEMObjectBase x, SEMObjectBase y)
        {
            return x.Name.Equals(y.Name) && x.ID.Equals(y.ID)&& x.Parent.Name.Equals(y.Parent.Name);
        }

        public int GetHashCode(SEMObjectBase obj)
        {
            // Builds the hash from a combined string; for example, Name "shoes", ID 5 and parent
            // "Spring" give "shoes.5Spring". Equal objects always produce the same string.
            return (obj.Name + "." + obj.ID + obj.Parent.Name).GetHashCode();
            
        }

        #endregion
    }

    public class ValidatyEventArgs : EventArgs
    {
        public ValidatyEventArgs(bool enabled)
        {
            Enabled = enabled;
        }

        /// <summary>
        /// Carries the result of GetEnableStatus at the moment the flag was set.
        /// </summary>
        public bool Enabled { get; private set; }

    }
    public class SheetParameter
    {

        public SourceType SheetType { get; set; }

        public Array SheetData { get; set; }
    }







    /// <summary>
    /// Options for one read. IncludeParent chooses the column map, and SortedHeader sets the order
    /// in which sheet columns are mapped.
    /// </summary>
    public class TemplateParameter
    {
        public SEMObjectBase DestParent { get; set; }
        public SEMObjectBase SourceParent { get; set; }

        public SearchEngineType EngineType { get; set; }

        public SEMObjectDetailType DetailType { get; set; }

        public SEMObjectType ObjectType { get; set; }


        public bool IncludeParent { get; set; }


		public bool IncludeParentStatus { get; set; }
		public bool IncludeObjectStatus { get; set; }
        public bool IncludePerformance { get; set; }


        /// <summary>
        /// for local excel only
        /// the mathing type is exact match in adwords or not
        /// </summary>
        public bool ExactWithAdwords { get; set; }


        public ExParameter Expara { get; set; }



        public int ValidDataCount { get; set; }


        /// <summary>
        /// Sheet header names in column order. When it is null, the key order of the column map is
        /// used instead.
        /// </summary>
        public List<string> SortedHeader { get; set; }


        public TemplateParameter()
        {
            // Expara always starts non-null.
            Expara = new ExParameter();
        }

    }

    public class TitleObject
    {
        public SEMObjectBase Account { get; set; }



        public SEMObjectBase DestParent { get; set; }

        public SEMObjectType ObjectType { get; set; }

        public SEMObjectDetailType DetailType { get; set; }

    }

	/// <summary>
	/// Pairs an existing object with its replacement from the sheet.
	/// </summary>
	public class UpdateObject
	{
		public SEMObjectBase OldObject { get; set; }
		public SEMObjectBase NewObject { get; set; }

		public bool isOnlyTagChanged { get; set; }
	}

}
