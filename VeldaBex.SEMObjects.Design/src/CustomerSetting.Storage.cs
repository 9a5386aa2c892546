/*
 * Persists the quick editor's customer settings to a Settings.dat file in a user folder and
 * restores them. Save flattens a CustomerSetting into the serializable CustomerSettingHolder: each
 * page's column dictionary becomes a SageGridViewSettingHolder, and each long-keyed dictionary
 * becomes rows of strings. DataContractSerializer then writes the holder over the file. Load
 * reverses this, parsing each row back into a dictionary with a per-field fallback value, and
 * installs the result as the shared QuickEditorSettings instance. UpdateColumnSettings changes
 * only that shared instance, so its changes reach the file only when SaveSettings runs or when
 * Load saves first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using VeldaBex.LocationManagement;
using VeldaBex.Shared;
using System.Security.Principal;

namespace VeldaBex.SEMObjects.Design
{
    public class CustomerSettingHelper
    {
        /// <summary>
        /// Computed once when the type is initialized; every Save and Load reads and overwrites
        /// this same file.
        /// </summary>
        static string savePath = Path.Combine(LocationInstance.GetGenaralUserFolder(string.Empty), "Settings.dat");
        static CustomerSetting quickEditorSettings;
        /// <summary>
        /// Guards only the lazy creation in the QuickEditorSettings getter; nothing else takes this
        /// lock.
        /// </summary>
        static object classLock = new Object();
        /// <summary>
        /// Lazily creates an empty CustomerSetting with double-checked locking, so concurrent first
        /// reads share one instance. The setter takes no lock, and Load replaces the instance
        /// through it after a successful read.
        /// </summary>
        public static CustomerSetting QuickEditorSettings
        {
            get
            {
                if (quickEditorSettings == null)
                {
                    lock (classLock)
                    {
                        if (quickEditorSettings == null)
                        {
                            quickEditorSettings = new CustomerSetting();
                        }
                    }
                }
                return quickEditorSettings;
            }
            set { quickEditorSettings = value; }
        }

        /// <summary>
        /// Writes the whole file with FileMode.Create, which truncates any existing content, so
        /// whatever c holds replaces every section stored before. A null argument writes nothing.
        /// </summary>
        public static void Save(CustomerSetting c)
        {
            if (c == null) 
                return;
            CustomerSettingHolder h = new CustomerSettingHolder();
            h.GridvewSettings = ConvertColumnSettings(c.GridViewSettings);
            h.QuickEditorForm = c.QuickEditorForm;
            // ShowPerfDateRanges holds nested dictionaries and uses the three-column overload; the
            // other long-keyed dictionaries use the two-column generic one.
            h.ShowPerfDateRanges = ConvertToArray(c.ShowPerfDateRanges);
            h.SelectedPerfDateRange = ConvertToArray<long, string>(c.SelectedPerfDateRange);
            h.SelectedDistributionType = ConvertToArray<long, string>(c.SelectedDistributionType);
            h.ShowPerformance = ConvertToArray<long, bool>(c.ShowPerformance);
            h.IsSystemPerformance = ConvertToArray<long, bool>(c.IsSystemPerformance);
            h.ValidityPerfDateRangeType = ConvertToArray<long, string>(c.ValidityPerfDateRangeType);
            h.ValidityPerfCustomerDays = ConvertToArray<long, int>(c.ValidityPerfCustomerDays);
            using (FileStream s = new FileStream(savePath, FileMode.Create))
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(CustomerSettingHolder));
                serializer.WriteObject(s, h);
                s.Close();
            }
        }

        /// <summary>
        /// Returns null when the file is missing or empty. When reading or deserializing fails, the
        /// error goes to ExceptionHandler and a fresh CustomerSetting is returned without replacing
        /// QuickEditorSettings. Parse errors in the row converters happen after the try block, so
        /// they propagate to the caller.
        /// </summary>
        public static CustomerSetting Load()
        {
            // When the shared settings already hold ShowPerformance entries, they are written
            // first, so the read below returns the in-memory state rather than older file content.
            // Reading the property here also creates the shared instance if none exists.
            if (QuickEditorSettings.ShowPerformance.Count > 0)
            {
                SaveSettings();
            }

            CustomerSetting c = new CustomerSetting();
            CustomerSettingHolder h = new CustomerSettingHolder();
            if (!File.Exists(savePath)) 
                return null;
            using (FileStream s = new FileStream(savePath, FileMode.Open,FileAccess.Read,FileShare.Read ))
            {
                try
                {
                    if (s.Length == 0)
                    {
                        LogUtil.Error("the Settings.dat file is empty.");
                        return null;
                    }
                    DataContractSerializer serializer = new DataContractSerializer(typeof(CustomerSettingHolder));
                    // The as cast yields null when the root has another type, which then takes the
                    // same path as a failed read.
                    h = serializer.ReadObject(s) as CustomerSettingHolder;
                    s.Close();
                }
                catch (Exception ex)
                {
                    h = null;
                    ExceptionHandler.HandleError(ex);
                }
            }
            if (h != null)
            {
                c.GridViewSettings = ConvertColumnSettings(h.GridvewSettings);
                c.QuickEditorForm = h.QuickEditorForm;
                c.ShowPerfDateRanges = ConvertToDateRange(h.ShowPerfDateRanges);
                c.SelectedPerfDateRange = ConvertToDictionary<string>(h.SelectedPerfDateRange, string.Empty);
                c.SelectedDistributionType = ConvertToDictionary<string>(h.SelectedDistributionType, string.Empty);
                c.ShowPerformance = ConvertToDictionary<bool>(h.ShowPerformance, false);
                // Unparseable IsSystemPerformance values default to true, unlike ShowPerformance,
                // whose values default to false.
                c.IsSystemPerformance = ConvertToDictionary<bool>(h.IsSystemPerformance, true);
                c.ValidityPerfDateRangeType = ConvertToDictionary<string>(h.ValidityPerfDateRangeType, string.Empty);
                c.ValidityPerfCustomerDays = ConvertToDictionary<int>(h.ValidityPerfCustomerDays, 0); ;
                QuickEditorSettings = c;
            }
            return c;
        }

        /// <summary>
        /// Replaces the stored column set for detailType in the shared settings only; nothing is
        /// written to disk here. Columns are keyed by Name, so two columns with the same name make
        /// Dictionary.Add throw.
        /// </summary>
        public static void UpdateColumnSettings(string detailType, DataGridViewColumnCollection columns, SEMObjectType parentType)
        {
            Dictionary<string, ColumnSetting> settings = new Dictionary<string, ColumnSetting>();
            if (!QuickEditorSettings.GridViewSettings.ContainsKey(detailType))
            {
                QuickEditorSettings.GridViewSettings.Add(detailType, new Dictionary<string, ColumnSetting>());
            }

            foreach (DataGridViewColumn column in columns)
            {
                ColumnSetting s = new ColumnSetting();
                s.Name = column.Name;
                s.Visible = column.Visible;
                s.Width = column.Width;
                s.DisplayIndex = column.DisplayIndex;
                s.sortOrder = column.HeaderCell.SortGlyphDirection;
                s.ParentType = parentType;
                settings.Add(s.Name, s);
            }
            // Assigning through the indexer discards the earlier columns for this detail type,
            // including any that are not in the current collection.
            QuickEditorSettings.GridViewSettings[detailType] = settings;
        }

        /// <summary>
        /// Builds a new CustomerSetting holding only the given pages' columns and writes it. The
        /// other sections of the file therefore come from a freshly constructed CustomerSetting
        /// rather than from QuickEditorSettings.
        /// </summary>
        public static void Save(Dictionary<string, DataGridViewColumn[]> pagesColumns)
        {
            CustomerSetting c = new CustomerSetting();

            Dictionary<string, Dictionary<string, ColumnSetting>> columnsCollection = new Dictionary<string, Dictionary<string, ColumnSetting>>();
            Dictionary<string, ColumnSetting> settings = new Dictionary<string, ColumnSetting>();

            foreach (string key in pagesColumns.Keys)
            {
                settings = GetColumnDictionary(pagesColumns[key]);
                columnsCollection.Add(key, settings);
            }
            c.GridViewSettings = columnsCollection;
            Save(c);
        }

        public static void SaveSettings()
        {
            Save(QuickEditorSettings);
        }

        /// <summary>
        /// Uses the same mapping as UpdateColumnSettings, except that ParentType is not set and
        /// stays at its default enum value; duplicate column names throw.
        /// </summary>
        public static Dictionary<string, ColumnSetting> GetColumnDictionary(DataGridViewColumn[] columns)
        {
            Dictionary<string, ColumnSetting> settings = new Dictionary<string, ColumnSetting>();
            foreach (DataGridViewColumn column in columns)
            {
                ColumnSetting s = new ColumnSetting();
                s.Name = column.Name;
                s.Visible = column.Visible;
                s.Width = column.Width;
                s.DisplayIndex = column.DisplayIndex;
                s.sortOrder = column.HeaderCell.SortGlyphDirection;
                settings.Add(s.Name, s);
            }
            return settings;
        }

        /// <summary>
        /// Each entry becomes a two-element row of ToString texts. For example, {5: true} gives
        /// [["5", "True"]], which ConvertToDictionary reads back because bool.TryParse ignores
        /// case.
        /// </summary>
        private static string[][] ConvertToArray<T1, T2>(Dictionary<T1, T2> dict)
        {
            List<string[]> l = new List<string[]>();
            foreach (var item in dict)
            {
                l.Add(new string[] { item.Key.ToString(), item.Value.ToString() });
            }
            return l.ToArray();
        }

        /// <summary>
        /// Writes one row per inner entry: {7: {"a": 3, "b": 4}} gives ["7","a","3"] and
        /// ["7","b","4"]. An outer key whose inner dictionary is empty yields no rows and so is
        /// absent after a reload.
        /// </summary>
        private static string[][] ConvertToArray(Dictionary<long, Dictionary<string, int>> dict)
        {
            List<string[]> l = new List<string[]>();
            foreach (var item in dict)
            {
                foreach (var subItem in item.Value)
                {
                    l.Add(new string[] { item.Key.ToString(), subItem.Key, subItem.Value.ToString() });
                }
            }
            return l.ToArray();
        }
        /// <summary>
        /// Groups rows by their first cell back into nested dictionaries, skipping rows with fewer
        /// than three cells. long.Parse and int.Parse throw on malformed text, and a repeated inner
        /// key under one outer key makes Add throw.
        /// </summary>
        private static Dictionary<long, Dictionary<string, int>> ConvertToDateRange(string[][] values)
        {
            Dictionary<long, Dictionary<string, int>> d = new Dictionary<long, Dictionary<string, int>>();
            if (values != null)
            {
                long key = 0;
                for (int i = 0; i < values.GetLength(0); i++)
                {
                    if (values[i].Length >= 3)
                    {
                        key = long.Parse(values[i][0]);
                        if (!d.ContainsKey(key))
                        {
                            d.Add(key, new Dictionary<string, int>());
                        }
                        d[key].Add(values[i][1], int.Parse(values[i][2]));
                    }
                }
            }
            return d;
        }
        /// <summary>
        /// Rows with fewer than two cells are skipped, and the first row for a key wins, so later
        /// duplicates are ignored. The key must parse as a long or an exception is thrown, but an
        /// unparseable value falls back to defaultValue; for example, ["3", "abc"] with T as int
        /// gives {3: 0}.
        /// </summary>
        private static Dictionary<long, T> ConvertToDictionary<T>(string[][] values, T defaultValue)
        {
            Dictionary<long, T> d = new Dictionary<long, T>();
            if (values != null)
            {
                long key;
                for (int i = 0; i < values.GetLength(0); i++)
                {
                    if (values[i].Length >= 2)
                    {
                        key = long.Parse(values[i][0]);
                        if (!d.ContainsKey(key))
                        {
                            d.Add(key, ConvertType<T>(values[i][1], defaultValue));
                        }
                    }
                }
            }
            return d;
        }

        private static T ConvertType<T>(object value, T defaultValue)
        {
            return (T)ConvertToT<T>(value, defaultValue);
        }
        /// <summary>
        /// Dispatches on the TypeCode of T and returns a boxed value that ConvertType casts to T.
        /// Only bool, int, long and string are parsed; UInt32, every other type and any failed
        /// parse give defaultValue.
        /// </summary>
        private static object ConvertToT<T>(object value, T defaultValue)
        {
            TypeCode typeCode = System.Type.GetTypeCode(typeof(T));
            if (value == null)
                return defaultValue;
            switch (typeCode)
            {
                case TypeCode.Boolean:
                    bool bl;
                    if (bool.TryParse(value.ToString(), out bl))
                        return bl;
                    else
                        return defaultValue;
                case TypeCode.UInt32:
                    return defaultValue; 
                case TypeCode.Int32:
                    Int32 i32;
                    if (Int32.TryParse(value.ToString(), out i32))
                        return i32;
                    else
                        return defaultValue; 
                case TypeCode.Int64:
                    Int64 i64;
                    if (Int64.TryParse(value.ToString(), out i64))
                        return i64;
                    else
                        return defaultValue; 
                case TypeCode.String:
                    // An empty input string maps to string.Empty; other text passes through
                    // unchanged.
                    if (value.ToString().Length == 0)
                        return string.Empty;
                    return value.ToString();
                default:
                    return defaultValue;
            }
        }

        /// <summary>
        /// Produces one holder per page in the dictionary's enumeration order, each listing that
        /// page's columns in their enumeration order. The array is sized from Count, so every slot
        /// is filled.
        /// </summary>
        private static SageGridViewSettingHolder[] ConvertColumnSettings(Dictionary<string, Dictionary<string, ColumnSetting>> gridviewSettings)
        {
            SageGridViewSettingHolder[] sageGridViewSettingHolder = new SageGridViewSettingHolder[gridviewSettings.Count];
            int index = 0;
            foreach (string pageKey in gridviewSettings.Keys)
            {
                SageGridViewSettingHolder sageGridViewSettingHolderSub = new SageGridViewSettingHolder();
                List<ColumnSetting> columnSettings = new List<ColumnSetting>();
                Dictionary<string, ColumnSetting> gvSettingSub = gridviewSettings[pageKey];
                foreach (string k in gvSettingSub.Keys)
                {
                    ColumnSetting columnSetting = gvSettingSub[k];
                    columnSettings.Add(columnSetting);
                }
                sageGridViewSettingHolderSub.DetailType = pageKey;
                sageGridViewSettingHolderSub.Columns = columnSettings;
                sageGridViewSettingHolder[index] = sageGridViewSettingHolderSub;
                index++;
            }
            return sageGridViewSettingHolder;
        }

        /// <summary>
        /// Rebuilds the page and column dictionaries keyed by DetailType and column Name. A
        /// repeated DetailType, or a repeated column name within a page, makes Add throw, and Load
        /// does not catch it.
        /// </summary>
        private static Dictionary<string, Dictionary<string, ColumnSetting>> ConvertColumnSettings(SageGridViewSettingHolder[] gridviewSettingsHolder)
        {
            Dictionary<string, Dictionary<string, ColumnSetting>> gridviewSettings = new Dictionary<string, Dictionary<string, ColumnSetting>>();
            Dictionary<string, ColumnSetting> gvSettingSub;
            for (int i = 0; i < gridviewSettingsHolder.Length; i++)
            {
                gvSettingSub = new Dictionary<string, ColumnSetting>();
                foreach (ColumnSetting c in gridviewSettingsHolder[i].Columns)
                {
                    gvSettingSub.Add(c.Name, c);
                }
                gridviewSettings.Add(gridviewSettingsHolder[i].DetailType, gvSettingSub);
            }
            return gridviewSettings;
        }

    }

    /// <summary>
    /// Serialized shape of CustomerSetting: dictionaries are stored as jagged string arrays because
    /// each entry is flattened into a row of texts.
    /// </summary>
    [Serializable()]
    public class CustomerSettingHolder
    {
        public SageGridViewSettingHolder[] GridvewSettings { get; set; }
        public QuickEditorForm QuickEditorForm { get; set; }
        public string[][] ShowPerfDateRanges { get; set; }
        public string[][] SelectedPerfDateRange { get; set; }
        public string[][] SelectedDistributionType { get; set; }
        public string[][] ShowPerformance { get; set; }
        public string[][] IsSystemPerformance { get; set; }
        public string[][] ValidityPerfDateRangeType { get; set; }
        public string[][] ValidityPerfCustomerDays { get; set; }
    }

    [Serializable()]
    public class SageGridViewSettingHolder
    {
        public string DetailType { get; set; }
        public List<ColumnSetting> Columns { get; set; }
    }

    [Serializable()]
    public class ColumnSetting
    {
        public string Name { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public int DisplayIndex { get; set; }
        /// <summary>
        /// Filled from the header cell's SortGlyphDirection, so it records the glyph that was shown
        /// on the column header.
        /// </summary>
        public SortOrder sortOrder { get; set; }
        public SEMObjectType ParentType { get; set; }
    }

    [Serializable()]
    public class QuickEditorForm
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsMaximum { get; set; }
        /// <summary>
        /// DefaultValue is metadata only and does not assign 200, so a new QuickEditorForm starts
        /// with SplitDistance 0 and IsHideLeftPanel false.
        /// </summary>
        [System.ComponentModel.DefaultValue(200)]
        public int SplitDistance { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool IsHideLeftPanel { get; set; }
    }
}
