/*
 * Reads spreadsheet rows as SEM objects and applies them to the local object store, either as an
 * import (create and update) or as a delete. GetTemplate picks the read, delete and duplicate
 * managers. PreScan converts each row, groups the valid ones under their parent and records
 * unusable or repeated rows. ValidateForImport or ValidateForDelete then compares each group with
 * the parent's existing children to fill the new, update, duplicate and delete lists on
 * ReadObject. ImportObjects (or DeleteFromDB) writes those lists and raises change notifications.
 * All state is static and shared between these calls (ImportManager, duplicateManager, row bounds,
 * UserCancel), so they must run in that order for one sheet, and progress goes out through
 * ReadProcessChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using VeldaBex.Algorithms;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.Search.AdManagement.Controls;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.Shared.Extension;

namespace VeldaBex.Search.AdManagement.Import
{
    /// <summary>
    /// Every member is static, so one engine instance exists per process and successive imports
    /// overwrite each other's managers, bounds and lists.
    /// </summary>
    public static class ReadExcelEngine
    {
        public static int DEFAULT_ROWSTART = 6;
        private const int DEFAULT_ROWEND = -1;
        public static int DEFAULT_COLSTART = 3;
        public const int DEFAULT_COLEND = 14;
        /// <summary>
        /// Number of names sent per GetDuplicateChildObjects call in GetFirstDuplicate.
        /// </summary>
        private const int DUPLICATE_CHUNCK = 1000;
        /// <summary>
        /// Largest batch FetchObjects hands to each create or update call in CreateObjects,
        /// UpdateObjects and UpdateBatchs.
        /// </summary>
        private const int DB_EXC_NUM_ONCE = 1000;

        /// <summary>
        /// ValidateForImport stops queuing while more than this many validation items are
        /// outstanding, and ValidateUpdateObject reuses it as its progress interval, reporting on
        /// every tenth object.
        /// </summary>
        private const int MaxThreadCount = 10;

        /// <summary>
        /// Arguments are (stage, current, total). It is raised only through OnReadProcessChanged,
        /// and during ValidateForImport it is raised from thread-pool threads, so handlers can run
        /// off the caller's thread.
        /// </summary>
        public static event Action<ImportProcess, int, int> ReadProcessChanged;

        /// <summary>
        /// Set to ReadObject.FinalNewCount when CreateObjects starts; creatReal holds the running
        /// count of objects sent to the store so far.
        /// </summary>
        public static int creatTotal { get; set; }

        /// <summary>
        /// Copied into ExParameter.isBasicReport by both InitTemplateParameter overloads; the
        /// static constructor sets it to true.
        /// </summary>
        public static bool IsBasicReport { get; set; }

        public static int creatReal { get; set; }

        /// <summary>
        /// Guards the ReadObject lists that BuildImportObjects fills from several worker threads at
        /// once.
        /// </summary>
        private static readonly object lockme = new object();

        /// <summary>
        /// startRow and startColumn are reset to 0 by ValidateSheet, and endRow is set there to the
        /// sheet's row count; PreScan converts rows from startRow up to endRow - 1.
        /// </summary>
        private static int startRow;
        private static int endRow;
        private static int startColumn;

        /// <summary>
        /// Filled by IsMatchTemplate through its out parameter each time ValidateSheet runs.
        /// </summary>
        private static int availableColumnLength = 1;

        private static ConvertSheetlUtils convertUtils = new ConvertSheetlUtils();

        /// <summary>
        /// Refilled from ImportManager on every ValidateSheet call.
        /// </summary>
        private static Dictionary<string, string> templateColumns;
        private static List<SEMObjectBase> duplicates = new List<SEMObjectBase>();
        /// <summary>
        /// When false, OnReadProcessChanged raises nothing even if handlers are attached.
        /// </summary>
        public static bool FireEvent { get; set; }
        /// <summary>
        /// Polled by the long loops, which return or break early and leave the work partly done;
        /// ValidateForImport and ValidateForDelete reset it to false on entry.
        /// </summary>
        public static bool UserCancel { get; set; }

        public static bool Replace { get; set; }
        /// <summary>
        /// Replaced by each GetTemplate call. ImportObjects and ChangingServiceTrigger read
        /// ConvertObjects and the new lists from this property as well as from their argument, so
        /// callers pass this same manager to them.
        /// </summary>
        public static ReadExcelManagerBase ImportManager { get; set; }
        public static DeleteManagerBase DeleteManager { get; set; }

        public static SEMObjectBase DestParent { get; set; }

        /// <summary>
        /// When it is Import, ValidateForImport empties DeleteObjects after classification, so an
        /// import never removes stored objects.
        /// </summary>
        public static DestinationType OperateType { get; set; } = DestinationType.Import;
        /// <summary>
        /// Copied into ExParameter.NegativeLevel by the sheet-based InitTemplateParameter overload.
        /// </summary>
        public static NegativeLevel NegativeLevel { get; set; } = NegativeLevel.Campaign;

        /// <summary>
        /// Set by GetTemplate. ComparableString decides whether two objects count as the same one;
        /// BuildImportObjects uses UpdatebleString to tell whether a matched row differs from the
        /// stored object.
        /// </summary>
        private static DuplicateManagerBase duplicateManager;

        public static int RowStart { get; set; }
        public static int ColStart { get; set; }

        public static string ValidateMessage { get; set; }

        /// <summary>
        /// FireEvent and IsBasicReport start true; every other flag starts false and the managers
        /// start null until GetTemplate runs.
        /// </summary>
        static ReadExcelEngine()
        {
            FireEvent = true;
            IsBasicReport = true;
        }

        /// <summary>
        /// Builds template settings from a recognized sheet title: parents and statuses are
        /// included, performance is not, and the parent must have a non-null DestParent because
        /// EngineType is read from its SearchEngineID. Negative is true only for NegativeKeyword or
        /// NegativeSite, and NegativeType is Website only for NegativeSite, so every other type,
        /// negative or not, gets Keyword.
        /// </summary>
        public static TemplateParameter InitTemplateParameter(SheetParameter sheetPara, TitleObject titleObject)
        {
            TemplateParameter paraTemplate = new TemplateParameter();
            paraTemplate.DetailType = titleObject.DetailType;
            paraTemplate.ExactWithAdwords = true;
            paraTemplate.IncludeObjectStatus = true;
            paraTemplate.IncludeParent = true;
            paraTemplate.IncludeParentStatus = true;
            paraTemplate.IncludePerformance = false;
            paraTemplate.ObjectType = titleObject.ObjectType;
            paraTemplate.DestParent = titleObject.DestParent;
            paraTemplate.Expara = new ExParameter();
            // Both sides read the same type, because ObjectType was copied from titleObject just
            // above.
            paraTemplate.Expara.Negative = (paraTemplate.ObjectType == SEMObjectType.NegativeKeyword
                                        || titleObject.ObjectType == SEMObjectType.NegativeSite);
            paraTemplate.Expara.NegativeLevel = NegativeLevel;
            paraTemplate.Expara.NegativeType = (titleObject.ObjectType == SEMObjectType.NegativeSite ? NegativeType.Website
                                                                                                : NegativeType.Keyword);
            paraTemplate.Expara.isBasicReport = ReadExcelEngine.IsBasicReport;
            paraTemplate.EngineType = paraTemplate.DestParent.SearchEngineID;
            return paraTemplate;
        }

        /// <summary>
        /// Writes CampaignLevel, Negative and isBasicReport into the exPara passed in, so the
        /// caller's object changes too. CampaignLevel comes from exPara's own NegativeLevel, not
        /// the static property, and DetailType and the Include flags other than IncludeParent keep
        /// their defaults.
        /// </summary>
        public static TemplateParameter InitTemplateParameter(SEMObjectBase sourceParent,
            SEMObjectBase destParent,
            bool includeParent,
            SEMObjectType objType,
            SearchEngineType engine,
            ExParameter exPara)
        {
            TemplateParameter paraTemplate = new TemplateParameter();
            paraTemplate.EngineType = engine;
            paraTemplate.Expara = exPara;
            paraTemplate.Expara.CampaignLevel = paraTemplate.Expara.NegativeLevel == NegativeLevel.Campaign;
            paraTemplate.ExactWithAdwords = true;
            paraTemplate.IncludeParent = includeParent;
            paraTemplate.ObjectType = objType;
            paraTemplate.DestParent = destParent;
            paraTemplate.SourceParent = sourceParent;
            paraTemplate.Expara.Negative = (paraTemplate.ObjectType == SEMObjectType.NegativeKeyword
                                        || paraTemplate.ObjectType == SEMObjectType.NegativeSite);
            paraTemplate.Expara.isBasicReport = ReadExcelEngine.IsBasicReport;
            return paraTemplate;
        }

        public static Array GetRangeData(SheetParameter sheetPara, int limitedRowCount)
        {
            return null;
        }

        public static TitleObject InitTitleObject(SheetParameter sheetPara, out string message)
        {
            message = string.Empty;
            OnReadProcessChanged(ImportProcess.UnrecognizeHeader, 0, 1);
            return null;
        }

        /// <summary>
        /// Single place where progress is raised; both an attached handler and FireEvent are
        /// required.
        /// </summary>
        private static void OnReadProcessChanged(ImportProcess process, int currentIndex, int total)
        {
            if (ReadProcessChanged != null && FireEvent)
            {
                ReadProcessChanged(process, currentIndex, total);
            }
        }

        /// <summary>
        /// GetRightTemplate chooses all three managers from templatePara. The read manager gets the
        /// parameter before InitTemplateMapping, so the mapping runs on a manager that already has
        /// it, and the previous manager with its ReadObject is dropped.
        /// </summary>
        public static void GetTemplate(TemplateParameter templatePara)
        {
            //根据名称判定具体实现类
            ReadExcelManagerBase readManager = null;
            DeleteManagerBase deleteManager = null;
            convertUtils.GetRightTemplate(templatePara,
                                          out readManager,
                                          out deleteManager,
                                          out duplicateManager);
            // Assumes GetRightTemplate always returns a read manager; a null here throws.
            readManager.TemplateParameter = templatePara;
            ImportManager = readManager;
            DeleteManager = deleteManager;
            ImportManager.InitTemplateMapping();
        }

        /// <summary>
        /// Returns false when the sheet has no data or IsMatchTemplate finds fewer than the
        /// required columns; isImport decides whether those failures are also reported as
        /// InvalidSheet or NoMatchTemplate. On success it leaves startRow, startColumn, endRow and
        /// availableColumnLength set for PreScan.
        /// </summary>
        private static bool ValidateSheet(SheetParameter sheetPara, bool isImport)
        {
            templateColumns = ImportManager.GetNeedColumnsByTemplateParameter();
            startRow = 0;
            startColumn = 0;
            //读取sheet中的数据
            Array dataArray = sheetPara.SheetData;
            if (dataArray == null)
            {
                if (isImport)
                {
                    OnReadProcessChanged(ImportProcess.InvalidSheet, 0, 1);
                }
                return false;
            }
            // The array's first dimension counts rows, so a 120-row sheet gives endRow 120.
            endRow = dataArray.GetLength(0);
            //匹配上所必须要有的列以及最多的列数
            bool result = convertUtils.IsMatchTemplate(dataArray,
                                                              sheetPara,
                                                              ImportManager.GetRequiredColumnLength(),
                                                              out availableColumnLength);
            if (!result)
            {
                if (isImport)
                {
                    OnReadProcessChanged(ImportProcess.NoMatchTemplate, 0, 1);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Must follow template selection for the same parameter, since it calls GetTemplate itself
        /// and then clears ReadObject and the reason and new-parent lists. Valid rows are stored in
        /// ReadObject.ConvertObjects keyed by parent, and rejected rows go into UnRecognizedTable
        /// with a reason per row index.
        /// </summary>
        public static void PreScan(SheetParameter sheetPara, TemplateParameter templatePara)
        {
            GetTemplate(templatePara);
            ImportManager.ReadObject.Init();
            ImportManager.InvalidReasons.Clear();
            ImportManager.NewAdGroups.Clear();
            ImportManager.NewCampaigns.Clear();

            // Cancelling before the sheet is read leaves a freshly initialized ReadObject with no
            // groups and no unrecognized table.
            if (UserCancel)
                return;

            OnReadProcessChanged(ImportProcess.PreScanStart, 0, 0);
            if (!ValidateSheet(sheetPara, true))
            {
                // With no data there is nothing to list. When the sheet only fails to match, every
                // row is rejected; a 50-row sheet gets reasons for indexes 0 to 49 and all 50 rows
                // in the table.
                if (sheetPara.SheetData == null)
                    return;
                int count = sheetPara.SheetData.GetLength(0);
                List<int> ignoreRows = new List<int>(count);
                string reason = SR.Import_Cannot_Identify;
                for (int i = 0; i < count; i++)
                {
                    ImportManager.InvalidReasons.Add(i, reason);
                    ignoreRows.Add(i);
                }
                DataTable unRecognized = ImportManager.BuildUnRecognized(ignoreRows, sheetPara.SheetData, startColumn);
                ImportManager.ReadObject.UnRecognizedTable = unRecognized;
                return;
            }
            List<int> invalidRows = new List<int>();//非法行号（无父节点，数据不合法）
            int total = Math.Min(availableColumnLength, endRow);

            // SEMObjectComparer decides which parent instances share a group, so rows whose
            // parents it treats as equal end up in one list.
            var group = new Dictionary<SEMObjectBase, List<SEMObjectBase>>(new SEMObjectComparer());
            // Sized to endRow, the largest number of keys this loop can add.
            using (var filter = new BloomFilter2(endRow))
            {
                for (int i = startRow; i < endRow; i++)
                {
                    if (UserCancel)
                    {
                        // Cancelling here returns before ConvertObjects and UnRecognizedTable are
                        // written, so rows grouped so far are dropped.
                        return;
                    }
                    ValidationResult convertResult;
                    SEMObjectBase obj = ImportManager.Convert(sheetPara.SheetData, i, startColumn, out convertResult);
                    // A row with no Parent cannot be grouped, so it is rejected like a failed
                    // conversion; the || stops obj from being read when conversion fails.
                    if (!convertResult.Success || obj.Parent == null)
                    {
                        invalidRows.Add(i);
                        continue;
                    }
                    var pareObj = obj.Parent;//有可能引用的是已经存在的SEMObject
                    if (!group.ContainsKey(pareObj))
                        group.Add(pareObj, new List<SEMObjectBase>());

                    string name = duplicateManager.ComparableString(obj);

                    //本次在文件中已经有重复数据

                    if (filter.Add(name))
                    {
                        group[pareObj].Add(obj);
                    }
                    else
                    {
                        invalidRows.Add(i);
                        // A reason entry may already exist for the row, so it is created only when
                        // missing and the duplicate text is appended with a line break.
                        if (!ImportManager.InvalidReasons.ContainsKey(i))
                        {
                            ImportManager.InvalidReasons.Add(i, string.Empty);
                        }
                        StringBuilder builder = new StringBuilder(ImportManager.InvalidReasons[i]);
                        ImportManager.InvalidReasons[i] = builder.AppendLine(SR.Import_DuplicateInSheet).ToString();
                    }
                }
            }

            foreach (var converted in group)
            {
                ImportManager.ReadObject.ConvertObjects.Add(converted.Key, converted.Value);
            }

            DataTable dt = ImportManager.BuildUnRecognized(invalidRows, sheetPara.SheetData, startColumn);
            ImportManager.ReadObject.UnRecognizedTable = dt;
            // Current and total are the same value, so handlers see the scan as complete.
            OnReadProcessChanged(ImportProcess.PreScanEnd, endRow - startRow + 1, endRow - startRow + 1);
        }

        /// <summary>
        /// Returns AdGroup only when currentCount equals maxCount; every other pair, including
        /// maxCount - 1, gives Campaign.
        /// </summary>
        private static SEMObjectType GetParentObjectType(int currentCount, int maxCount)
        {
            if (currentCount == maxCount)
            {
                return SEMObjectType.AdGroup;
            }
            else if (currentCount == maxCount - 1)
            {
                return SEMObjectType.Campaign;
            }
            return SEMObjectType.Campaign;
        }

        /// <summary>
        /// Each message is followed by Environment.NewLine, so two errors give "a\r\nb\r\n" on
        /// Windows; null or empty input gives an empty string.
        /// </summary>
        private static string BuildErrorResult(IEnumerable<SEMObjectValidationResult> errorResult)
        {
            if (errorResult != null && errorResult.Count() > 0)
            {
                StringBuilder builder = new StringBuilder();
                foreach (var error in errorResult)
                {
                    builder.Append(error.Message).Append(Environment.NewLine);
                }
                return builder.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Falls back to error only when no validation messages exist.
        /// </summary>
        private static string BuildErrorResult(IEnumerable<SEMObjectValidationResult> errorResult, string error)
        {
            string result = BuildErrorResult(errorResult);
            return string.IsNullOrEmpty(result) ? error : result;
        }

        /// <summary>
        /// Totals all group sizes; groups of 3 and 2 children give 5.
        /// </summary>
        private static int GetConvertedTotalCount(
            Dictionary<SEMObjectBase, List<SEMObjectBase>> convertedObjects)
        {
            return convertedObjects.Values.Sum(list => list.Count);
        }

        /// <summary>
        /// The result is an AND filter with the single condition LocalStatus != Deleted, for
        /// whatever arguments are passed.
        /// </summary>
        private static string GetFilter(SEMObjectDetailType detailType, bool negative)
        {
            FilterExpression filterExpression = new FilterExpression(FilterLogicalOperator.And);
            FilterElement computedStatus = new FilterElement("LocalStatus", "Deleted",
                FilterComparer.NotEqual);
            filterExpression.AddFilterElement(computedStatus);
            return filterExpression.ToString();
        }

        /// <summary>
        /// Asks the store for every child of parent (start 0, count -1) of the template's detail
        /// type, minus locally deleted ones. The rows are copied into a list inside the using block
        /// because the result is disposed when it ends; a null or empty result gives an empty list.
        /// </summary>
        private static IEnumerable<SEMObjectBase> GetChildrenByParent(SEMObjectBase parent)
        {
            string filterString = GetFilter(ImportManager.TemplateParameter.DetailType, ImportManager.TemplateParameter.Expara.Negative);
            List<SEMObjectBase> totalExists = new List<SEMObjectBase>();
            using (var result =
                SEMObjectManagementManager.Manager.GetObjects(
                    parent,
                    0, -1, new SEMObjectFilter(filterString, ImportManager.TemplateParameter.DetailType)))
            {
                if (result == null || result.TotalCount <= 0)
                {
                }
                else
                {
                    var list = result.Result.ToList();
                    totalExists.AddRange(list);
                }
            }
            return totalExists;
        }
        #region Validate
        /// <summary>
        /// Classifies each converted group against what is already stored. ReadObject's lists are
        /// rebuilt first, then one thread-pool item per parent runs BuildImportObjects. The method
        /// blocks until every item has finished and rethrows the first worker exception on the
        /// calling thread.
        /// </summary>
        public static void ValidateForImport()
        {
            UserCancel = false;

            OnReadProcessChanged(ImportProcess.ValidateStart, 0, 0);

            //已经存在的数据与新数据重名
            var convertedObjects = ImportManager.ReadObject.ConvertObjects;
            //如果列名中有campaign和adgroup,有可能出现相同adgroup名称，而campaign并不一样的情况
            List<SEMObjectBase> removedDuplicateAdGroup = new List<SEMObjectBase>();

            {
                ReadObject readObject = ImportManager.ReadObject;
                convertUtils.InitlReadObjectList(ref readObject);
                ImportManager.ReadObject = readObject;
            }
            foreach (var objs in convertedObjects)
            {
                if (!ImportManager.ReadObject.ConvertObjects.ContainsKey(objs.Key))
                {
                    ImportManager.ReadObject.ConvertObjects.Add(objs.Key, objs.Value);
                }
            }

            //类似campaign:adgroup已经在网站上存在
            int total = GetConvertedTotalCount(convertedObjects);
            // Shared with every work item and changed only through Interlocked inside them.
            int currentIndex = 0;
            int threadCount = 0;
            int workitemCount = 0;
            Exception workerError = null;
            foreach (var obj in convertedObjects.Keys)
            {
                // The test is strictly greater than, so queuing pauses only once 11 or more items
                // are outstanding, and then polls once a second.
                while (threadCount > MaxThreadCount)
                {
                    Thread.Sleep(1000);
                }
                ValidateWorkItem item = new ValidateWorkItem();
                item.WorkObject = obj;
                // Cancellation is read when each item is queued; an item queued after cancelling
                // skips its work but still counts as finished, so the wait loop below ends.
                item.UserCanceled = UserCancel;
                WaitCallback fn = delegate (object w)
                {
                    var workItem = (ValidateWorkItem)w;
                    if (workItem.UserCanceled)
                    {
                        Interlocked.Decrement(ref threadCount);
                        Interlocked.Increment(ref workitemCount);
                        return;
                    }
                    try
                    {
                        List<SEMObjectBase> convertList = convertedObjects[workItem.WorkObject];
                        IEnumerable<SEMObjectBase> exists = GetChildrenByParent(workItem.WorkObject);
                        BuildImportObjects(convertList, exists);
                        // Progress advances by the group's child count, so a group of 40 moves
                        // currentIndex by 40 whichever worker finishes first.
                        Interlocked.Add(ref currentIndex, convertList.Count);
                        OnReadProcessChanged(ImportProcess.ValidateProcess, currentIndex, total);
                    }
                    catch (Exception ex)
                    {
                        // Only the first exception is kept; later ones are dropped.
                        Interlocked.CompareExchange(ref workerError, ex, null);
                    }
                    finally
                    {
                        // Runs on success and failure alike, so a failing group still counts
                        // toward workitemCount and the wait below ends.
                        Interlocked.Decrement(ref threadCount);
                        Interlocked.Increment(ref workitemCount);
                    }
                };
                ThreadPool.QueueUserWorkItem(fn, item);
                Interlocked.Increment(ref threadCount);
            }
            // Polls once a second until every parent's item has finished; with no groups it passes
            // at once.
            while (workitemCount < convertedObjects.Keys.Count)
            {
                Thread.Sleep(1000);
            }
            if (workerError != null)
            {
                // ExceptionDispatchInfo rethrows with the worker's original stack trace.
                ExceptionDispatchInfo.Capture(workerError).Throw();
            }

            // BuildImportObjects marks stored children missing from the sheet for deletion; a
            // plain import drops that list and turns deletion off.
            if (OperateType == DestinationType.Import)//导入
            {
                ImportManager.ReadObject.DeleteObjects.Clear();
                ImportManager.ReadObject.Delete = false;
            }
            OnReadProcessChanged(ImportProcess.ValidateEnd, total, total);
        }

        /// <summary>
        /// Runs sequentially on the calling thread and turns deletion on. Sheet rows that match
        /// stored children put those children into DeleteObjects, while repeated or unmatched rows
        /// go to DuplicateInAccount. The loop does not check UserCancel.
        /// </summary>
        public static void ValidateForDelete()
        {
            UserCancel = false;

            ImportManager.ReadObject.Delete = true;
            OnReadProcessChanged(ImportProcess.ValidateStart, 0, 0);
            var convertedObjects = ImportManager.ReadObject.ConvertObjects;
            int currentIndex = 0;
            int total = GetConvertedTotalCount(convertedObjects);
            foreach (var obj in convertedObjects.Keys)
            {
                var currentList = convertedObjects[obj];
                var exists = GetChildrenByParent(obj);
                BuildDeletedObjects(currentList, exists);
                currentIndex += currentList.Count;
                OnReadProcessChanged(ImportProcess.ValidateProcess, currentIndex, total);
            }
            OnReadProcessChanged(ImportProcess.ValidateEnd, total, total);
        }

        /// <summary>
        /// return all duplicates of names list.
        /// </summary>
        /// <param name="names"></param>
        /// <param name="duplicates"></param>
        /// <returns>false if there are no names or the lookup failed</returns>
        private static bool GetFirstDuplicate(List<string> names, SEMObjectBase parent, SEMObjectDetailType detailType, out List<SEMObjectBase> duplicates)
        {
            // Starts empty, so on an exception it holds whatever chunks completed before it.
            duplicates = new List<SEMObjectBase>();
            if (names.Count <= 0)
            {
                return false;
            }
            SEMObjectResultChunk<SEMObjectBase> result = null;
            try
            {
                int start = 0;
                int step = DUPLICATE_CHUNCK;
                // Decimal division gives the ceiling of Count / 1000, so 2500 names give 3 chunks.
                int batch = int.Parse(Math.Ceiling(decimal.Parse(names.Count.ToString()) / DUPLICATE_CHUNCK)
                    .ToString());
                for (int i = 0; i < batch; i++)
                {
                    if (UserCancel)
                    {
                        break;
                    }
                    start = i * DUPLICATE_CHUNCK;
                    if (i == (batch - 1))
                    {
                        // For the last chunk: 2500 names give starts 0, 1000 and 2000 with a final
                        // size of 500, while exactly 2000 names give a final size of 1000.
                        step = names.Count % 1000 == 0 ? 1000 : names.Count % 1000;
                    }

                    var subnames = names.GetRange(start, step);
                    result = SEMObjectManagementManager.Manager.GetDuplicateChildObjects(
                    parent,
                    detailType,
                    subnames, null);

                    if (result.TotalCount <= 0)
                    {
                        OnReadProcessChanged(ImportProcess.ScanNameColumn, start, names.Count);
                        continue;
                    }
                    else
                    {
                        duplicates.AddRange(new List<SEMObjectBase>(result.Result));
                        OnReadProcessChanged(ImportProcess.ScanNameColumn, start, names.Count);
                        continue;
                    }
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (result != null)
                {
                    result.Dispose();
                }
            }
            return true;
        }
        #endregion
        #region Import

        /// <summary>
        /// Runs the import with the manager chosen by the last GetTemplate call.
        /// </summary>
        private static void DoAction()
        {
            ImportObjects(ImportManager);
        }

        /// <summary>
        /// Creates in the store the parents that new objects need, and only when ReadObject.New is
        /// set. Each NewObjects entry whose parent is stored is moved to the stored instance, so
        /// CreateObjects can then create children under it. Campaigns and adgroups created here are
        /// collected in NewCampaigns and NewAdGroups for ChangingServiceTrigger.
        /// </summary>
        public static void CreateParents(ReadExcelManagerBase importManager)
        {
            if (UserCancel)
                return;

            if (!importManager.ReadObject.New)
                return;
            var readObj = importManager.ReadObject;

            // Counts from validation are kept as the progress total before both lists are emptied
            // and refilled.
            int campaignCount = importManager.NewCampaigns.Count;
            int beforeCreate = campaignCount + importManager.NewAdGroups.Count;

            importManager.NewCampaigns.Clear();
            importManager.NewAdGroups.Clear();
            // Snapshot of the keys, so NewObjects can be re-keyed inside the loops without
            // disturbing iteration.
            List<SEMObjectBase> parents = new List<SEMObjectBase>(readObj.NewObjects.Keys);

            if (importManager.TemplateParameter.ObjectType != SEMObjectType.AdGroup)
            {
                // For templates other than AdGroup, parent keys with ParentID 0 or -1 are adgroups
                // whose campaign is not yet tied to a stored one.
                List<SEMObjectBase> adgroups = parents.FindAll(obj => obj.ParentID == 0 || obj.ParentID == -1);//简易Sheet
                if (adgroups != null && adgroups.Count > 0)
                {
                    int progress = 0;
                    foreach (SEMObjectBase adgroup in adgroups)
                    {
                        if (UserCancel)
                            return;
                        SEMObjectBase parent = adgroup.Parent;
                        var objs = readObj.NewObjects[adgroup];
                        // The clone is taken before adgroup.Parent is reassigned, so it still
                        // carries the original parent when used as the key for Remove below.
                        SEMObjectBase pareAdGroup = adgroup.Clone();
                        pareAdGroup.Parent = parent;

                        // A campaign already under DestParent with the same name is reused;
                        // otherwise it is created, validated first, and read back by name.
                        SEMObjectBase pare = SEMObjectDesignUtils.FindChildFromParent(importManager.TemplateParameter.DestParent,
                            adgroup.Parent.Name);
                        if (pare == null)
                        {
                            convertUtils.SyntaxValidation(adgroup.Parent);
                            SEMObjectManagementManager.Manager.CreateObject(
                            importManager.TemplateParameter.DestParent,
                            adgroup.Parent);
                            pare = SEMObjectDesignUtils.FindChildFromParent(
                                              importManager.TemplateParameter.DestParent, adgroup.Parent.Name);
                            pare.Children.Reload();
                            importManager.NewCampaigns.Add(pare);
                           
                            progress++;
                            // Counts only campaigns actually created, against the combined
                            // campaign and adgroup count from validation.
                            OnReadProcessChanged(ImportProcess.CreatingParent, progress, beforeCreate);

                        }
                        adgroup.Parent = pare;//update the updated parent
                        readObj.NewObjects.Remove(pareAdGroup);
                        readObj.NewObjects.Add(adgroup, objs);
                        importManager.NewAdGroups.Add(adgroup);
                    }
                }
            }

            // Uses the snapshot taken before the first pass, which holds the same instances, so
            // adgroups just re-pointed to a stored campaign are created here under it.
            var news = parents.FindAll(obj => obj.ID == 0 || obj.ID == -1);
            if (news != null && news.Count > 0)
            {
                // Reports half progress before any creation starts.
                OnReadProcessChanged(ImportProcess.CreatingParent, news.Count / 2, news.Count);
                for (int i = 0; i < news.Count; i++)
                {
                    if (UserCancel)
                        return;
                    SEMObjectBase obj = news[i];
                    List<SEMObjectBase> objs = readObj.NewObjects[obj];
                    // As above, the clone keeps the original parent for the Remove key before obj
                    // is replaced.
                    SEMObjectBase parentClone = obj.Clone();
                    parentClone.Parent = obj.Parent;
                    readObj.NewObjects.Remove(parentClone);
                    convertUtils.SyntaxValidation(obj);
                    SetNullPropertyDefaultValue(obj);
                    SEMObjectManagementManager.Manager.CreateObject(obj.Parent, obj);
                    // Read back by name from its parent, so the new dictionary key and the lists
                    // below use the instance the parent now holds.
                    obj = SEMObjectDesignUtils.FindChildFromParent(obj.Parent, obj.Name);
                    obj.Children.Reload();
                    readObj.NewObjects.Add(obj, objs);
                    if (obj.ObjectType == SEMObjectType.Campaign)
                    {
                        importManager.NewCampaigns.Add(obj);
                    }
                    else if (obj.ObjectType == SEMObjectType.AdGroup)
                    {
                        importManager.NewAdGroups.Add(obj);
                    }
                    OnReadProcessChanged(ImportProcess.CreatingParent, campaignCount + i, beforeCreate);
                }
            }
            OnReadProcessChanged(ImportProcess.CreatingParent, news.Count, news.Count);
        }

        /// <summary>
        /// Sends each parent's new children to the store in batches of up to DB_EXC_NUM_ONCE, with
        /// empty optional fields filled first. When nothing is new, FinalNewCount is set to 0 so
        /// the final total in ImportObjects ignores creation.
        /// </summary>
        public static void CreateObjects(ReadExcelManagerBase importManager)
        {
            ReadObject readObj = importManager.ReadObject;
            int total = 0;
            if (readObj.New && readObj.NewObjects.Count > 0)
            {
                creatTotal = readObj.FinalNewCount;
                OnReadProcessChanged(ImportProcess.Creating, 0, creatTotal);
                foreach (SEMObjectBase parent in readObj.NewObjects.Keys)
                {
                    if (UserCancel)
                        return;

                    // Compares by SEMObjectType order, so only parents at or before AdGroup are
                    // reloaded. For a keyword template the parent is cast to SEMAdGroupBase and
                    // its Keywords reloaded instead of Children.
                    if (parent.ObjectType <= SEMObjectType.AdGroup)
                    {
                        if (importManager.TemplateParameter.ObjectType == SEMObjectType.Keyword)
                        {
                            (parent as SEMAdGroupBase).Keywords.Reload();
                        }
                        else
                        {
                            parent.Children.Reload();
                        }
                    }
                    // FetchObjects advances batchStart; 2300 children go as 1000, 1000 and 300,
                    // then null ends the loop.
                    int batchStart = 0;
                    while (true)
                    {
                        if (UserCancel)
                            return;
                        List<SEMObjectBase> sourceList = FetchObjects(readObj.NewObjects[parent], ref batchStart, DB_EXC_NUM_ONCE);
                        if (sourceList == null)
                        {
                            break;
                        }

                        SetNullPropertyDefaultValue(sourceList);
                        SEMObjectManagementManager.Manager.CreateObjects(
                            parent, sourceList);
                        total += sourceList.Count;
                        creatReal = total;
                        OnReadProcessChanged(ImportProcess.Creating, total, readObj.FinalNewCount);
                    }
                }
            }
            else
            {
                readObj.FinalNewCount = 0;
            }
        }

        private static void SetNullPropertyDefaultValue(List<SEMObjectBase> oneBatch)
        {
            foreach (SEMObjectBase semObj in oneBatch)
            {
                SetNullPropertyDefaultValue(semObj);
            }
        }

        /// <summary>
        /// Only values still null are set: order items get a broad MatchType and Pause false, ads
        /// Pause false, adgroups Pause false and MaxPrice 0. Other detail types are left as they
        /// are.
        /// </summary>
        private static void SetNullPropertyDefaultValue(SEMObjectBase semObj)
        {
            switch (semObj.ObjectDetailType)
            {
                case SEMObjectDetailType.PhoenixOrderItem:
                    PhoenixOrderItem orderObj = semObj as PhoenixOrderItem;
                    if (!orderObj.MatchType.HasValue)
                    {
                        orderObj.MatchType = com.phoenix.v1.KeywordTypeMatchType.broad;
                    }
                    if (!orderObj.Pause.HasValue)
                    {
                        orderObj.Pause = false;
                    }
                    break;
                case SEMObjectDetailType.PhoenixAd:
                    PhoenixAd adObj = semObj as PhoenixAd;
                    if (!adObj.Pause.HasValue)
                    {
                        adObj.Pause = false;
                    }
                    break;
                case SEMObjectDetailType.PhoenixAdGroup:
                    PhoenixAdGroup adGroupObj = semObj as PhoenixAdGroup;
                    if (!adGroupObj.Pause.HasValue)
                    {
                        adGroupObj.Pause = false;
                    }
                    if (!adGroupObj.MaxPrice.HasValue)
                    {
                        adGroupObj.MaxPrice = 0f;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the next slice starting at indexoff and moves indexoff past it, or null once the
        /// list is used up. With 2300 items, indexoff 2000 and batchNum 1000, the size drops to
        /// 300, items 2000 to 2299 are returned and indexoff becomes 2300, so the next call returns
        /// null.
        /// </summary>
        private static List<SEMObjectBase> FetchObjects(List<SEMObjectBase> sourceList, ref int indexoff, int batchNum)
        {
            int index = indexoff;
            if (sourceList.Count <= index)
            {
                return null;
            }
            if (sourceList.Count <= (index + batchNum - 1))
            {
                batchNum = sourceList.Count - index;
            }
            indexoff = (indexoff + batchNum);
            return sourceList.GetRange(index, batchNum);
        }

        /// <summary>
        /// Writes matched rows in batches of up to DB_EXC_NUM_ONCE and then clears the cached child
        /// collections of each touched parent, even after a cancel, so later reads do not return
        /// the pre-update data. When nothing is to be updated, FinalUpdateCount is set to 0.
        /// </summary>
        public static void UpdateObjects(ReadExcelManagerBase importManager)
        {
            ReadObject readObj = importManager.ReadObject;
            if (readObj.Update && readObj.UpdateObjects.Count > 0)
            {
                BuildUpdateObjects(readObj);

                int total = 0;
                int batchStart = 0;

                while (true)
                {
                    if (UserCancel)
                        break;
                    List<SEMObjectBase> sourceList = FetchObjects(readObj.UpdateToDBSEMObjects,
                        ref batchStart, DB_EXC_NUM_ONCE);
                    if (sourceList == null)
                    {
                        break;
                    }
                    SEMObjectManagementManager.Manager.UpdateObjects(sourceList, null, (object)null);
                    total += sourceList.Count;
                    // The progress total counts all pairs in UpdateObjects, which
                    // BuildUpdateObjects copies one to one into the list being written.
                    OnReadProcessChanged(ImportProcess.Updating, total, readObj.UpdateObjects.Count());
                }
                //remove from cache
                foreach (var parent in readObj.UpdateObjectParents)
                {
                    //避免操作后get*不是新写入的数据
                    RemoveCatchObject(parent, importManager.TemplateParameter.DetailType);
                }
            }
            else
            {
                readObj.FinalUpdateCount = 0;
            }
        }

        /// <summary>
        /// Deletion is a status change: LocalStatus becomes Deleted in batches. After a plain
        /// import validation DeleteObjects was emptied and Delete turned off, so this only zeroes
        /// FinalDeleteCount.
        /// </summary>
        public static void DeleteObjects(ReadExcelManagerBase importManager)
        {
            ReadObject readObj = importManager.ReadObject;
            if (readObj.Delete)
            {
                int total = readObj.DeleteObjects.Count;
                if (total > 0)
                {

                    OnReadProcessChanged(ImportProcess.Deleting, total / 2, total);
                    UpdateBatchs(readObj.DeleteObjects, ImportProcess.Deleting, SEMObjectStatus.Deleted, 0, total);
                    OnReadProcessChanged(ImportProcess.Deleting, total, total);
                    return;
                }
            }
            readObj.FinalDeleteCount = 0;
        }

        /// <summary>
        /// Writes the given status into LocalStatus for each batch of up to DB_EXC_NUM_ONCE
        /// objects, reporting progress from start upward; a cancel returns between batches.
        /// </summary>
        private static void UpdateBatchs(List<SEMObjectBase> source,
            ImportProcess pr, SEMObjectStatus type, int start, int total)
        {
            int current = start;
            int batchStart = 0;

            while (true)
            {
                if (UserCancel)
                    return;
                List<SEMObjectBase> olist = FetchObjects(source,
                    ref batchStart, DB_EXC_NUM_ONCE);
                if (olist == null)
                {
                    break;
                }
                SEMObjectManagementManager.Manager.UpdateObjects(
                    olist, "LocalStatus", type);
                current += olist.Count;
                OnReadProcessChanged(pr, current, total);
            }
        }
        /// <summary>
        /// 得到某一个类型对象集合
        /// </summary>
        /// <param name="total">对象集合</param>
        /// <param name="detailType">对象类型</param>
        /// <returns></returns>
        private static List<SEMObjectBase> GetDetailTypeObjects(List<SEMObjectBase> total, SEMObjectDetailType detailType)
        {
            // Returns a new list, empty when no object has that detail type.
            return total.FindAll(obj => obj.ObjectDetailType == detailType);
        }

        /// <summary>
        /// Marks every object in DeleteObjects as Deleted, as ImportObjects would, but without
        /// creating or updating. Cancelling before it starts returns without raising OperationEnd.
        /// </summary>
        public static void DeleteFromDB(ReadExcelManagerBase importManager)
        {
            OnReadProcessChanged(ImportProcess.OperationStart, 0, 0);
            OnReadProcessChanged(ImportProcess.Deleting, 0, importManager.ReadObject.DeleteObjects.Count);
            if (UserCancel)
                return;
            UpdateBatchs(importManager.ReadObject.DeleteObjects, ImportProcess.Deleting, SEMObjectStatus.Deleted, 0, importManager.ReadObject.DeleteObjects.Count);
            OnReadProcessChanged(ImportProcess.Deleting, importManager.ReadObject.DeleteObjects.Count, importManager.ReadObject.DeleteObjects.Count);
            OnReadProcessChanged(ImportProcess.OperationEnd, 0, 0);
        }

        /// <summary>
        /// Rebuilds the three lists from the validated pairs: new objects are what gets written,
        /// stored objects are kept alongside, and each distinct parent is listed once for cache
        /// removal later.
        /// </summary>
        private static void BuildUpdateObjects(ReadObject importObject)
        {
            importObject.UpdateObjectParents.Clear();
            importObject.UpdateToDBSEMObjects = new List<SEMObjectBase>();
            importObject.UpdateInCacheSEMObjects = new List<SEMObjectBase>();
            foreach (var item in importObject.UpdateObjects)
            {
                MergeCacheAdGroup(item.NewObject, item.OldObject);
                importObject.UpdateToDBSEMObjects.Add(item.NewObject);
                importObject.UpdateInCacheSEMObjects.Add(item.OldObject);
                if (!importObject.UpdateObjectParents.Contains(item.NewObject.Parent))
                {
                    importObject.UpdateObjectParents.Add(item.NewObject.Parent);
                }
            }
        }

        /// <summary>
        /// Copies identity and local state from the stored object onto the sheet object, so the
        /// update targets the stored record. For order items and ads Status always comes from the
        /// stored object, and fields left empty in the sheet are filled from it; a keyword row with
        /// a blank price keeps the stored price.
        /// </summary>
        private static void MergeImportObject(
            SEMObjectBase newObject,
            SEMObjectBase cacheObject)
        {
            newObject.ID = cacheObject.ID;
            newObject.ParentID = cacheObject.ParentID;
            newObject.Parent = cacheObject.Parent;
            newObject.LocalStatus = cacheObject.LocalStatus;
            newObject.LocalState = cacheObject.LocalState;
            switch (newObject.ObjectDetailType)
            {
                case SEMObjectDetailType.PhoenixOrderItem:
                    PhoenixOrderItem newo = newObject as PhoenixOrderItem;
                    PhoenixOrderItem oldo = cacheObject as PhoenixOrderItem;
                    newo.Status = oldo.Status;
                    if (string.IsNullOrEmpty(newo.LinkUrl))
                    {
                        newo.LinkUrl = oldo.LinkUrl;
                    }
                    if (!newo.Price.HasValue && oldo.Price.HasValue)
                    {
                        newo.Price = oldo.Price;
                    }
                    if (!newo.Pause.HasValue && oldo.Pause.HasValue)
                    {
                        newo.Pause = oldo.Pause;
                    }
                    if (!newo.MatchType.HasValue && oldo.MatchType.HasValue)
                    {
                        newo.MatchType = oldo.MatchType;
                    }
                    break;
                case SEMObjectDetailType.PhoenixAd:
                    PhoenixAd newad = newObject as PhoenixAd;
                    PhoenixAd oldad = cacheObject as PhoenixAd;
                    newad.Status = oldad.Status;
                    if (!newad.Pause.HasValue && oldad.Pause.HasValue)
                    {
                        newad.Pause = oldad.Pause;
                    }
                    break;
                case SEMObjectDetailType.PhoenixAdGroup:
                    PhoenixAdGroup newads = newObject as PhoenixAdGroup;
                    PhoenixAdGroup oldads = cacheObject as PhoenixAdGroup;
                    if (!newads.Pause.HasValue)
                    {
                        if (oldads.Pause.HasValue)
                        {
                            newads.Pause = oldads.Pause;
                        }
                    }
                    if (!newads.MaxPrice.HasValue)
                    {
                        if (oldads.MaxPrice.HasValue)
                        {
                            newads.MaxPrice = oldads.MaxPrice;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Only for adgroups: after syntax validation the sheet's name, state, pause and max price
        /// are written onto the stored adgroup, and an Untouch object becomes Modified. Pause and
        /// max price stay null only when both sides were null, since MergeImportObject already ran.
        /// </summary>
        private static void MergeCacheAdGroup(SEMObjectBase newObject, SEMObjectBase cacheObject)
        {
            if (newObject.ObjectDetailType == SEMObjectDetailType.PhoenixAdGroup)
            {
                convertUtils.SyntaxValidation(newObject);//各种校验
                PhoenixAdGroup newAdGroup = newObject as PhoenixAdGroup;
                PhoenixAdGroup cacheAdGroup = cacheObject as PhoenixAdGroup;
                cacheAdGroup.Name = newAdGroup.Name;
                cacheAdGroup.LocalState = newAdGroup.LocalState;
                cacheAdGroup.Pause = newAdGroup.Pause;
                cacheAdGroup.MaxPrice = newAdGroup.MaxPrice;
                if (cacheAdGroup.LocalStatus == SEMObjectStatus.Untouch)
                {
                    cacheAdGroup.LocalStatus = SEMObjectStatus.Modified;
                }
            }
        }

        /// <summary>
        /// Takes object and returns null, so it can be passed directly as a thread or callback
        /// delegate. Parents are created before deletes, creates and updates because CreateObjects
        /// writes children under the parent keys that CreateParents re-keys. On failure
        /// OperationError is raised and the exception rethrown, and EndUpdate always runs so each
        /// BeginUpdate is balanced.
        /// </summary>
        public static object ImportObjects(object obj)
        {
            ReadExcelManagerBase importManager = obj as ReadExcelManagerBase;
            OnReadProcessChanged(ImportProcess.OperationStart, 0, 0);

            try
            {
                var changeService = (ISEMObjectChangeService)((ServiceContainer)SEMObjectServicesContainer.GeneralServiceContainer)
                    .GetService(typeof(ISEMObjectChangeService));
                // Announced on ConvertObjects of the static ImportManager, before the change
                // service is silenced for the bulk work.
                changeService.OnComponentsChanging(ImportManager.ReadObject.ConvertObjects.Keys, null);
                using (new ChangeNotificationDisabler(changeService))
                {
                    SEMObjectCollectionBeginUpdate(importManager.ReadObject.ConvertObjects.Keys);
                    CreateParents(importManager);
                    DeleteObjects(importManager);
                    CreateObjects(importManager);
                    UpdateObjects(importManager);
                    ValidateUpdateObject(importManager);
                }
                // Runs after the ChangeNotificationDisabler scope ends, so added and changed
                // notices are raised once for the whole import.
                ChangingServiceTrigger(importManager);
            }
            catch (Exception ex)
            {
                OnReadProcessChanged(ImportProcess.OperationError, 0, 0);
                throw ex;
            }
            finally
            {
                SEMObjectCollectionEndUpdate(importManager.ReadObject.ConvertObjects.Keys);
            }
            // Each Final count is zeroed by its step when that step had nothing to do.
            int total = importManager.ReadObject.FinalNewCount + importManager.ReadObject.FinalDeleteCount
                + importManager.ReadObject.FinalUpdateCount;
            OnReadProcessChanged(ImportProcess.OperationEnd, total, total);
            return null;
        }

        /// <summary>
        /// Skipped when no update lists were built. Otherwise it flags HasChangedChild up the
        /// parent chain, looks each updated object up again through its parent and runs full
        /// validation on it, reporting progress every tenth object.
        /// </summary>
        private static void ValidateUpdateObject(ReadExcelManagerBase importManager)
        {
            var importUpdatedObjects = importManager.ReadObject.UpdateToDBSEMObjects;
            if (importUpdatedObjects == null)
                return;
            int count = importUpdatedObjects.Count;
            OnReadProcessChanged(ImportProcess.ValidateStart, 0, count);
            UpdateParentsStatusByChildren(importManager.ReadObject.UpdateObjectParents);

            var refreshedObjects = GetRefreshedUpdatedObjects(importUpdatedObjects).ToList();

            for (int i = 0; i < count; i++)
            {
                if (i % MaxThreadCount == 0)
                    OnReadProcessChanged(ImportProcess.ValidateProcess, i, count);
                SEMObjectDesignUtils.FullValidateSEMObject(refreshedObjects[i]);
            }
            OnReadProcessChanged(ImportProcess.ValidateEnd, count, count);
        }

        /// <summary>
        /// Looks each object up by ID under its parent, trying an adgroup's Keywords before its
        /// Children, and returns one entry per input in the same order; an entry is null when no
        /// child has that ID.
        /// </summary>
        private static IEnumerable<SEMObjectBase> GetRefreshedUpdatedObjects(List<SEMObjectBase> cacheObject)
        {
            var service = (ISEMObjectCacheService)((ServiceContainer)SEMObjectServicesContainer.GeneralServiceContainer)
                .GetService(typeof(ISEMObjectCacheService));
            List<SEMObjectBase> results = new List<SEMObjectBase>();
            foreach (SEMObjectBase cache in cacheObject)
            {
                if (cache.Parent is PhoenixAdGroup)
                {
                    PhoenixAdGroup parentAdGroup = (PhoenixAdGroup)cache.Parent;
                    var keywords = parentAdGroup.Keywords;
                    var keywordObj = keywords.FirstOrDefault(o => o.ID == cache.ID);
                    if (keywordObj != null)
                    {
                        results.Add(keywordObj);
                    }
                    else
                    {
                        results.Add(parentAdGroup.Children.FirstOrDefault(o => o.ID == cache.ID));
                    }
                }
                else
                {
                    results.Add(cache.Parent.Children.FirstOrDefault(o => o.ID == cache.ID));
                }
            }
            return results;
        }

        /// <summary>
        /// Sets HasChangedChild on every object given, then recurses on their distinct parents, so
        /// the flag climbs one level per call. It stops when a level is empty or its first object
        /// is a SearchEngine.
        /// </summary>
        private static void UpdateParentsStatusByChildren(List<SEMObjectBase> children)
        {
            if (children.Count > 0 && children.First().ObjectDetailType != SEMObjectDetailType.SearchEngine)
            {
                List<Boolean> values = new List<bool>(children.Count);
                for (int i = 0; i < children.Count; i++)
                {
                    values.Add(true);
                }
                SEMObjectManagementManager.Manager.UpdateObjects(
                    children, "HasChangedChild", values);

                List<SEMObjectBase> parents = new List<SEMObjectBase>(children.Count());
                foreach (SEMObjectBase child in children)
                {
                    SEMObjectBase parent = SEMObjectManagementManager.Manager.GetParent(child);
                    if (parent != null && !parents.Contains(parent))
                    {
                        parents.Add(parent);
                    }
                }
                UpdateParentsStatusByChildren(parents);
            }
        }

        /// <summary>
        /// Raises added notices for created campaigns and adgroups, and for an AdGroup template
        /// also for new and updated objects. It then raises one changed notice covering each
        /// pre-existing parent and its campaign.
        /// </summary>
        private static void ChangingServiceTrigger(ReadExcelManagerBase importManager)
        {

            var changeService = (ISEMObjectChangeService)((ServiceContainer)SEMObjectServicesContainer.GeneralServiceContainer)
                .GetService(typeof(ISEMObjectChangeService));
            if (!importManager.NewCampaigns.IsNullOrEmpty())
            {
                // Entries with ID 0 were never stored, so they are left out of the notices.
                importManager.NewCampaigns = ImportManager.NewCampaigns.Where(item => item.ID != 0).ToList();
                if (importManager.NewCampaigns.Count() > 0)
                {
                    changeService.OnComponentsAdded(importManager.NewCampaigns);
                }
            }
            if (!importManager.NewAdGroups.IsNullOrEmpty())
            {
                importManager.NewAdGroups = ImportManager.NewAdGroups.Where(item => item.ID != 0).ToList();
                if (importManager.NewAdGroups.Count() > 0)
                {
                    changeService.OnComponentsAdded(importManager.NewAdGroups);
                }
            }

            if (importManager.TemplateParameter.ObjectType == SEMObjectType.AdGroup)
            {
                if (importManager.ReadObject.New)
                {
                    if (importManager.ReadObject.NewObjects != null && importManager.ReadObject.NewObjects.Count > 0)
                    {
                        foreach (List<SEMObjectBase> newObj in importManager.ReadObject.NewObjects.Values)
                        {
                            var array = newObj.Where(item => item.ID != 0);
                            if (array.Count() > 0)
                            {
                                changeService.OnComponentsAdded(array);
                            }
                        }
                    }
                }

                if (importManager.ReadObject.Update)
                {
                    if (importManager.ReadObject.UpdateToDBSEMObjects != null
                        && importManager.ReadObject.UpdateToDBSEMObjects.Count > 0)
                    {
                        changeService.OnComponentsChanged(importManager.ReadObject.UpdateToDBSEMObjects, null, null);
                    }
                }
            }

            IEnumerable<SEMObjectBase> existingParents;
            // Parents with an ID that were not created during this import.
            existingParents = ImportManager.ReadObject.ConvertObjects.Keys
                .Where(item => item.ID != 0)
                .Except(importManager.NewCampaigns)
                .Except(importManager.NewAdGroups);

            if (existingParents.Count() > 0)
            {
                // Keyed by ID, so a campaign shared by several adgroups, or already listed itself,
                // appears once.
                var conparents = existingParents.ToDictionary(item => item.ID);
                foreach (var obj in existingParents)
                {
                    if (obj.ParentObjectDetailType == SEMObjectDetailType.PhoenixCampaign)
                    {
                        if (!conparents.ContainsKey(obj.ParentID))
                        {
                            conparents.Add(obj.ParentID, obj.Parent);
                        }
                    }
                }
                changeService.OnComponentsChanged(conparents.Values, null, null);
            }
        }
        #endregion

        #region NonBlock Performance Extension
        /// <summary>
        /// Paired with SEMObjectCollectionEndUpdate, which ImportObjects calls in its finally block
        /// on the same keys.
        /// </summary>
        private static void SEMObjectCollectionBeginUpdate(IEnumerable<SEMObjectBase> parents)
        {
            SEMObjectCollectionAction(parents,
                item => item.Children.BeginUpdate());
        }

        private static void SEMObjectCollectionEndUpdate(IEnumerable<SEMObjectBase> parents)
        {
            SEMObjectCollectionAction(parents,
                item => item.Children.EndUpdate());
        }

        /// <summary>
        /// A null sequence does nothing.
        /// </summary>
        private static void SEMObjectCollectionAction(IEnumerable<SEMObjectBase> parents,
            Action<SEMObjectBase> action)
        {
            if (parents != null)
            {
                foreach (SEMObjectBase parent in parents)
                {
                    action(parent);
                }
            }
        }
        #endregion

        #region Build

        /// <summary>
        /// Runs once per parent, often on several threads at once, so every write to ReadObject is
        /// taken under lockme. Stored children marked deleted are ignored. A sheet row with no
        /// stored match becomes new; a match is merged and becomes an update unless its
        /// UpdatebleString equals a stored one, in which case it goes to DuplicateInAccount. Stored
        /// children absent from the sheet, and stored repeats, go to DeleteObjects.
        /// </summary>
        public static void BuildImportObjects(
            IEnumerable<SEMObjectBase> importList,
            IEnumerable<SEMObjectBase> comparableList)
        {
            var filter = new BloomFilter2(comparableList.Count());
            var updatefilter = new BloomFilter2(comparableList.Count());
            var importFilter = new BloomFilter2(importList.Count());
            Dictionary<string, SEMObjectBase> existedDuplications =
                new Dictionary<string, SEMObjectBase>();
            List<SEMObjectBase> repeatedInSystem = new List<SEMObjectBase>();
            try
            {
                comparableList =
                    comparableList.Where(
                        item =>
                            (item.LocalStatus & SEMObjectStatus.Deleted) != SEMObjectStatus.Deleted &&
                            item.ServerStatus != SEMObjectServerStatus.Deleted).ToList();
                foreach (SEMObjectBase db in comparableList)
                {
                    // The first stored child per key becomes the match; later ones with the same
                    // key are collected as repeats.
                    if (!filter.Add(duplicateManager.ComparableString(db)))
                    {
                        repeatedInSystem.Add(db);
                        continue;
                    }
                    updatefilter.Add(
                        duplicateManager.UpdatebleString(db));
                    existedDuplications.Add(duplicateManager.ComparableString(db), db);
                }

                foreach (SEMObjectBase obj in importList)
                {
                    string key = duplicateManager.ComparableString(obj);
                    importFilter.Add(
                        duplicateManager.ComparableString(obj));
                    SEMObjectBase dbObj;
                    // A key the filter reports as absent is new straight away; otherwise the
                    // dictionary lookup decides, and only a hit yields dbObj.
                    if (!filter.Existed(key) || !existedDuplications.TryGetValue(key, out dbObj))
                    {
                        object o;
                        Monitor.Enter(o = lockme);
                        try
                        {
                            if (!ImportManager.ReadObject.NewObjects.Keys.Contains(obj.Parent))
                            {
                                ImportManager.ReadObject.NewObjects.Add(obj.Parent, new List<SEMObjectBase>());
                            }
                            ImportManager.ReadObject.NewObjects[obj.Parent].Add(obj);
                        }
                        finally
                        {
                            Monitor.Exit(o);
                        }
                        continue;
                    }
                    // The key passed filter.Existed and was found in existedDuplications, so
                    // dbObj is the stored match.

                    MergeImportObject(obj, dbObj);
                    UpdateObject temp = new UpdateObject();
                    temp.OldObject = dbObj;
                    temp.NewObject = obj;
                    if (!updatefilter.Existed(duplicateManager.UpdatebleString(obj)))
                    {
                        object beforelock;
                        Monitor.Enter(beforelock = lockme);
                        try
                        {
                            ImportManager.ReadObject.UpdateObjects.Add(temp);
                            ImportManager.ReadObject.ChangedObjects.Add(temp);
                            //添加存才是修改
                        }
                        finally
                        {
                            Monitor.Exit(beforelock);
                        }
                    }
                    else
                    {
                        object o;
                        Monitor.Enter(o = lockme);
                        try
                        {
                            ImportManager.ReadObject.DuplicateInAccount.Add(obj);
                        }
                        finally
                        {
                            Monitor.Exit(o);
                        }
                    }
                }
                foreach (SEMObjectBase existed in existedDuplications.Values)
                {
                    object o;
                    Monitor.Enter(o = lockme);
                    try
                    {
                        if (existed.LocalStatus != SEMObjectStatus.Deleted)
                        {
                            // Stored A, B and C with sheet rows A and B put C into DeleteObjects.
                            if (!importFilter.Existed(
                                duplicateManager.ComparableString(existed)))
                            {
                                ImportManager.ReadObject.DeleteObjects.Add(existed);
                            }
                        }
                    }
                    finally
                    {
                        Monitor.Exit(o);
                    }
                }
                object lastlock;
                Monitor.Enter(lastlock = lockme);
                try
                {
                    // Every stored repeat of a key is queued for deletion along with the absent
                    // ones.
                    ImportManager.ReadObject.DeleteObjects.AddRange(repeatedInSystem);
                }
                finally
                {
                    Monitor.Exit(lastlock);
                }
            }
            finally
            {
                filter.Dispose();
                updatefilter.Dispose();
                importFilter.Dispose();
            }
        }

        /// <summary>
        /// Empties DeleteObjects, then queues each stored child whose key is not in importList,
        /// followed by every stored repeat after its key's first child. No lock is taken.
        /// </summary>
        public static void BuildReplaceDeleteObjects(
            IEnumerable<SEMObjectBase> importList,
            IEnumerable<SEMObjectBase> comparableList)
        {
            BloomFilter2 filter = new BloomFilter2(importList.Count());
            BloomFilter2 duplicateFilter = new BloomFilter2(comparableList.Count());
            ImportManager.ReadObject.DeleteObjects.Clear();
            List<SEMObjectBase> afterBloom = new List<SEMObjectBase>();
            bool result = true;
            try
            {
                foreach (SEMObjectBase obj in comparableList)
                {
                    result = duplicateFilter.Add(
                                duplicateManager.ComparableString(obj));
                    if (!result)
                    {
                        afterBloom.Add(obj);
                    }
                }
                foreach (SEMObjectBase obj in importList)
                {
                    filter.Add(duplicateManager.ComparableString(obj));
                }

                foreach (SEMObjectBase existed in comparableList)
                {
                    if (!filter.Existed(duplicateManager.ComparableString(existed)))
                    {
                        ImportManager.ReadObject.DeleteObjects.Add(existed);
                    }
                }
                ImportManager.ReadObject.DeleteObjects.AddRange(afterBloom);
            }
            finally
            {
                filter.Dispose();
            }
        }

        /// <summary>
        /// Sheet rows are keyed by ComparableString, and a repeated key sends the later row to
        /// DuplicateInAccount. Each stored, not deleted child with a matching key is queued for
        /// deletion and its row removed from deleteList, so the rows left at the end, with no
        /// stored match, also go to DuplicateInAccount.
        /// </summary>
        public static void BuildDeletedObjects(
            IEnumerable<SEMObjectBase> importList,
            IEnumerable<SEMObjectBase> comparableList)
        {
            BloomFilter2 filter = new BloomFilter2(importList.Count());
            try
            {
                String key;
                Dictionary<String, SEMObjectBase> deleteList =
                    new Dictionary<string, SEMObjectBase>(importList.Count());

                foreach (SEMObjectBase obj in importList)
                {
                    key = duplicateManager.ComparableString(obj);
                    if (filter.Add(key))
                    {
                        deleteList.Add(key, obj);

                    }
                    else
                    {
                        ImportManager.ReadObject.DuplicateInAccount.Add(obj);
                    }
                }

                foreach (SEMObjectBase old in comparableList)
                {
                    if (old.LocalStatus != SEMObjectStatus.Deleted && old.ServerStatus != SEMObjectServerStatus.Deleted)
                    {
                        if (filter.Existed(key = duplicateManager.ComparableString(old)))
                        {
                            ImportManager.ReadObject.DeleteObjects.Add(old);
                            // Remove on a key already removed does nothing, so two stored children
                            // sharing a key are both deleted.
                            deleteList.Remove(key);
                        }
                    }
                }
                ImportManager.ReadObject.DuplicateInAccount.AddRange(deleteList.Values);
            }
            finally
            {
                filter.Dispose();
            }
        }
        #endregion
        /// <summary>
        /// Acts only on PhoenixAdGroup parents: for keyword details the Keywords collection is
        /// dropped from the cache and cleared on the adgroup, for ads its Children. Other parents
        /// and detail types are left unchanged.
        /// </summary>
        public static void RemoveCatchObject(SEMObjectBase parent, SEMObjectDetailType detailType)
        {
            var cacheService = (ISEMObjectCacheService)((ServiceContainer)SEMObjectServicesContainer.GeneralServiceContainer)
                .GetService(typeof(ISEMObjectCacheService));
            if (parent is PhoenixAdGroup)
            {
                PhoenixAdGroup adgroup = (PhoenixAdGroup)parent;
                switch (detailType)
                {
                    case SEMObjectDetailType.PhoenixOrderItem:
                        cacheService.Remove(adgroup.Keywords);
                        adgroup.Keywords = null;
                        break;
                    case SEMObjectDetailType.PhoenixAd:
                        cacheService.Remove(adgroup.Children);
                        adgroup.Children = null;
                        break;
                }
            }
        }

        /// <summary>
        /// State handed to each validation work item; UserCanceled is the cancel flag as it stood
        /// when the item was queued.
        /// </summary>
        private class ValidateWorkItem
        {
            public SEMObjectBase WorkObject { get; set; }

            public bool UserCanceled { get; set; }
        }
    }
}
