/*
 * Imports a two-dimensional array of cell values. PreScan copies it in batches of up to 5000 rows
 * and converts each row through the supplied import manager. It rejects rows that fail or repeat,
 * and ImportObjects sends the rest to the manager's object provider. Rows rejected locally or by
 * the provider are added through BuildUnRecognized to one table, whose last column holds the
 * reasons. Progress, the provider result and that final table are all reported through
 * OnImportStateChanged, and callers reach the engine through the shared Instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VeldaBex.Algorithms;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Common.Static;

namespace VeldaBex.Concert.SEMObjectEditing.Import
{
    class GenericImportEngine
    {
        private static GenericImportEngine instance;
        public event Action<ImportInformationArgs> OnImportStateChanged;
        private static readonly object lockme = new object();
        /// <summary>
        /// BuildUnRecognized adds this offset to every source column index; PreScan declares a
        /// local of the same name, so it does not assign this field.
        /// </summary>
        private int offsetColumn;

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the engine exists, and
        /// the inner test stops two threads that both saw null from each creating one.
        /// </summary>
        public static GenericImportEngine Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockme)
                    {
                        if (instance == null)
                            instance = new GenericImportEngine();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Each overload raises the event only when a handler is attached; this one reports plain
        /// progress as current out of total.
        /// </summary>
        private void FireImportStateChanged(string message, int current, int total)
        {
            if (OnImportStateChanged != null)
            {
                OnImportStateChanged(new ImportInformationArgs(message, current, total));
            }
        }
        /// <summary>
        /// Attaches the provider's import result to the progress arguments.
        /// </summary>
        private void FireImportStateChanged(string message, int current, int total, ImportObjectsResult tag)
        {
            if (OnImportStateChanged != null)
            {
                ImportInformationArgs args = new ImportInformationArgs(message, current, total);
                args.Result = tag;
                OnImportStateChanged(args);
            }
        }

        /// <summary>
        /// Attaches the table of rejected rows; PreScan uses it for its final report.
        /// </summary>
        private void FireImportStateChanged(string message, int current, int total, DataTable tag)
        {
            if (OnImportStateChanged != null)
            {
                ImportInformationArgs args = new ImportInformationArgs(message, current, total);
                args.IgnoredTable = tag;
                OnImportStateChanged(args);
            }
        }

        /// <summary>
        /// A null batch reports invalid data as 0 of 1, and a batch with fewer columns than
        /// GetRequiredColumns returns reports a template mismatch; either returns false and PreScan
        /// skips the whole batch.
        /// </summary>
        private bool ValidateData(Array array, ImportManagerBase importManger)
        {
            var columns = importManger.NeedColumns;

            if (array == null)
            {
                this.FireImportStateChanged(SR.ImportProcess_InvalidData_Text, 0, 1);
                return false;
            }

            bool validateCount = array.GetLength(1) >= importManger.GetRequiredColumns().Length;
            if (!validateCount)
            {
                this.FireImportStateChanged(SR.ImportProcess_NoMatchTemplate_Text, 0, array.GetLength(1));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Expects rows in dimension 0 and columns in dimension 1. Each batch is validated,
        /// converted, deduplicated and imported before the next is copied; the final event carries
        /// the rejected-row table, which is null when nothing was rejected.
        /// </summary>
        public void PreScan(Array data, ImportManagerBase importManager)
        {
            DataTable unrecognizedData = null;
            int rowCount = data.GetLength(0);
            int colCount = data.GetLength(1);

            int batchCount = 5000;
            int batchSize = batchCount;
            int remainSize = 0;
            int globalProcess = rowCount;
            int batchFinished = 0;

            int step = rowCount / 100;
            int current = 0, offsetColumn = 0;

            Dictionary<string, SEMObjectBase> distinctValidList = new Dictionary<string, SEMObjectBase>(batchCount);
            // Cleared per batch, since its row indexes refer to positions in the current batch.
            Dictionary<string, int> sortedValidList = new Dictionary<string, int>();
            
            Array batchData = null;

            #region Pre Scan

            FireImportStateChanged(SR.ImportProcess_OperationStart_Text, 0, rowCount);

            while (batchFinished < rowCount)
            {
                remainSize = rowCount - batchFinished;
                // Example: 12000 rows give batches of 5000, 5000 and 2000, the last taking
                // whatever remains.
                batchSize = remainSize > batchCount ? batchCount : remainSize;
                
                

                current = batchFinished + 1;
                // Rows finished before this batch, added to the in-batch index to give overall
                // progress.
                globalProcess = batchFinished;
                batchData = new string[batchSize, colCount];
                // Array.Copy treats multidimensional arrays as flat in row-major order, so
                // starting at colCount * batchFinished copies whole rows; with 3 columns and 5000
                // rows done, copying starts at element 15000, the first cell of row 5000.
                Array.Copy(data, (colCount * batchFinished), batchData, 0, colCount * batchSize);
                batchFinished += batchSize;

                if (ValidateData(batchData, importManager))
                {
                    // Only objects from the current batch are sent to ImportObjects, so the key
                    // maps start empty each batch.
                    distinctValidList.Clear();
                    sortedValidList.Clear();
                    List<string> duplicateList = new List<string>();
                    Dictionary<string, Array> duplicatedArrayList = new Dictionary<string, Array>();
                    // Sized for the batch and disposed by the using block below.
                    BloomFilter2 filter = new BloomFilter2(batchSize);

                    using (filter)
                    {
                        for (int i = 0; i < batchSize; i++)
                        {
                            ImportConvertResult result;
                            // Row i is a batch-relative index, and the manager keys its
                            // InvalidReasons by that same index.
                            var obj = importManager.Convert(batchData, i, offsetColumn, out result);
                            // Rows that fail conversion or yield an object without a parent reach
                            // the rejected table only when the manager recorded a reason for them;
                            // otherwise they are neither imported nor listed.
                            if (!result.Success || obj.Parent == null)
                            {
                                if (importManager.InvalidReasons.ContainsKey(i))
                                {
                                    unrecognizedData = BuildUnRecognized(importManager, batchData, i, unrecognizedData);
                                }
                            }
                            else
                            {
                                var parent = obj.Parent;
                                var comparableStr = importManager.ComparableString(obj);

                                //Duplicated
                                if (filter.Add(comparableStr) || !distinctValidList.ContainsKey(comparableStr))
                                {
                                    // A row is kept as the first occurrence of its comparable
                                    // string when filter.Add returns true or the string is not yet
                                    // in distinctValidList; its batch index and batch array are
                                    // stored under the same key so a later duplicate can withdraw
                                    // it.
                                    distinctValidList.Add(comparableStr, obj);
                                    sortedValidList.Add(comparableStr, i);
                                    duplicatedArrayList.Add(comparableStr, batchData);
                                }
                                else
                                {
                                    // Later occurrences are rejected at once, and each key is
                                    // noted only once so its first occurrence can be withdrawn
                                    // after the loop.
                                    if (!duplicateList.Contains(comparableStr))
                                    {
                                        duplicateList.Add(comparableStr);
                                    }

                                    if (!importManager.InvalidReasons.ContainsKey(i))
                                    {
                                        importManager.InvalidReasons.Add(i, string.Empty);
                                    }
                                    // Appending keeps any reason already recorded for the row;
                                    // each reason ends in a line break, which BuildUnRecognized
                                    // splits on.
                                    StringBuilder sb = new StringBuilder(importManager.InvalidReasons[i]);
                                    importManager.InvalidReasons[i] = sb.AppendLine(SR.Import_SourceDuplicate).ToString();
                                    unrecognizedData = BuildUnRecognized(importManager, batchData, i, unrecognizedData);
                                }
                            }

                            // Progress is capped at 95 percent of all rows, leaving room for the
                            // import step; with 12000 rows the cap is 11400.
                            var used = i + globalProcess;
                            if (used > ((rowCount * 95) / 100))
                            {
                                used = ((rowCount * 95) / 100);
                            }
                            FireImportStateChanged(SR.ImportProcess_Importing_Text, used, rowCount);

                        }

                        // Withdraws the first occurrence of every duplicated key, so no copy of a
                        // repeated value is imported; rows 3 and 8 sharing a key are both
                        // rejected.
                        foreach (string key in duplicateList)
                        {
                            var remove = distinctValidList[key];
                            distinctValidList.Remove(key);
                            int error = sortedValidList[key];
                            sortedValidList.Remove(key);

                            var removedArray = duplicatedArrayList[key];

                            if (!importManager.InvalidReasons.ContainsKey(error))
                            {
                                importManager.InvalidReasons.Add(error, string.Empty);
                            }

                            StringBuilder sb = new StringBuilder(importManager.InvalidReasons[error]);
                            importManager.InvalidReasons[error] = sb.AppendLine(SR.Import_SourceDuplicate).ToString();
                            unrecognizedData = BuildUnRecognized(importManager, removedArray, error, unrecognizedData);
                        }
                    }

                    // 96 percent marks the hand-off to the provider; with 12000 rows that is
                    // 11520.
                    FireImportStateChanged(SR.ImportProcess_Importing_Text, (rowCount * 96 / 100), rowCount);

                    // Null when the batch has no distinct valid objects, which skips the error
                    // mapping below.
                    var importResult = ImportObjects(importManager, distinctValidList.Values);

                    if (importResult != null && importResult.ErrorList != null)
                    {
                        var duplicateObjects = importResult.DuplicateList;
                        var errorDistinctList = duplicateObjects.Select(obj => importManager.ComparableString(obj));

                        List<KeyValuePair<int, string>> errorMapList = new List<KeyValuePair<int, string>>();

                        foreach (var error in importResult.ErrorList)
                        {
                            foreach (var obj in error.ErrorObjects)
                            {
                                // Provider errors name objects, not rows, so each object is
                                // matched back to its batch row by comparing comparable strings
                                // case-insensitively against the surviving keys.
                                var kvp = sortedValidList.FirstOrDefault(o => string.Compare(o.Key, importManager.ComparableString(obj), StringComparison.InvariantCultureIgnoreCase) == 0);
                                errorMapList.Add(new KeyValuePair<int, string>(kvp.Value, error.Message));
                            }
                        }

                        //@直接进入Unrecognized
                        foreach (var message in errorMapList)
                        {
                            // A reason already recorded for the row is kept, and the provider
                            // message is not added to it.
                            if (!importManager.InvalidReasons.Keys.Contains(message.Key))
                            {
                                importManager.InvalidReasons.Add(message.Key, message.Value);
                            }

                            // batchData is still the current batch, which matches the
                            // batch-relative row index.
                            unrecognizedData = BuildUnRecognized(importManager, batchData, message.Key
                                , unrecognizedData);
                        }
                    }
                }
            }

            // The final report at full progress carries the accumulated rejected-row table.
            FireImportStateChanged(SR.Import_Process_OperationEnd
                , rowCount, rowCount, unrecognizedData);

            #endregion Pre Scan

        }

        /// <summary>
        /// 生成并返回Not Recognized的表
        /// </summary>
        public DataTable BuildUnRecognized(ImportManagerBase importManager, Array array, int invalidRow, DataTable result)
        {
            // Creates the table when result is null and otherwise appends to it, returning the
            // same table so callers pass it through successive calls.
            var standardColumns = importManager.NeedColumns.Keys;

            //Build table structure
            if (result == null)
            {
                // Columns follow the NeedColumns keys in order, renamed with ToTitleCase, plus a
                // trailing reason column that is written by position.
                result = new DataTable("unrecognized");

                List<DataColumn> columns = new List<DataColumn>();
                foreach (var key in standardColumns)
                {
                    DataColumn column = new DataColumn(key);
                    column.Caption = column.ColumnName = key.ToTitleCase();
                    columns.Add(column);
                }
                result.Columns.AddRange(columns.ToArray());
                result.Columns.Add(SR.Import_UnRecognizedTable_Title_Reason);
            }

            //Build Data Row
            DataRow row = result.NewRow();
            int current = 0;
            foreach (var c in standardColumns)
            {
                DataColumn column = null;
                // Keys map to array columns by position, shifted by offsetColumn; the loop stops
                // once the source index passes the array width.
                if (current + offsetColumn >= array.GetLength(1))
                    break;
                // The original key is looked up against renamed columns; DataColumnCollection
                // lookups ignore case, so the cell is filled when the renamed name differs only in
                // case and left empty otherwise.
                if (result.Columns.Contains(c))
                {
                    column = result.Columns[c];
                }
                if (column != null)
                {
                    // Null cells become empty strings.
                    row[column] = array.GetValue(invalidRow, current + offsetColumn) == null
                        ? string.Empty 
                        : array.GetValue(invalidRow, current + offsetColumn).ToString();
                }
                if (current >= array.GetLength(1))
                    break;
                current++;
            }
            //Set the error reason
            if (importManager.InvalidReasons.ContainsKey(invalidRow))
            {
                var reason = importManager.InvalidReasons[invalidRow];
                if (!string.IsNullOrEmpty(reason))
                {
                    // Splitting on each newline character and taking Distinct removes repeated
                    // reasons; with a \r\n newline, two lines of Duplicate split into Duplicate
                    // and empty pieces, the empties are skipped, and the cell receives Duplicate
                    // once.
                    var reasons = reason.Split(Environment.NewLine.ToCharArray()).Distinct().ToArray();

                    StringBuilder sbError = new StringBuilder();

                    foreach (var r in reasons)
                    {
                        if (!string.IsNullOrEmpty(r) && r != "")
                        {
                            sbError.AppendLine(r);
                        }
                    }

                    reason = sbError.ToString();

                    // The last AppendLine leaves a trailing newline, which is trimmed before
                    // storing.
                    row[result.Columns.Count - 1] = reason.EndsWith(Environment.NewLine)
                                                                ? reason.Substring(0, reason.Length - Environment.NewLine.Length)
                                                                : reason;
                }
                else
                {
                    row[result.Columns.Count - 1] = string.Empty;
                }
            }

            result.Rows.Add(row);
            return result;
        }

        /// <summary>
        /// Returns null for an empty sequence. Otherwise wraps each object with the names of its
        /// campaign and ad group ancestors, when GetParent finds them, and sends all of them in one
        /// provider call for the current account, without the name-uniqueness check.
        /// </summary>
        public ImportObjectsResult ImportObjects(ImportManagerBase importManager, IEnumerable<SEMObjectBase> objects)
        {
            bool checkNameUnique = false;
            int importCount = objects.Count();
            if (importCount < 1)
            {
                return null;
            }

            List<ImportExtendObject> extendObjects = new List<ImportExtendObject>(importCount);
            ImportExtendObject exObject = null;

            foreach (SEMObjectBase importObject in objects)
            {
                exObject = new ImportExtendObject();
                SEMObjectBase cp = importObject.GetParent(SEMObjectType.Campaign);
                if (cp != null)
                {
                    exObject.CampaignName = cp.Name;
                }
                SEMObjectBase ag = importObject.GetParent(SEMObjectType.AdGroup);
                if (ag != null)
                {
                    exObject.AdGroupName = ag.Name;
                }
                exObject.BaseObject = importObject;
                extendObjects.Add(exObject);
            }
            
            ImportObjectsResult result = importManager.ObjectProvider.ImportObjects(importManager.CurrentAccount.ID, (int)importManager.ObjectDetailType, extendObjects, checkNameUnique);
            List<SEMObjectBusinessException> removeList = new List<SEMObjectBusinessException>();
            foreach (var error in result.ErrorList)
            {
                if (error.Message.ToLowerInvariant().Equals("duplicate"))
                {
                    removeList.Add(error);
                }
            }

            if (result != null)
            {
                // Reports the result at full progress over this call's object count.
                this.FireImportStateChanged(SR.ImportProcess_Importing_Text, importCount, importCount, result);
            }

            return result;
        }
    }
}
