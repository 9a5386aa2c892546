/*
 * Base class for importing spreadsheet rows: subclasses supply the column dictionaries, and
 * Convert turns one row of an array into an object, reporting through an out result. Column
 * dictionaries are built lazily on first read and then cached. Reading NeedColumns also fills
 * ArrayPropertyMapping, which maps array positions to column values. Instances share a provider,
 * the current account, a common parent object and a dictionary of invalid reasons keyed by int.
 * Protected helpers check text for control characters and map property names back to column keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.Connector.Providers;
using VeldaBex.Concert.Common.Static;

namespace VeldaBex.Concert.SEMObjectEditing.Import
{
    /// <summary>
    /// 导入管理类
    /// </summary>
    public abstract class ImportManagerBase
    {
        private ISEMObjectsProvider objectProvider;
        private Dictionary<string, string> parentColumns = null;
        private Dictionary<string, string> needColumns = null;

        /// <summary>
        /// 创建需要展示在指定父对象页面上面的属性
        /// </summary>        
        public abstract Dictionary<string, string> CreateNeedColumns();

        /// <summary>
        /// 创建作为父对象组成结构的属性
        /// </summary>        
        public abstract Dictionary<string, string> CreateParentColumns();

        /// <summary>
        /// 必需展示在excel模板上的属性名称
        /// </summary>
        public abstract string[] GetRequiredColumns();

        public abstract Dictionary<string, string> GetParentColumns();

        /// <summary>
        /// 转换Excel的一行数据为AdSage对象，同时验证对象 
        /// </summary>
        public abstract SEMObjectBase Convert(Array array, int row, int startColumn,out ImportConvertResult result);


        #region constructor and properties

        public ImportManagerBase(ISEMObjectsProvider objectProvider)
        {
            this.objectProvider = objectProvider;
            // Starts empty, so callers can add entries without a null check.
            this.InvalidReasons = new Dictionary<int, string>();
        }

        public ISEMObjectsProvider ObjectProvider
        {
            get { return objectProvider; }
        }

        public SEMObjectDetailType ObjectDetailType
        {
            get;
            set;
        }

        public SEMAccountBase CurrentAccount { get; set; }
        
        public Dictionary<int, string> InvalidReasons { get; set; }

        public bool IsSpecifyParentColumns { get; set; }

        /// <summary>
        /// 整个导入共同的父对象
        /// </summary>
        public SEMObjectBase SpecifyParentAdGroup { get; set; }
        /// <summary>
        /// Both names dereference SpecifyParentAdGroup, and the campaign name also its Parent, so
        /// these must be set before either property is read.
        /// </summary>
        public string SpecifyParentAdGroupName { get { return this.SpecifyParentAdGroup.Name; } }
        public string SpecifyParentCampaignName { get { return this.SpecifyParentAdGroup.Parent.Name; } }

        public Dictionary<string, string> ParentColumns
        {
            get
            {
                if (parentColumns == null)
                {
                    parentColumns = CreateParentColumns();
                }
                return parentColumns;
            }
        }
        
        public Dictionary<string, string> NeedColumns
        {
            get
            {
                if (needColumns == null)
                {
                    needColumns = CreateNeedColumns();
                    // The field is assigned before Init runs, so Init's own read of NeedColumns
                    // returns the cached dictionary instead of recursing back into this branch.
                    Init();
                }
                return needColumns;
            }
        }

        /// <summary>
        /// 数组中每个索引按顺序对应的属性字段名称(非该对象的访问名称，而是对应的行展示的英文属性名称)
        /// </summary>
        public Dictionary<int, string> ArrayPropertyMapping
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// If this is called before NeedColumns was ever read, the getter first runs Init itself,
        /// and this call then rebuilds the same mapping.
        /// </summary>
        public void Init()
        {
            Dictionary<string, string> columns = NeedColumns;
            ArrayPropertyMapping = new Dictionary<int, string>();
            int  index = 0;
            foreach (string attrbuteChinese in columns.Keys.ToList())
            {
                // Empty keys get no entry, but the index still advances, so positions stay aligned
                // with the key order. For keys "A", "", "B", the mapping holds 0 and 2, and 1 is
                // skipped.
                if (string.IsNullOrEmpty(attrbuteChinese) == false)
                {
                    ArrayPropertyMapping.Add(index, columns[attrbuteChinese]);
                }
                
                index++;
            }
        }

        public static string FindKeyByValue(Dictionary<string, string> dic, string findValue)
        {
            // Single throws unless exactly one key maps to findValue, so both a missing value and
            // a duplicated value fail here.
            string key = dic.Keys.Single(
                    str =>
                    {
                        if (dic[str] == findValue) return true;
                        else return false;
                    }
                );
            return SEMEditingUtils.ToTitleCase(key);
        }

        /// <summary>
        /// 检查是否包含非法字符
        /// </summary>
        /// <remarks>
        /// ASCII的31个控制字符是从0到31，外加第127个。而XML的控制字符则为特殊字符表中的第0到第8、0xB(11)、0xC(12)、0xE(14)到0x1F共31个控制字符。
        /// </remarks>
        protected bool IsContainIllegalCharacters(string str, string propertyName,out string errorMessage)
        {
            errorMessage = string.Empty;
            var unicode = 0;
            foreach (var c in str)
            {
                unicode = c; 
                // Flags 0–8, 11–12 and 14–31, so tab (9), line feed (10), carriage return (13) and
                // 127 pass. Scanning stops at the first match, and an empty string returns false.
                if ((unicode>=0 && unicode<=8) || ( unicode>=11 && unicode<=12) || (unicode>=14 && unicode<32))
                {
                    errorMessage = SR.Import_Error_ContainIllegalCharacters(propertyName, c.ToString());
                    return true;
                }
            }
            return false;
        }

        protected string GetColumnName(string property)
        {
            // The value comparison ignores case. The first non-empty key whose value matches wins.
            // Reading NeedColumns here triggers its lazy creation if needed.
            foreach (var key in NeedColumns.Keys.ToList())
            {
                if (string.IsNullOrEmpty(key)==false && string.Compare(property,NeedColumns[key],StringComparison.InvariantCultureIgnoreCase)==0)
                {
                    return key;
                }
            }
            // With no match, the property name itself is returned as the column name.
            return property;
        }

        /// <summary>
        /// Overridable key used when comparing objects; by default it is just the object's Name.
        /// </summary>
        public virtual string ComparableString(SEMObjectBase sEMObjectBase)
        {
            return sEMObjectBase.Name;
        }

    }
}
