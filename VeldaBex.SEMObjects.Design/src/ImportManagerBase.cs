/*
 * Provides the shared base for import managers that turn rows into campaign and ad group objects.
 * A subclass defines the expected columns in CreateNeedColumns, which the constructor calls:
 * NeedColumns includes the parent columns and NeedColumnExcludeParent leaves them out, and a
 * boolean picks one of the two. NewCampaigns and NewAdGroups hold objects created during an import
 * so that later rows can find them by name. InvalidReasons records why a row was rejected, keyed
 * by row index, and BuildUnRecognized reads it back. Convert, Update, FindParent and
 * GetTemplateValues return empty defaults here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.SEMObjects.Design
{
    public class ImportManagerBase
    {
        /// <summary>
        /// splitStr follows each header name in GetTemplateColumnsText, splitValue separates cells
        /// in template values, and splitRow separates rows.
        /// </summary>
        protected const string splitStr = "    ";
        protected const char splitValue = ',';
        protected const char splitRow = '\n';
       

        public ImportManagerBase()
            : this(false, false)
        {

        }
        /// <param name="negative" en="true, for creating negative keywords import manager"></param>
        /// <param name="campaignLevel" en="true, for creating campaigns only import manager"></param>
        public ImportManagerBase(bool negative, bool campaignLevel)
        {
            Negative = negative;
            CampaignLevel = campaignLevel;
            NewCampaigns = new List<SEMObjectBase>();
            NewAdGroups = new List<SEMObjectBase>();
            // Keys are row indexes in the source array and must match the indexes passed to
            // BuildUnRecognized, or no reason is shown.
            InvalidReasons = new Dictionary<int, string>();
            
            // Runs after Negative and CampaignLevel are set, so an override can read them, but it
            // runs before any derived constructor body.
            CreateNeedColumns();
        }

        #region Properties

        public Dictionary<int, string> InvalidReasons { get; set; }

        public List<SEMObjectBase> NewCampaigns { get; set; }

        public List<SEMObjectBase> NewAdGroups { get; set; }

        /// <summary>
        /// Chooses which column map BuildUnRecognized uses for its columns.
        /// </summary>
        public bool IncludeParent { get; set; }

        public bool Negative { get; set; }

        public bool WebSite { get; set; }

        /// <returns>true, if and only if we need create campaigns only</returns>
        public bool CampaignLevel { get; set; }
        

        /// <summary>
        /// Each key becomes a title-cased column header in the template and unrecognized tables.
        /// </summary>
        public Dictionary<string, string> NeedColumns { get; set; }

        public Dictionary<string, string> NeedColumnExcludeParent { get; set; }

        public string NameColumn { get; set; }
        #endregion

        #region Methods

        public virtual void CreateNeedColumns()
        {
         
        }

    

        /// <summary>
        /// Returns the stored dictionary itself, so changes the caller makes affect the manager. It
        /// is null if the subclass never assigned it.
        /// </summary>
        public Dictionary<string, string> GetNeedColumnsWithParent(bool includeParent)
        {
            if (includeParent)
                return NeedColumns;
            else
                return NeedColumnExcludeParent;
            
        }


        public int GetColumnLength(bool includeParent)
        {
            if (includeParent)
                return NeedColumns.Count;
            else
                return NeedColumnExcludeParent.Count;
           
        }

        /// <summary>
        /// The base returns 1000 and subclasses may override it.
        /// </summary>
        public virtual int GetMinLength(bool includeParent)
        {
            return 1000;
        }

        protected SEMObjectBase FindNewParentObject(SEMObjectBase parent, string childName)
        {
            SEMObjectBase result = null;
            // If several children share the name, the one with the lowest ID wins, and the match
            // is case-sensitive. parent.Children must not be null.
            List<SEMObjectBase> matches =parent.Children.Where(a => (a.Name == childName)).OrderBy(a => a.ID).ToList(); ;
            if (matches!= null && matches.Count > 0)
            {
                result = matches[0];
            }

            return result;
        }

        public SEMObjectBase FindFromNewCampaigns(string campaignName)
        {
             // Returns the first campaign added with exactly this name, case-sensitive, or null if
             // there is none.
             SEMObjectBase campaign = NewCampaigns.Find(delegate(SEMObjectBase obj)
                {
                    if (obj.Name == campaignName)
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
                // Every entry checked must have a non-null Parent. A group matches only if its own
                // name and its parent's name both match exactly.
                if (obj.Name == groupName && obj.Parent.Name == campaignName)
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
        #region For Excel

        public virtual SEMObjectBase Convert(Array array, int row, SEMObjectBase parent, Dictionary<int, string> propertyMapping, out ValidationResult result)
        {
            result = null;
            return null;
        }



        public virtual void Update(SEMObjectBase oldObj, SEMObjectBase newObj)
        {
            
        }

        #endregion

        #region For Text

       
        #endregion

        #region For reading template

        /// <returns>if includeParent is true, it returns a string like "Account,Campaign,KeyWord,Type..."; otherwise like"KeyWord,Type... "</returns>
        protected  string GetTemplateColumnsText(bool includeParent)
        {

            // Each title-cased key is followed by the four-space separator, including the last
            // one, so the text ends with trailing spaces.
            Dictionary<string, string> column = GetNeedColumnsWithParent(includeParent);
            StringBuilder columnsText = new StringBuilder();
            foreach (string s in column.Keys)
            {
                columnsText.Append(SEMObjectDesignUtils.ToTitleCase(s)).Append(splitStr);
            }

            return columnsText.ToString();
        }

        public virtual string GetTemplateValues(bool includeParent)
        {
            return String.Empty;
        }

       
            
        /// <returns>if includeParent is true, it returns 0,1,KeyWord,Broad,1.00,0.56*4,last7day; otherwise 0,1.00.0.56*4,last7day</returns>
        public DataTable GetTemplateTable(bool includeParent)
        {
            Dictionary<string, string> column = GetNeedColumnsWithParent(includeParent);
            DataTable result;
            DataColumn pmfColumn;
            int columnLength = 0;

            result = new DataTable("template");

            // Trailing spaces and commas are trimmed and a newline is added. For example,
            // "a,b\nc,d, " becomes "a,b\nc,d\n", which splits into "a,b", "c,d" and "", and the
            // empty last part is skipped below.
            String strResult = GetTemplateValues(includeParent).TrimEnd(new char[] { ' ', ',' }) + "\n";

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
                    // Cells fill columns by position. More cells than columns makes Rows.Add
                    // throw, and fewer leave the remaining columns empty.
                    result.Rows.Add(cells as object[]);

                }
            }

            return result;


          

        }


        #endregion

        #region For Unrecognized 
        
        /// <summary>
        /// Returns null when invalidRows is null or empty. Otherwise there is one column per needed
        /// key plus a final reason column. A one-cell array gives the columns but no rows.
        /// </summary>
        public DataTable BuildUnRecognized(List<int> invalidRows, Array array)
        {
            DataTable unrecognizedTable = null;
            List<DataColumn> columns = new List<DataColumn>();
            if (invalidRows != null && invalidRows.Count > 0)
            {
                unrecognizedTable = new DataTable();
                foreach (String s in GetNeedColumnsWithParent(IncludeParent).Keys.ToArray())
                {
                    DataColumn column = new DataColumn(s);
                    column.Caption = column.ColumnName = SEMObjectDesignUtils.ToTitleCase(s);
                    columns.Add(column);
                }
                unrecognizedTable.Columns.AddRange(columns.ToArray());

                unrecognizedTable.Columns.Add(SR.Validation_Reason);
                if (!SEMObjectDesignUtils.GetIsOneCell(array))
                {
                    for (int i = 0; i < invalidRows.Count; i++)
                    {
                        int row = invalidRows[i];
                        DataRow dataRow = unrecognizedTable.NewRow();

                        //注意，这里j是从１开始的
                        for (int j = 1; j < unrecognizedTable.Columns.Count; j++)
                        {
                            // Reads the array as 1-based, so array column j goes to table column
                            // j-1. With 3 keys, j runs from 1 to 3, and if the array is only 2
                            // columns wide, only the first two cells are filled.
                            if (j <= array.GetLength(1))
                                dataRow[j - 1] = array.GetValue(row, j) == null ? string.Empty : array.GetValue(row, j).ToString();
                        }
                        // The reason always goes in the last column, and rows with no recorded
                        // reason leave it empty.
                        if (InvalidReasons.ContainsKey(row))
                            dataRow[unrecognizedTable.Columns.Count - 1] = InvalidReasons[row];

                        unrecognizedTable.Rows.Add(dataRow);

                    }
                }
            }
            return unrecognizedTable;
        }
        #endregion

        public virtual string GetOptionalColumns()
        {
            return string.Empty;
        }
        #endregion
    }

    /// <summary>
    /// to indicate whether the creation of objects is success or not, and store the reason of failure
    /// </summary>
    public class ValidationResult
    {
        /// <summary>
        /// Reason holds the failure messages.
        /// </summary>
        public bool Success { get; set; }

        public string[] Reason { get; set; }

        public ValidationResult()
        {
           
        }
    }
    
}
