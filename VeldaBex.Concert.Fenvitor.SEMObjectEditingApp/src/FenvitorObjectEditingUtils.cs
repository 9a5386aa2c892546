using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;

using VeldaBex.Concert.Design;
using VeldaBex.Concert.Fenvitor.FenvitorManagementObjects;
using VeldaBex.Concert.SEMObjectEditing;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Fenvitor;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp
{
    /// <summary>
    /// Static helpers shared by the object editors: status options, IP exclusion checks,
    /// brace-marked highlight text, grid formats and naming of new objects.
    /// </summary>
    internal static class FenvitorObjectEditingUtils
    {
        #region FIELDS

        /// <summary>
        /// The default pause flag is false. This matches the StatusOptions key that shows the
        /// enable label.
        /// </summary>
        public const bool PAUSE_DEFAULT = false;
        public const float PRICERATIO_DEFAULT = 1.0f;
        private const string IP_VALIDATION_PATTERN = "^([1-9]{1,2}|[1-9]\\d|1\\d{1,2}|2[0-4]\\d|25[0-5])\\.([1-9]{0,1}\\d|1\\d{1,2}|2[0-4]\\d|25[0-5])\\.([1-9]{0,1}\\d|1\\d{1,2}|2[0-4]\\d|25[0-5])\\.(([1-9]{0,1}\\d|1\\d{1,2}|2[0-4]\\d|25[0-5])|\\*)$";
        /// <summary>
        /// Only the first two octets are given, and both later octets must be '*'. For example,
        /// 10.0.*.* passes and 10.0.1.* does not. Unlike the first octet, the second may be 0.
        /// </summary>
        private const string IP_ADVACED_VALIDATION_PATTERN = "^([1-9]{1,2}|[1-9]\\d|1\\d{1,2}|2[0-4]\\d|25[0-5])\\.(\\d{1,2}|1\\d{1,2}|2[0-4]\\d|25[0-5])\\.\\*\\.\\*$";
        /// <summary>
        /// This checks a lone first-octet value with the same rule as the first octet above, so 0
        /// is rejected.
        /// </summary>
        private const string IP_ADVACED_VALIDATION_PATTERN_START = "^([1-9]{1,2}|[1-9]\\d|1\\d{1,2}|2[0-4]\\d|25[0-5])$";
        /// <summary>
        /// This checks a lone second-octet value, where 0 is accepted.
        /// </summary>
        private const string IP_ADVACED_VALIDATION_PATTERN_END = "^(\\d{1,2}|1\\d{1,2}|2[0-4]\\d|25[0-5])$";
        public const string CurrencyFormat = "N2";
        /// <summary>
        /// Text between these markers is the highlighted part. Callers compare single characters
        /// through [0], so each marker must stay one character long.
        /// </summary>
        public const string RedFloatingStart = "{";
        public const string RedFloatingEnd = "}";

        #endregion

        #region PROPERTIES

        /// <summary>
        /// A new campaign has no schedule of its own, so it runs at all hours.
        /// </summary>
        public static List<Schedule> DefaultSchedules
        {
            get { return null; }
        }

        public static Dictionary<bool, string> StatusOptions
        {
            get;
            private set;
        }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// The keys are the pause flag. False maps to the enable label and true maps to the disable
        /// label.
        /// </summary>
        static FenvitorObjectEditingUtils()
        {
            StatusOptions = new Dictionary<bool, string>();
            StatusOptions.Add(false, SR.GetString("Common_StatusEnable"));
            StatusOptions.Add(true, SR.GetString("Common_StatusDisable"));
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Regex.IsMatch throws ArgumentNullException for a null value, and so do the other
        /// validators.
        /// </summary>
        public static bool ValidateIP(string value)
        {
            return Regex.IsMatch(value, IP_VALIDATION_PATTERN);
        }

        public static bool ValidateAdvanceIP(string value)
        {
            return Regex.IsMatch(value, IP_ADVACED_VALIDATION_PATTERN);
        }

        public static bool ValidateAdvanceIP_Start(string value)
        {
            return Regex.IsMatch(value, IP_ADVACED_VALIDATION_PATTERN_START);
        }

        public static bool ValidateAdvanceIP_End(string value)
        {
            return Regex.IsMatch(value, IP_ADVACED_VALIDATION_PATTERN_END);
        }

        /// <summary>
        /// Two null arrays are equal, but null and empty are not. With ignoreOrder, sorted copies
        /// are compared and the inputs are left unsorted. A null element in the first array matches
        /// only a null in the same position of the second.
        /// </summary>
        public static bool CompareArray<T>(T[] arr1, T[] arr2, bool ignoreOrder) where T : IComparable
        {
            if ((arr1 == null) ^ (arr2 == null) || (arr1 ?? new T[0]).Length != (arr2 ?? new T[0]).Length)
            {
                return false;
            }

            List<T> list1 = new List<T>(arr1 ?? new T[0]);
            List<T> list2 = new List<T>(arr2 ?? new T[0]);

            if (ignoreOrder)
            {
                list1.Sort();
                list2.Sort();
            }

            for (int i = 0; i < list1.Count; i++)
            {
                if (list1[i] == null ? list2[i] != null : list1[i].CompareTo(list2[i]) != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// This inserts at the caret and does not replace any selected text. A caret at or past the
        /// end appends instead.
        /// </summary>
        public static void InsertPlaceholderText(this TextBox textBox, string placeHolderText)
        {
            int start = Math.Max(0, textBox.SelectionStart);
            if (start >= textBox.Text.Length)
            {
                textBox.Text += placeHolderText;
                return;
            }
            textBox.Text = textBox.Text.Insert(start, placeHolderText);
        }

        /// <summary>
        /// Null or empty text clears the box. Any other text is stored trimmed.
        /// </summary>
        public static void SetTextBoxValue(this TextBox textBox, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                textBox.Text = string.Empty;
                return;
            }
            textBox.Text = text.Trim();
        }

        #region SCHEDULE

        #endregion

        #region RED FLOATING

        /// <summary>
        /// This function assume the usages of red floating character are properly paired.
        /// </summary>
        public static string GetRedFloatingTextOnDevLabel(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                int startIndex = text.IndexOf(RedFloatingStart);
                int redEndIndex = 0;
                int pianIndex = 0;
                var sb = new StringBuilder();
                // "a{b}c" becomes "a<color='Red'>b</color>c". An opening marker with no later
                // closing marker is copied as plain text together with the rest.
                while (startIndex >= 0 && (redEndIndex = text.IndexOf(RedFloatingEnd, startIndex)) > 0)
                {
                    sb.Append(text.Substring(pianIndex, startIndex - pianIndex));
                    sb.Append("<color='Red'>");
                    sb.Append(text.Substring(startIndex + 1, redEndIndex - startIndex - 1));
                    sb.Append("</color>");
                    pianIndex = redEndIndex + 1;
                    // The next opening marker is searched from the closing marker, so text after a
                    // completed pair can start another pair.
                    startIndex = text.IndexOf(RedFloatingStart, redEndIndex);
                }
                // This appends the tail after the last pair. When the text ends with a closing
                // marker there is nothing left to add.
                if (pianIndex >= 0 && pianIndex < text.Length)
                {
                    sb.Append(text.Substring(pianIndex));
                }
                text = sb.ToString();
            }
            return text;
        }

        /// <summary>
        /// This function remove all of the red floating characters.
        /// </summary>
        public static string GetRedFloatingInvariantText(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                string redStart = RedFloatingStart;
                string redEnd = RedFloatingEnd;
                int startRedIndex = text.IndexOf(redStart);
                int endRedIndex = 0;
                int pianIndex = 0;
                
                var sb = new StringBuilder();
                // Same scan as above, but only the markers are dropped. For example, "a{b}c"
                // becomes "abc".
                while (startRedIndex >= 0 && (endRedIndex = text.IndexOf(redEnd, startRedIndex)) > 0)
                {
                    sb.Append(text.Substring(pianIndex, startRedIndex - pianIndex));
                    sb.Append(text.Substring(startRedIndex + 1, endRedIndex - startRedIndex - 1));
                    pianIndex = endRedIndex + 1;
                    startRedIndex = text.IndexOf(redStart, endRedIndex);
                }
                if (pianIndex >= 0 && pianIndex < text.Length)
                {
                    sb.Append(text.Substring(pianIndex));
                }
                text = sb.ToString();
            }
            return text;
        }

        /// <summary>
        /// Cut the red floating string until it could fits into the length.
        /// </summary>
        public static string CutRedFloatingString(string src, int startIndex, int length)
        {
            if (src != null)
            {
                // Length is counted in GB2312 bytes, so a Chinese character costs 2 and an ASCII
                // character costs 1.
                Encoding defaultEncoding = Encoding.GetEncoding("GB2312");
                // A negative startIndex is treated as 0.
                int i = startIndex > 0 ? startIndex : 0;
                List<char> result = new List<char>();
                int count = 0;
                bool isRed = false;
                while (count < length)
                {
                    if (i >= src.Length)
                    {
                        break;
                    }
                    var c = src[i];
                    var bytesLength = defaultEncoding.GetBytes(c.ToString()).Length;
                    count += bytesLength;
                    // A character is kept only while the running count stays strictly below
                    // length. For length 3, "abcd" gives "ab". The first character that reaches
                    // the limit also ends the loop, so no shorter character after it is tried.
                    if (count < length)
                    {
                        result.Add(c);
                        if (isRed)
                        {
                            if (c == RedFloatingEnd[0])
                            {
                                isRed = false;
                                // Both markers were counted as they were kept. Subtracting both
                                // bytes here makes a closed pair cost nothing against length.
                                count -= bytesLength + defaultEncoding.GetBytes(RedFloatingStart).Length;
                            }
                        }
                        else if (c == RedFloatingStart[0])
                        {
                            isRed = true;
                        }
                    }
                    i++;
                }
                src = new string(result.ToArray());
            }
            return src;
        }
        #endregion

        public static void ComBoBox_DrawItem(object sender, DrawItemEventArgs e, SelectedObject selectObject)
        {
            var cb = (ComboBox)sender;
            var rec = e.Bounds;
            Control ctrl = sender as Control; ;
            // The Bitmap constructor throws ArgumentException for zero width or height, so empty
            // bounds draw nothing.
            if (rec.Width > 0 && rec.Height > 0)
            {
                // Drawing into a bitmap first lets the disabled state be rendered with
                // ControlPaint.DrawImageDisabled.
                using (var bitmap = new Bitmap(rec.Width, rec.Height))
                {
                    var canvas = Graphics.FromImage(bitmap);
                    canvas.Clear(e.BackColor);

                    // Index -1 is the edit area with no selected item. It shows the gray "various"
                    // text when more than one object is selected, and is blank otherwise.
                    if (e.Index == -1)
                    {
                        if (selectObject != null && selectObject.SelectMode > SourceMode.Single)
                        {
                            canvas.DrawString(SR.GetString("Editor_Various"), e.Font, new SolidBrush(Color.Gray), new Rectangle(Point.Empty, bitmap.Size));
                        }
                        else
                        {
                            canvas.DrawString(string.Empty, e.Font, new SolidBrush(e.ForeColor), new Rectangle(Point.Empty, bitmap.Size));
                        }
                    }
                    else
                    {
                        canvas.DrawString(cb.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), new Rectangle(Point.Empty, bitmap.Size));
                    }

                    if (cb.Enabled)
                        e.Graphics.DrawImage(bitmap, rec.Location);
                    else ControlPaint.DrawImageDisabled(e.Graphics, bitmap, rec.X, rec.Y, ctrl.BackColor);
                }

            }
        }

        /// <summary>
        /// A null or empty argument list returns int.MinValue.
        /// </summary>
        public static int Max(params int[] values)
        {
            if (values != null && values.Length > 0)
            {
                int max = values[0];
                for (int i = 1; i < values.Length; i++)
                {
                    max = Math.Max(max, values[i]);
                }
                return max;
            }
            return int.MinValue;
        }

        public static bool IsPropertyEditable(SEMObjectBase obj, string property)
        {
            bool editable = true;
            // Objects that are not FenvitorKeyword are passed as null, so the answer for them
            // comes from that method alone.
            editable &= FenvitorKeywordEditingUtils.IsPropertyEditable(obj as FenvitorKeyword, property);
            return editable;
        }

        #region GENERAL

        public static object GetPropertyValue<T>(string propertyName, T obj) where T : SEMObjectBase
        {
            object propertyValue = null;
            if (obj != null && propertyName != null)
            {
                // Properties are looked up on typeof(T), not on the runtime type. A property that
                // exists only on a subclass returns null when T is a base type.
                var property = TypeDescriptor.GetProperties(typeof(T))[propertyName];
                if (property != null)
                {
                    propertyValue = property.GetValue(obj);
                }
            }
            return propertyValue;
        }

        public static object GetPropertyValue<T>(string propertyName, T[] objects) where T : SEMObjectBase
        {
            bool isDifferent;
            return GetPropertyValue<T>(propertyName, objects, out isDifferent);
        }

        /// <summary>
        /// This returns the value shared by all objects. If any value differs, it returns null and
        /// sets isDifferent. A null result with isDifferent false means no objects, an unknown
        /// property, or a shared null.
        /// </summary>
        public static object GetPropertyValue<T>(string propertyName, T[] objects, out bool isDifferent) where T : SEMObjectBase
        {
            object propertyValue = null;
            isDifferent = false;
            if (propertyName != null && objects != null && objects.Length > 0)
            {
                var property = TypeDescriptor.GetProperties(typeof(T))[propertyName];
                if (property != null)
                {
                    Func<object, object, bool> equalsFun;

                    // Collection-typed properties are compared ignoring order.
                    if (property.PropertyType != typeof(string) && property.PropertyType.GetInterface("IEnumerable") == typeof(IEnumerable))
                    {
                        equalsFun = ArrayEquals;
                    }
                    else
                    {
                        equalsFun = Object.Equals;
                    }
                    propertyValue = property.GetValue(objects[0]);
                    for (int i = 1; i < objects.Length; i++)
                    {
                        if (!equalsFun(propertyValue, property.GetValue(objects[i])))
                        {
                            propertyValue = null;
                            isDifferent = true;
                            break;
                        }
                    }
                }
            }
            return propertyValue;
        }

        private static bool ArrayEquals(object obj1, object obj2)
        {
            var enum1 = obj1 as IEnumerable;
            var enum2 = obj2 as IEnumerable;
            if ((enum1 == null) ^ (enum2 == null))
            {
                return false;
            }

            if (enum1 != null)
            {
                var list1 = enum1.Cast<object>().ToList();
                var list2 = enum2.Cast<object>().ToList();

                // Counts must match, and each item of the first must be in the second by Equals.
                // Order does not matter.
                if (list1.Count == list2.Count)
                {
                    foreach (var item in enum1)
                    {
                        if (!list2.Contains(item))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The name is matched case-insensitively, an unknown name gives null, and a null name
        /// throws. P2 shows a stored fraction as a percent, so 0.0123 is shown as 1.23 %.
        /// </summary>
        public static string GetPerformanceFormat(string performance)
        {
            switch (performance.ToLower())
            {
                case "ctr":
                case "conversionrate":
                case "clicks2exposures":
                    return "P2";

                case "clicks":
                case "impressions":
                case "conversions":
                case "exposures":
                    return "N0";

                case "totalcost":
                case "cost":
                case "cpc":
                case "pccpc":
                case "priceperclick":
                case "costperconversion":
                    return "C";

                case "averageposition":
                    return "N1";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Keep this switch in step with GetPerformanceFormat. Ratios use four decimals because
        /// 0.0123 shown as P2 needs four digits to keep two in the percent.
        /// </summary>
        public static RepositoryItem CreatePerformanceEditRepository(string performance)
        {
            switch (performance.ToLower())
            {
                case "ctr":
                case "conversionrate":
                case "clicks2exposures":
                    return new RepositoryItemCalcEdit() { Precision = 4 };

                case "clicks":
                case "impressions":
                case "conversions":
                case "exposures":
                    return new RepositoryItemSpinEdit() { IsFloatValue = false };

                case "totalcost":
                case "cost":
                case "cpc":
                case "pccpc":
                case "priceperclick":
                case "costperconversion":
                    return new RepositoryItemCalcEdit() { Precision = 2 };

                case "averageposition":
                    return new RepositoryItemCalcEdit() { Precision = 1 };

                default:
                    return null;
            }
        }

        public static string GetUniqueObjectName(SEMObjectBase parent, string defaultName)
        {
            var result = new StringBuilder(defaultName);
            // Children are reloaded first so the name is checked against current siblings.
            parent.ReloadAllChildren();
            int max = 0;
            bool needZero = false;
            // With children "Campaign" and "Campaign(3)", the result is "Campaign(4)". With only
            // "Campaign", it is "Campaign(1)". With neither, defaultName is returned unchanged.
            string pattern = string.Format(@"^{0}\(\d+\)$", defaultName);
            var reg = new Regex(pattern);
            foreach (var child in parent.Children)
            {
                if (reg.IsMatch(child.Name))
                {
                    var range = Regex.Match(child.Name, @"\((\d*)\)").Groups[1].Value;
                    int current = Convert.ToInt32(range);
                    max = Math.Max(current, max);
                }
                else if (child.Name == defaultName)
                {
                    needZero = true;
                }
            }
            if (max != 0)
            {
                result.Append(string.Format("({0})", max + 1));
            }
            else if (needZero)
            {
                result.Append("(1)");
            }
            return result.ToString();
        }

        #endregion

        #endregion
    }
}
