/*
 * Collects helper routines for turning spreadsheet-style ranges into advertising objects for
 * import and delete. They pick the reader, duplicate and delete managers for a detail type, and
 * collect names from one or two name columns. They parse A1-style addresses into 1-based row and
 * column numbers and build the list of server objects to delete. Multi-cell ranges are read as
 * 1-based two-dimensional arrays, while a single-cell range is read at (0,0), so each range helper
 * checks IsSingleCell first to choose its indexing. The syntax validator is fetched once in the
 * constructor and shared by both SyntaxValidation overloads.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Search.Presentation;
using VeldaBex.PhoenixManagementObjects.Design;
using VeldaBex.SEMObjectManagement;
using VeldaBex.SEMObjects;
using System.ComponentModel.Design;
using VeldaBex.SEMObjects.Design;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VeldaBex.Search.Presentation.Controls;
using System.Drawing;

#endregion


namespace VeldaBex.Search.AdManagement.Controls
{

    internal class ConvertSheetlUtils
    {
        /// <summary>
        /// Set once in the constructor; both SyntaxValidation overloads depend on it being present.
        /// </summary>
        private ISEMObjectSyntaxValidation syntaxValidation;

        /// <summary>初始化 <see cref="ConvertSheetlUtils"/> 类的新实例。</summary>
        public ConvertSheetlUtils()
        {
            // The general container is cast to ServiceContainer, so a container of another type
            // throws InvalidCastException here.
            syntaxValidation = (ISEMObjectSyntaxValidation)((ServiceContainer)VeldaBex.SEMObjectManagement.SEMObjectServicesContainer.GeneralServiceContainer).GetService(typeof(ISEMObjectSyntaxValidation));
            SEMObjectComparer = new SEMObjectComparer();
        }

        /// <summary>New Objects Filter.</summary>
        /// <returns>Filter.</returns>
        private string GetFilter(SEMObjectDetailType detailType, bool negative)
        {
            var filter = new FilterExpression(FilterLogicalOperator.And);
            // The filter excludes objects whose LocalStatus is Draft; the method's parameters do
            // not change the result.
            filter.AddFilterElement(new FilterElement("LocalStatus", SEMObjectStatus.Draft, FilterComparer.NotEqual));
            return filter.ToString();
        }

        /// <summary>Build Delete Objects List.</summary>
        /// <returns>Delete Objects List.</returns>
        public List<SEMObjectBase> BuildDeleteList(ReadExcelManagerBase importManager, List<SEMObjectBase> excludeObjects)
        {
            // The keys of the converted-object map are the objects just read from the sheet; each
            // one with a real ID is used to query its server-side objects.
            List<SEMObjectBase> alreadyExists = new List<SEMObjectBase>(importManager.ReadObject.ConvertObjects.Keys);
            // Read here even though the filter is built from the same template parameter again
            // below.
            bool negative = importManager.TemplateParameter.Expara.Negative;
            SEMObjectDetailType detailType = importManager.TemplateParameter.DetailType;
            List<SEMObjectBase> deleteObjects = new List<SEMObjectBase>();

            string filter = GetFilter(detailType, negative);

            if (alreadyExists != null && alreadyExists.Count > 0)
            {
                foreach (SEMObjectBase obj in alreadyExists)
                {
                    // IDs -1 and 0 are skipped, so only objects that already have an ID are
                    // queried.
                    if (obj.ID != -1 && obj.ID != 0)
                    {
                        // The chunk is disposed by the using block, so its Result must be copied
                        // out (AddRange) before the block ends.
                        using (SEMObjectResultChunk<SEMObjectBase> result = SEMObjectManagementManager.Manager.GetObjects(obj, 0, -1, new SEMObjectFilter(filter, detailType)))
                        {
                            if (result != null && result.TotalCount > 0)
                            {
                                // Except drops any object in excludeObjects by default equality
                                // and also removes duplicates within this chunk's results.
                                deleteObjects.AddRange(result.Result.Except(excludeObjects));
                            }
                        }

                        // The ObjectType comparison relies on the enum's declared order; only for
                        // syndicated search campaign templates in negative mode is the ancestor
                        // check applied.
                        if (obj.ObjectType < SEMObjectType.AdGroup && importManager.TemplateParameter.ObjectType == SEMObjectType.SyndicatedSearchCampaign && importManager.TemplateParameter.Expara.Negative)
                        {
                            // The filter is reapplied to everything gathered so far, not only to
                            // this iteration's results.
                            deleteObjects = deleteObjects.Where(
                                objectBase =>
                                {
                                    bool isParentDeleted = true;
                                    // Walks up the parent chain and stops at the first ancestor
                                    // whose IsServerDeleted is true, which turns the flag false
                                    // and drops the object; an object with no deleted ancestor is
                                    // kept.
                                    while (objectBase.Parent != null && isParentDeleted != false)
                                    {
                                        isParentDeleted = !objectBase.Parent.IsServerDeleted;
                                        objectBase = objectBase.Parent;
                                    }

                                    return isParentDeleted;
                                }).ToList();
                        }
                    }
                }
            }

            // Objects already deleted on the server are removed last, so the returned list never
            // contains one with IsServerDeleted set.
            return deleteObjects.Where(obj => !obj.IsServerDeleted).ToList();
        }

        /// <summary>Init Read Object.</summary>
        public void InitlReadObjectList(ref ReadObject importObject)
        {
            // Init runs on the caller's object; the ref parameter is never reassigned.
            importObject.Init();
        }

        /// <summary>Syntax Validation.</summary>
        public void SyntaxValidation(SEMObjectBase obj)
        {
            IEnumerable<SEMObjectValidationResult> results = null;
            // The validation results are discarded; only the boolean decides the outcome.
            bool syntaxValidationResult = syntaxValidation.TryValidate(obj.AccountId, obj, out results);
            if (!syntaxValidationResult)
            {
                // Only a failure changes LocalState; a passing object keeps whatever state it had
                // before.
                obj.LocalState = SEMObjectState.Invalid;
            }
        }

        /// <summary>Syntax Validation.</summary>
        public void SyntaxValidation(IEnumerable<SEMObjectBase> objs)
        {
            // A null sequence is ignored rather than throwing.
            if (objs != null)
            {
                foreach (SEMObjectBase obj in objs)
                {
                    this.SyntaxValidation(obj);
                }
            }
        }

        /// <summary>
        /// Chooses the reader, duplicate manager and delete manager as one matching trio for the
        /// template's detail type.
        /// </summary>
        public void GetRightTemplate(TemplateParameter templatePara, out ReadExcelManagerBase importManager, out DeleteManagerBase deleteManager, out DuplicateManagerBase duplicateManager)
        {
            switch (templatePara.DetailType)
            {
                case SEMObjectDetailType.YahooAdGroupDetail:
                    importManager = new ReadAdGroupManager(templatePara.Expara);
                    duplicateManager = new DuplicatePhoenixAdGroupManager();
                    deleteManager = new DeletedPhoenixAdGroupManager();
                    break;
                case SEMObjectDetailType.YahooAdDetail:
                    importManager = new ReadAdManager(templatePara.Expara);
                    duplicateManager = new DuplicatePhoenixAdManager();
                    deleteManager = new DeletePhoenixAdManager();
                    break;
                case SEMObjectDetailType.YahooKeywordDetail:
                    importManager = new ReadPhoenixKeywordManager(templatePara.Expara);
                    duplicateManager = new DuplicatePhoenixKeywordManager();
                    deleteManager = new DeletedPhoenixKeywordManager();
                    break;
                default:
                    // Any other detail type throws before the out parameters are all assigned, so
                    // callers only get managers for the three cases above.
                    throw new Exception();
            }

            // Copied after the switch so that each of the three delete managers receives the
            // template's campaign level.
            deleteManager.CampaignLevel = templatePara.Expara.CampaignLevel;
        }

        /// <summary>
        /// Builds the form caption from the object type's display text; ico is set to null on every
        /// path.
        /// </summary>
        public string GetOperationText(DestinationType optionType, SEMObjectType objectType, SearchEngineType engine, out Image ico)
        {
            string operationText = string.Empty;
            ico = null;
            switch (optionType)
            {
                case DestinationType.Import:
                    // Import and Delete are the only handled destinations; any other value returns
                    // an empty string.
                    operationText = SR.Import_Form(SEMObjectUtils.GetObjectTypeText(objectType));
                    break;
                case DestinationType.Delete:
                    operationText = SR.Delete_Form(SEMObjectUtils.GetObjectTypeText(objectType));
                    break;
            }

            return operationText;
        }

        /// <summary>
        /// 卸载左下角的快速查看界面
        /// </summary>
        public void HideQuickEdit()
        {
            // The QuickEditor is a shared singleton, so hiding it here affects every place that
            // uses it.
            SingletonService singletonService = PresentationServiceContainer.GetService<SingletonService>();
            QuickEditor quickEditor = singletonService.GetSingleton<QuickEditor>();
            // Hide is only called when it is visible, so a second call does nothing.
            if (((Control)quickEditor).Visible)
            {
                ((Control)quickEditor).Hide();
            }
        }

        /// <summary>
        /// Reload左下角的字段选择界面
        /// </summary>
        public void ShowQuickEdit()
        {
            SingletonService singletonService = PresentationServiceContainer.GetService<SingletonService>();
            QuickEditor quickEditor = singletonService.GetSingleton<QuickEditor>();
            // When already visible it is activated instead, bringing the existing form to the
            // front rather than showing a second copy.
            if (!((Control)quickEditor).Visible)
            {
                ((Control)quickEditor).Show();
            }
            else
            {
                ((Form)quickEditor).Activate();
            }
        }

        /// <summary>
        /// 汇总名称列并进行相应处理
        /// </summary>
        /// <param name="range">原始数据范围</param>
        /// <param name="nameColumnIndex">数据类型列</param>
        /// <param name="nameColumn2Index">数据类型列/名称列</param>
        /// <param name="templatePara">模板信息</param>
        /// <returns>名称列</returns>
        public List<string> BuildNameColumns(Array range, int nameColumnIndex, int nameColumn2Index, TemplateParameter templatePara)
        {
            List<string> nameColumns = new List<string>();

            // Name values pass through AutoRemoveHttpPrefix only for syndicated search ad group or
            // keyword templates, and removal itself is enabled only when the template is also in
            // negative mode.
            bool negativeFlag = templatePara.ObjectType == SEMObjectType.SyndicatedSearchAdGroup || templatePara.ObjectType == SEMObjectType.SyndicatedSearchKeyword;
            bool canRemoveHttp = negativeFlag && templatePara.Expara.Negative;
            // Column indexes are 1-based, so a range with 3 columns and nameColumnIndex 4 fails
            // GetLength(1) < 4 and returns an empty list.
            if (range == null || range.GetLength(1) < nameColumnIndex || range.GetLength(1) < nameColumn2Index)
            {
                return nameColumns;
            }

            // A single-cell range is read at (0,0) and added if not null, without checking the
            // column indexes.
            if (IsSingleCell(range))
            {
                if (range.GetValue(0, 0) != null)
                {
                    nameColumns.Add(negativeFlag ? SEMObjectDesignUtils.AutoRemoveHttpPrefix(range.GetValue(0, 0).ToString(), canRemoveHttp) : range.GetValue(0, 0).ToString());
                }
            }
            else
            {
                // Rows run from 1 to GetLength(0) inclusive, so the array must be 1-based; fully
                // empty rows are skipped.
                for (int i = 1; i <= range.GetLength(0); i++)
                {
                    if (!IsFullRowEmpty(range, i))
                    {
                        // When two different name columns are given, a row contributes a name only
                        // if exactly one of them holds a value.
                        if (nameColumnIndex != nameColumn2Index)
                        {
                            string name;
                            if (GetNameFromTwoColumn(range, i, nameColumnIndex, nameColumn2Index, out name))
                            {
                                nameColumns.Add(negativeFlag ? SEMObjectDesignUtils.AutoRemoveHttpPrefix(name, canRemoveHttp) : name);
                            }
                        }
                        else
                        {
                            // With a single name column, cells that are null or whose ToString is
                            // empty are skipped.
                            if (!IsObjectEmpty(range.GetValue(i, nameColumnIndex)))
                            {
                                nameColumns.Add(negativeFlag ? SEMObjectDesignUtils.AutoRemoveHttpPrefix(range.GetValue(i, nameColumnIndex).ToString(), canRemoveHttp) : range.GetValue(i, nameColumnIndex).ToString());
                            }
                        }

                    }
                }
            }

            return nameColumns;
        }

        /// <summary>
        /// 从两列中取得名称
        /// </summary>
        /// <param name="array">原始数据范围</param>
        /// <param name="row">行位置</param>
        /// <param name="column1">第一列</param>
        /// <param name="column2">第二列</param>
        /// <returns>存放位置</returns>
        private bool GetNameFromTwoColumn(Array array, int row, int column1, int column2, out string name)
        {
            // An index past the last column yields null, which then counts as empty.
            object firstColumn = column1 <= array.GetLength(1) ? array.GetValue(row, column1) : null;
            object secondColumn = column2 <= array.GetLength(1) ? array.GetValue(row, column2) : null;
            name = string.Empty;
            bool isFirstEmpty = IsObjectEmpty(firstColumn);
            bool isSecondEmpty = IsObjectEmpty(secondColumn);
            // Both empty or both filled returns false; for example, column1 "" and column2 "abc"
            // gives name "abc" and true, while "x" and "abc" gives false.
            if ((isSecondEmpty && isFirstEmpty == true) || (!isFirstEmpty && !isSecondEmpty))
            {
                return false;
            }

            // Exactly one column is non-empty here, so the non-empty one supplies the name.
            name = isFirstEmpty ? secondColumn.ToString() : firstColumn.ToString();
            return true;
        }

        /// <summary>
        /// 判断数据是否为空或Null
        /// </summary>
        /// <param name="obj">数据值</param>
        /// <returns>True为空</returns>
        public bool IsObjectEmpty(object obj)
        {
            // Only null and an empty ToString count as empty; a string of spaces is treated as a
            // value.
            return obj == null || ((obj != null) && string.IsNullOrEmpty(obj.ToString()));
        }

        /// <summary>
        /// 判断行是否为空
        /// </summary>
        /// <param name="array">二维数组</param>
        /// <param name="rowIndex">行索引</param>
        /// <returns>True为空</returns>
        public static bool IsFullRowEmpty(Array array, int rowIndex)
        {
            bool result = true;

            // A 1x1 array is checked at (0,0) and rowIndex is ignored.
            if (IsSingleCell(array))
            {
                object value = array.GetValue(0, 0);
                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    result = false;
                }
            }
            else
            {
                // This loop reads 1-based columns like the other reads in the class.
                // Any non-empty value in the row clears the result.
                for (int i = 1; i <= array.GetLength(1); i++)
                {
                    object value = array.GetValue(rowIndex, i);
                    if (value != null && !string.IsNullOrEmpty(value.ToString()))
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 判断数组中是否是单元格
        /// </summary>
        /// <param name="array">二维数组</param>
        /// <returns>True为是单元格</returns>
        public static bool IsSingleCell(Array array)
        {
            // True only for exactly one row and one column, which is the case the other helpers
            // read at (0,0).
            return array.GetLength(0) == 1 && array.GetLength(1) == 1;
        }

        /// <summary>
        /// 从子对象中取得祖先
        /// </summary>
        /// <param name="child">子对象</param>
        /// <returns>返回父对象</returns>
        public SEMObjectBase GetAncestor(SEMObjectBase child)
        {
            if (child != null)
            {
                // An Other object returns its first child; Children must not be empty or
                // ToList()[0] throws ArgumentOutOfRangeException.
                if (child.ObjectType == SEMObjectType.Other)
                {
                    child = child.Children.ToList()[0];
                }
                else
                {
                    // Otherwise parents are followed until an Account is reached; a null input is
                    // returned as null.
                    while (child.ObjectType != SEMObjectType.Account)
                    {
                        child = child.Parent;
                    }
                }
            }

            return child;
        }

        /// <summary>
        /// 比较该表是否符合该生成器的要求
        /// </summary>
        /// <param name="array">原始数据范围</param>
        /// <param name="source">对比的生成器</param>
        /// <param name="avaiColumnLenght">数据列</param>
        /// <returns>True为符合.</returns>
        public bool IsMatchTemplate(Array array, SheetParameter source, int columnCount, out int avaiColumnLenght)
        {
            // Reports the array's column count and accepts it when it has at least columnCount
            // columns, e.g. 5 columns against 4 gives true with 5; source is not consulted.
            avaiColumnLenght = array.GetLength(1);
            return avaiColumnLenght >= columnCount;
        }

        /// <summary>
        /// 得到该行整行为空的次数
        /// </summary>
        /// <param name="array">原始数据范围</param>
        /// <returns>整行为空的次数</returns>
        private int GetNullCount(Array array)
        {
            int iEmptyCount = 0;

            // A 1x1 array counts 1 only when its cell is null.
            if (IsSingleCell(array))
            {
                if (array.GetValue(0, 0) == null)
                {
                    iEmptyCount = iEmptyCount + 1;
                }
            }
            else
            {
                // Only the first non-empty row found by GetValueRowIndex is examined; if none is
                // found the count is 0.
                int ValueRowIndex = GetValueRowIndex(array);
                if (ValueRowIndex != -1)
                {
                    // Counts null cells from the last column leftward until the first non-null
                    // one, e.g. a row a, b, null, null gives 2; unlike IsFullRowEmpty, an empty
                    // string stops the count.
                    for (int i = array.GetLength(1); i > 0; i--)
                    {
                        if (array.GetValue(ValueRowIndex, i) != null)
                        {
                            break;
                        }
                        else
                        {
                            iEmptyCount = iEmptyCount + 1;
                        }
                    }
                }
            }

            return iEmptyCount;
        }

        /// <summary>
        /// 得到不空值的行的位置
        /// </summary>
        /// <param name="array">原始数据范围</param>
        /// <returns>行位置，如果数据少于两行，则返回-1.</returns>
        private int GetValueRowIndex(Array array)
        {
            int ValueRowIndex = -1;

            if (array == null)
            {
                ValueRowIndex = -1;
            }
            else
            {
                // Rows 1 up to but not including GetLength(0) are scanned, so a one-row array
                // returns -1 and the last row is never examined.
                for (int i = 1; i < array.GetLength(0); i++)
                {
                    if (IsFullRowEmpty(array, i) == false)
                    {
                        ValueRowIndex = i;
                        break;
                    }
                }
            }

            return ValueRowIndex;
        }

        /// <summary>
        /// 是否是用列表示的区域
        /// </summary>
        /// <param name="rangeAddress">区域地址</param>
        /// <returns>True为列表示.</returns>
        private bool IsFullColumn(string rangeAddress)
        {
            // $A:$C
            Match isFullColumn = Regex.Match(rangeAddress, @"\$*[A-Z]+\$*:\$*[A-Z]+\$*");
            // The match is unanchored and uppercase-only, so it succeeds if any part of the
            // address has the letters:letters form, such as "$A:$C".
            return isFullColumn.Success;
        }

        /// <summary>
        /// 是否是用行表示的区域
        /// </summary>
        /// <param name="rangeAddress">区域地址</param>
        /// <returns>True为行表示.</returns>
        private bool IsFullRow(string rangeAddress)
        {
            // Succeeds if any part of the address has the digits:digits form, such as "$3:$7";
            // "A1:C5" does not match because a letter follows the colon.
            Match isFullRow = Regex.Match(rangeAddress, @"\$*\d+\$*:\$*\d+\$*");
            return isFullRow.Success;
        }

        /// <summary>
        /// 得到列的位置
        /// </summary>
        /// <param name="fullColumnAddress">列范围的字符串</param>
        /// <param name="startColumn">起始列</param>
        /// <param name="endColumn">结束列</param>
        private void GetColumnIndex(string fullColumnAddress, out int startColumn, out int endColumn)
        {
            // $A:$C, $A:$B
            string[] rangeAdd = fullColumnAddress.Replace("$", "").Split(',');
            // Only the first comma-separated area is used; for "$A:$C,$E:$F" the dollars are
            // stripped and "A:C" gives columns 1 and 3.
            string[] columns = rangeAdd[0].Split(':');
            // The success flag from StringToInt is ignored, so the out values are used whatever it
            // returns.
            StringToInt(columns[0], 26, out startColumn);
            StringToInt(columns[1], 26, out endColumn);
        }

        /// <summary>
        /// 得到行的位置
        /// </summary>
        /// <param name="fullColumnAddress">行范围的字符串</param>
        /// <param name="startRow">起始行</param>
        /// <param name="endRow">结束行</param>
        private void GetRowIndex(string fullColumnAddress, out int startRow, out int endRow)
        {
            string[] rangeAdd = fullColumnAddress.Replace("$", "").Split(',');
            string[] rows = rangeAdd[0].Split(':');
            // Convert.ToInt32 throws FormatException if either side is not numeric; "$3:$7" gives
            // rows 3 and 7.
            startRow = Convert.ToInt32(rows[0]);
            endRow = Convert.ToInt32(rows[1]);
        }

        /// <summary>
        /// 得到位置
        /// </summary>
        /// <param name="rangeAddress">行范围或列范围的字符串</param>
        /// <param name="startColumn">起始列</param>
        /// <param name="endColumn">结束列</param>
        private void GetRangeXY(string rangeAddress, out int startRow, out int endRow, out int startColumn, out int endColumn)
        {
            string rowRegex = @"\d+";
            string colRegex = @"[A-Z]+";
            // Every output starts at 1 so that it has a value even when the address splits into no
            // usable parts.
            startRow = 1;
            endRow = 1;
            startColumn = 1;
            endColumn = 1;

            // The dollars are stripped and only the first comma-separated area is parsed.
            string[] rangeAdd = rangeAddress.Replace("$", "").Split(',');
            string[] xyAddress = rangeAdd[0].Split(':');

            // A single cell such as "B4" gives row 4 and column 2 for both the start and the end.
            if (xyAddress.Length == 1)
            {
                Match rowMatch = Regex.Match(xyAddress[0], rowRegex);
                Match colMatch = Regex.Match(xyAddress[0], colRegex);

                StringToInt(colMatch.Value, 26, out startColumn);
                // A failed match yields an empty Value, which makes Convert.ToInt32 throw
                // FormatException, so addresses must include row numbers.
                startRow = Convert.ToInt32(rowMatch.Value);
                endColumn = startColumn;
                endRow = startRow;
            }

            // A two-part area such as "A1:C5" gives rows 1 to 5 and columns 1 to 3.
            if (xyAddress.Length > 1)
            {
                Match rowMatchStart = Regex.Match(xyAddress[0], rowRegex);
                Match rowMatchEnd = Regex.Match(xyAddress[1], rowRegex);
                Match colMatchStart = Regex.Match(xyAddress[0], colRegex);
                Match colMatchEnd = Regex.Match(xyAddress[1], colRegex);

                StringToInt(colMatchStart.Value, 26, out startColumn);
                StringToInt(colMatchEnd.Value, 26, out endColumn);
                startRow = Convert.ToInt32(rowMatchStart.Value);
                endRow = Convert.ToInt32(rowMatchEnd.Value);
            }
        }

        /// <summary>
        /// 把一个字母转换为数字
        /// </summary>
        /// <param name="str">字母</param>
        /// <param name="baseInt">进制数</param>
        /// <param name="intValue">转换之后的数字</param>
        /// <returns>是否转换成功</returns>
        private bool StringToInt(string str, int baseInt, out int intValue)
        {
            // Uppercasing lets lowercase column letters convert; a null str throws here, before
            // the try block.
            str = str.ToUpper();
            intValue = 0;
            bool isOK = false;
            try
            {
                // Empty or whitespace-only input returns false with intValue 0.
                if (string.IsNullOrEmpty(str.Trim()))
                {
                    return false;
                }

                char[] chsArr = str.ToCharArray();
                // The string is reversed so that index i is the power of the base for that
                // character, counting from the rightmost letter.
                Array.Reverse(chsArr);
                int tmpValue = 0;
                for (int i = 0; i < chsArr.Length; i++)
                {
                    isOK = CharToInt(chsArr[i], out tmpValue);

                    if (!isOK)
                    {
                        // Any character outside A to Z stops the conversion and returns false,
                        // leaving intValue with the total summed so far.
                        return false;
                    }

                    // Digits run from 1 to 26 with no zero, so "AB" gives 2*1 + 1*26 = 28 and "Z"
                    // gives 26.
                    intValue += (int)(tmpValue * Math.Pow(baseInt, i));
                }
            }
            catch
            {
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// 把一个字母转换为数字
        /// </summary>
        /// <param name="Base26">字母</param>
        /// <param name="IntValue">转换之后的数字</param>
        private bool CharToInt(char Base26, out int IntValue)
        {
            IntValue = -1;
            // Only uppercase A to Z are accepted; anything else returns false with IntValue -1.
            if ((Base26 < 'A') || (Base26 > 'Z'))
            {
                return false;
            }

            // 'A' maps to 1 and 'C' to 3, so that with no zero digit a single letter is its own
            // column number.
            IntValue = Base26 - 'A' + 1;
            return true;
        }

        /// <summary>
        /// Created once in the constructor and exposed as a public field for callers.
        /// </summary>
        public SEMObjectComparer SEMObjectComparer;
    }
}
