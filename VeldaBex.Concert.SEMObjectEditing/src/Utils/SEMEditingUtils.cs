using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Text;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Concert.StringManagement.Common;
using VeldaBex.Search.Presentation;
using System.Windows.Forms.Design;
using VeldaBex.Search.Presentation.Controls;
using System.Text.RegularExpressions;
using VeldaBex.ObjectContainer;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.Security;
using VeldaBex.Concert.Common;
using Microsoft.VisualBasic;
namespace VeldaBex.Concert.SEMObjectEditing.Utils {
  public static class SEMEditingUtils {
    private static INavigator navigator;
    /// <summary>
    /// The navigator is fetched from NavigatorService.Default by a fixed GUID on first read and
    /// cached without locking. While the service returns null, it is asked again on every read.
    /// </summary>
    public static INavigator Navigator {
      get {
        if (null == navigator)
          navigator = NavigatorService.Default.GetNavigator(new Guid("A790B43B-BC2D-42AC-8390-D393CE300440"));
        return navigator;
      }
    }
    /// <summary>
    /// FormatDecimal and FormatDouble are the same two-decimal pattern. FormatPercent multiplies by
    /// 100, so 0.1234 gives "12.34%".
    /// </summary>
    public const string FormatDecimal4 = "0.0000";
    public const string FormatDecimal = "0.00";
    public const string FormatDouble = "0.00";
    public const string FormatPercent = "0.00%";
    public const string FormatInt = "0";
    /// <summary>
    /// In .NET date formats, '/' stands for the current culture's date separator.
    /// </summary>
    public const string FormatForDateTime = "yyyy/MM/dd";


    /// <summary>
    /// ADD 2008.09.8
    /// </summary>
    private const string PREFIX_HTTP = "http://";
    private const string PREFIX_HTTPS = "https://";
    private const string PREFIX_WWW = "www.";
    private static Regex urlRegex = new Regex(@"^https?\:\/\/([0-9a-zA-Z_-]+?\.){1,}[a-zA-Z]{2,}([\?\/]{1,}\S{0,}){0,}$", RegexOptions.Compiled);
    private static Regex ipRegex = new Regex(@"^https?\:\/\/(\d{1,3}\.){3}\d{1,3}([\?\/]{1,}\S{0,}){0,}$", RegexOptions.Compiled);
    /// <summary>
    /// 默认项配置Key
    /// </summary>
    public static string DefaultConversionsTypeConfigKey {
      get {
        // The key is rebuilt on each read from the current user Id and advertiser Id, joined by
        // '|', so each user and advertiser pair gets its own key.
        return "AFSDesktop_DefaultConversionsType|" + SecurityService.Default.CurrentUser.Id + "|" + SecurityService.Default.CurrentAdvertiser.Id;
      }
    }
    //ADD END
    public static bool IsLocked(SEMObjectBase obj) {
      // Only the Locked bit is tested, so Locked combined with other flags still counts as locked.
      return (obj.LocalState & SEMObjectState.Locked) == SEMObjectState.Locked;
    }

    /// <summary>
    /// ADD 2008.09.08
    /// 移除url前缀
    /// </summary>
    /// <param name="urlString"></param>
    public static string AutoRemoveHttpPrefix(string urlString, bool isRemoveWWW) {
      if (!string.IsNullOrEmpty(urlString) && CheckUrls(urlString)) {
        if (urlString.StartsWith(PREFIX_HTTP, StringComparison.InvariantCultureIgnoreCase)) {
          urlString = urlString.Substring(PREFIX_HTTP.Length);
        } else if (urlString.StartsWith(PREFIX_HTTPS, StringComparison.InvariantCultureIgnoreCase)) {
          urlString = urlString.Substring(PREFIX_HTTPS.Length);
        }
        if (isRemoveWWW) {
          if (urlString.StartsWith(PREFIX_WWW, StringComparison.InvariantCultureIgnoreCase)) {
            urlString = urlString.Substring(PREFIX_WWW.Length);
          }
        }
      }
      return urlString;
    }


    /// <summary>
    /// ADD 2008.09.08
    /// 检查是否匹配URL
    /// </summary>
    /// <param name="urlString"></param>
    /// <returns></returns>
    public static bool CheckUrls(string urlString) {
      // This lowercases a local copy so that any casing matches. A null argument throws here,
      // which is why AutoRemoveHttpPrefix tests for null or empty first.
      urlString = urlString.ToLowerInvariant();
      if (urlString.IndexOf(PREFIX_HTTP) != 0 && urlString.IndexOf(PREFIX_HTTPS) != 0) {
        urlString = PREFIX_HTTP + urlString;
      }
      if (!urlRegex.IsMatch(urlString) && !ipRegex.IsMatch(urlString)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// 设置行状态
    /// </summary>
    /// <param name="gridview"></param>
    /// <param name="rowIndex"></param>
    /// <param name="status"></param>
    public static void SetRowStyle(DataGridView gridview, int rowIndex, SEMObjectStatus status) {
      // Deleted rows get the grid font with Strikeout added and gray text. Every other status
      // resets both to the grid defaults, which undoes the deleted look.
      gridview.Rows[rowIndex].DefaultCellStyle.Font = status == SEMObjectStatus.Deleted
        ? new Font(gridview.DefaultCellStyle.Font, gridview.DefaultCellStyle.Font.Style |
        FontStyle.Strikeout) : gridview.DefaultCellStyle.Font;

      gridview.Rows[rowIndex].DefaultCellStyle.ForeColor = status == SEMObjectStatus.Deleted
        ? Color.Gray : gridview.DefaultCellStyle.ForeColor;
    }

    /// <summary>
    /// ADD 2008.09.26
    /// 根据对象有当前状态获取图片与提示
    /// </summary>
    /// <param name="state"></param>
    /// <returns></returns>
    public static System.Drawing.Image GetImageAndToolTipByState(SEMObjectState state, out string tooltip) {
      // The checks run in order and the first hit wins. Warning and Locked are compared with ==,
      // so they show only when that flag is the whole state. A state that no earlier flag test
      // catches falls through to a null image and an empty tooltip.
      Theme theme = ThemeService.Default.Theme;
      System.Drawing.Image img = null;
      tooltip = string.Empty;
      //优先级
      //    1  验证错误
      //    3  上载错误
      //    2  锁
      //    0  无状态
      if ((state & SEMObjectState.Invalid) == SEMObjectState.Invalid
        || (state & SEMObjectState.HasValidationError) == SEMObjectState.HasValidationError) {
        img = theme.GetPixel16Image("Validation_fault_16");
        tooltip = VeldaBex.Concert.Common.Static.SR.GridView_ToolTip_State_ValidationError;
        return img;
      }

      if (state == SEMObjectState.HasValidationWarning) {
        img = theme.GetPixel16Image("Warning_16");
        tooltip = VeldaBex.Concert.Common.Static.SR.GridView_ToolTip_State_ValidationWarning;
        return img;
      }

      if ((state & SEMObjectState.DownloadError)
        == SEMObjectState.DownloadError) {
        img = theme.GetPixel16Image("Download_error_16");
        tooltip = VeldaBex.Concert.Common.Static.SR.GridView_ToolTip_State_DownloadError;
        return img;
      }

      if ((state & SEMObjectState.UploadError)
        == SEMObjectState.UploadError) {
        img = theme.GetPixel16Image("Upload_error_16");
        tooltip = VeldaBex.Concert.Common.Static.SR.GridView_ToolTip_State_UploadError;
        return img;
      }

      if (state == SEMObjectState.Locked) {
        img = theme.GetPixel16Image("Lock_16");
        tooltip = VeldaBex.Concert.Common.Static.SR.GridView_ToolTip_State_Locked;
        return img;
      }

      if (state == SEMObjectState.None) {
        img = null;
        tooltip = string.Empty;
        return img;
      }
      return img;
    }

    /// <summary>
    /// ADD 2008.09.26
    /// 根据是否Tracking获取图片与提示
    /// </summary>
    /// <param name="isTracking"></param>
    /// <returns></returns>
    public static Image GetImageAndToolTipByTracking(bool isTracking, out string tooltip) {
      Theme theme = ThemeService.Default.Theme;
      tooltip = string.Empty;
      if (isTracking) {
        tooltip = VeldaBex.Concert.Common.Static.SR.GridView_ToolTip_HasTracking;
        return theme.GetPixel16Image("Tracking_16");
      } else {
        tooltip = string.Empty;
        return null;
      }
    }

    /// <summary>
    /// ADD 2008.09.26
    /// 根据本地化状态获取图片与提示
    /// </summary>
    /// <param name="status"></param>
    /// <returns></returns>
    public static System.Drawing.Image GetImageAndToolTipByLocalStatus(SEMObjectStatus status, out string tooltip) {
      Theme theme = ThemeService.Default.Theme;
      System.Drawing.Image img = null;
      tooltip = string.Empty;
      // Changed and ChangedNew share the Changed icon. Any status not listed gets a null image.
      switch (status) {
        case SEMObjectStatus.Changed:
        case SEMObjectStatus.ChangedNew:
          img = theme.GetPixel16Image("Changed_16");
          tooltip = VeldaBex.Concert.Common.Static.SR.GridView_ToolTip_Status_Changed;
          break;
        case SEMObjectStatus.Deleted:
          img = theme.GetPixel16Image("Deleted_16");
          tooltip = VeldaBex.Concert.Common.Static.SR.GridView_ToolTip_Status_Deleted;
          break;
        case SEMObjectStatus.New:
          img = theme.GetPixel16Image("New_16");
          tooltip = VeldaBex.Concert.Common.Static.SR.GridView_ToolTip_Status_New;
          break;
        default:
          img = null;
          tooltip = string.Empty;
          break;
      }
      return img;
    }

    public static string AutoHttpPrefix(string urlString) {
      if (!string.IsNullOrEmpty(urlString)
      && !urlString.StartsWith(PREFIX_HTTP, StringComparison.InvariantCultureIgnoreCase)
      && !urlString.StartsWith(PREFIX_HTTPS, StringComparison.InvariantCultureIgnoreCase)) {
        urlString = PREFIX_HTTP + urlString;
      }
      return urlString;
    }
    public static string AutoHttpPrefix(string urlString, int urlType) {
      if (urlType == (int)SearchEngineType.Both) {
        return urlString;
      }
      if (!string.IsNullOrEmpty(urlString)
      && !urlString.StartsWith(PREFIX_HTTP, StringComparison.InvariantCultureIgnoreCase)
      && !urlString.StartsWith(PREFIX_HTTPS, StringComparison.InvariantCultureIgnoreCase)) {
        if (urlType == (int)SearchEngineType.Google) {
          urlString = PREFIX_HTTP + urlString;
        } else if (urlType == (int)SearchEngineType.Bing) {
          urlString = PREFIX_HTTPS + urlString;
        }
      }
      return urlString;
    }

    /// <summary>
    /// 确保新创建的SEMObject
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="newObj"></param>
    /// <returns></returns>
    public static T EnsureNewSEMObject<T>(T newObj) where T : SEMObjectBase {
      // A null parent makes ExchangParent start from the current global object. Parent is read
      // only after Navigator.Select has run. If no parent is found or the dialog is cancelled,
      // newObj comes back unchanged.
      if (ExchangParent(null, newObj.ObjectType)) {
        newObj.Parent = GlobalCachedObject.Instance.CurrentObject;
        newObj.AccountId = GlobalCachedObject.Instance.CurrentAccount.AccountId;
      }
      return newObj;
    }

    /// <summary>
    /// 转换父对象
    /// </summary>
    /// <param name="targetChildrenType"></param>
    /// <returns></returns>
    public static bool ExchangParent(SEMObjectBase currentParent, SEMObjectType targetChildrenType) {
      currentParent = currentParent ?? GlobalCachedObject.Instance.CurrentObject;
      // Select runs only when a parent was found; a null result returns false.
      SEMObjectBase p = TryExchangeParent(currentParent, targetChildrenType);
      if (null != p) {
        Navigator.Select(p);
        return true;
      }
      return false;
    }
    /// <summary>
    /// 判断是否需要转换
    /// </summary>
    /// <param name="currentParentObject"></param>
    /// <param name="targetChildrenType"></param>
    /// <returns></returns>
    public static int NeedSelectParent(SEMObjectBase currentParentObject, SEMObjectType targetChildrenType) {
      // The result is the required parent's type value (target minus offset) minus the current
      // type value. With made-up values of target 5, offset 1 and current 4, the result is 0,
      // meaning the current object is already the parent. A negative result means the parent is
      // that many levels up, and a positive one means it lies below.
      int offset = GetParentLevelOffset(currentParentObject, targetChildrenType);
      return (int)targetChildrenType - offset - (int)currentParentObject.ObjectType;
    }
    /// <summary>
    /// A null parent throws a plain Exception before NeedSelectParent reads its ObjectType. Types
    /// that are not listed use an offset of 1.
    /// </summary>
    public static int GetParentLevelOffset(SEMObjectBase currentParentObject, SEMObjectType targetChildrenType) {
      if (null == currentParentObject) {
        throw new Exception();
      }
      int offset = 1;
      switch (targetChildrenType) {
        case SEMObjectType.KeywordMatchObject:
          offset = 2;
          break;
        case SEMObjectType.RegionGroupKeywordBidObject:
        case SEMObjectType.RegionGroupPlacementBidObject:
          offset = 4;
          break;
        case SEMObjectType.ExternalWebsite:
          offset = 6;
          break;
        case SEMObjectType.RegionGroup:
          offset = 9;
          break;

      }
      return offset;
    }
    /// <summary>
    /// Extension method that returns the member name, so Google gives "Google".
    /// </summary>
    public static string GetSearchEngineCatagoryName(this SearchEngineType type) {
      return type.ToString();
    }
    public static SEMObjectBase TryExchangeParent(SEMObjectBase currentParentObject, SEMObjectType targetChildrenType) {
      SEMObjectBase ret = currentParentObject;
      // When the result is zero or less, the code climbs that many Parent links; for example, -2
      // returns the grandparent. If it meets a null ancestor while steps remain, it throws
      // NullReferenceException.
      int levelDelta = NeedSelectParent(currentParentObject, targetChildrenType);
      if (levelDelta <= 0) {
        while (levelDelta != 0) {
          ret = ret.Parent;
          levelDelta++;
        }
        return ret;
      } else if (levelDelta > 0) {
        // When the result is positive, a modal form asks for an object of the type levelDelta
        // steps above the current one. OK returns FindParent and any other result returns null.
        // The using block disposes the form in both cases.
        using (ParentLocalizerForm frm = new ParentLocalizerForm(
          currentParentObject,
          currentParentObject.ObjectType + levelDelta)) {

          if (frm.ShowDialog() == DialogResult.OK) {
            ret = frm.FindParent;
            return ret;
          }
          return null;
        }
      } else {
        return currentParentObject;
      }
    }
    /// <summary>
    /// 把输入中2个以上空格替换为1个,把全角空格替换成半角空格
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static string TrimMultSpaceToOneSpace(string input) {
      // U+3000 is converted first so that mixed runs collapse too; tabs and newlines are left
      // alone. For example, "a" followed by U+3000 and two spaces, then "b", becomes "a b".
      input = input.Replace('\u3000', ' ');
      return Regex.Replace(input, "\x20+", "\x20");
    }
    /// <summary>
    /// 把中文逗号替换为英文逗号
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static string TrimChineseCommaToWesternComma(string input) {
      // Only the full-width comma U+FF0C is replaced.
      input = input.Replace('，', ',');
      return input;
    }

    /// <summary>
    /// 把输入字符转换成简体字
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static string ToSChinese(string input) {
      // Works one character at a time: characters that IsGB2312 accepts are kept, and all others
      // go through Visual Basic StrConv with SimplifiedChinese and locale 1033.
      System.Text.StringBuilder retString = new System.Text.StringBuilder(input.Length);
      for (int i = 0; i < input.Length; i++) {
        string currentCharacter = input[i].ToString();

        if (!IsGB2312(currentCharacter)) {
          retString.Append(Strings.StrConv(currentCharacter, VbStrConv.SimplifiedChinese, 1033));
        } else {
          retString.Append(currentCharacter);
        }
      }
      return retString.ToString();
    }

    /// <summary>
    /// 判断输入字符串是否为GB2312格式
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    private static bool IsGB2312(string input) {
      // The result depends on the platform's Encoding.Default. Fewer than two bytes counts as a
      // match, so ASCII passes through unchanged. Otherwise the first byte must be in 161–247 and
      // the second in 161–254.
      byte[] sarr = System.Text.Encoding.Default.GetBytes(input);
      if (sarr.Length < 2) {
        return true;
      }
      int i = sarr[0] & 255;
      int j = sarr[1] & 255;
      return (i >= 161 && i <= 247 && j >= 161 && j <= 254);
    }

    /// <summary>
    /// 将首字母转换成大写
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string ToTitleCase(this string str) {
      // This uses the thread's current culture. TextInfo.ToTitleCase leaves words that are all
      // capitals unchanged, so "hello WORLD" gives "Hello WORLD".
      System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture; ;  //当前用户语言设置 
      System.Globalization.TextInfo ti = ci.TextInfo;

      return ti.ToTitleCase(str);
    }
    /// <summary>
    /// 取限制的字符
    /// </summary>
    /// <param name="text"></param>
    /// <param name="limit"></param>
    public static string ProcessText(string text, int limit, Encoding encoding) {
      // Whole characters are added while the byte total stays within limit, so no character is
      // ever split. For example, with limit 5 and two-byte Chinese characters, "ab中文" keeps a (1),
      // b (2) and 中 (4), stops because 文 would make 6, and returns "ab中".
      StringBuilder builder = new StringBuilder();
      int count = 0;
      for (int i = 0; i < text.Length; i++) {
        int width = encoding.GetByteCount(text[i].ToString());
        if (count + width > limit) {
          return builder.ToString();
        } else {
          count += width;
          builder.Append(text[i]);
        }
      }
      return builder.ToString();
    }

    /// <summary>
    /// 解析字符串 至 decimal
    /// </summary>
    /// <param name="str"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool ParseDecimal(string str, out decimal? value) {
      // Null or empty text means no value: value is null and the result is true. Otherwise the
      // current culture is used, and a failed parse gives value 0 rather than null and returns
      // false, so "abc" gives false and 0.
      decimal v = 0;
      bool ok = false;

      if (String.IsNullOrEmpty(str)) {
        value = null;
        ok = true;
      } else {
        ok = decimal.TryParse(str, out v);
        value = v;
      }
      return ok;
    }

    /// <summary>
    /// 解析串至 float
    /// </summary>
    /// <param name="str"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool ParseFloat(string str, out float? value) {
      // The same rules as ParseDecimal apply, using float.TryParse.
      float v = 0;
      bool ok = false;
      if (String.IsNullOrEmpty(str)) {
        value = null;
        ok = true;
      } else {
        ok = float.TryParse(str, out v);
        value = v;
      }
      return ok;
    }

    /// <summary>
    /// 得到指定日期范围类型的文本
    /// </summary>
    /// <param name="range"></param>
    /// <returns></returns>
    public static string GetDateTypeDisplayText(VeldaBex.Search.Presentation.Controls.DateRange range) {
      // Today and Yesterday format only StartDate, and the other ranges format both dates. Paired
      // members such as LastThreeDays and Last3Days share one resource key.
      switch (range.RangeType) {
        case DateRangeType.Today:
          return VeldaBex.Concert.StringManagement.Common.SR.GetString("DateRangeSelector_Today", range.StartDate.ToString(FormatForDateTime));
        case DateRangeType.Yesterday:
          return VeldaBex.Concert.StringManagement.Common.SR.GetString("DateRangeSelector_Yesterday", range.StartDate.ToString(FormatForDateTime));
        case DateRangeType.LastThreeDays:
        case DateRangeType.Last3Days:
          return VeldaBex.Concert.StringManagement.Common.SR.GetString("DateRangeSelector_Last3Days", range.StartDate.ToString(FormatForDateTime),
            range.EndDate.ToString(FormatForDateTime));
        case DateRangeType.LastSevenDays:
        case DateRangeType.Last7Days:
          return VeldaBex.Concert.StringManagement.Common.SR.GetString("DateRangeSelector_Last7Days", range.StartDate.ToString(FormatForDateTime),
            range.EndDate.ToString(FormatForDateTime));
        case DateRangeType.LastThirtyDays:
        case DateRangeType.Last30Days:
          return VeldaBex.Concert.StringManagement.Common.SR.GetString("DateRangeSelector_Last30Days", range.StartDate.ToString(FormatForDateTime),
            range.EndDate.ToString(FormatForDateTime));
        case DateRangeType.Last28Days:
          return VeldaBex.Concert.StringManagement.Common.SR.GetString("DateRangeSelector_Last28Days", range.StartDate.ToString(FormatForDateTime),
            range.EndDate.ToString(FormatForDateTime));
        case DateRangeType.Last90Days:
          return VeldaBex.Concert.StringManagement.Common.SR.GetString("DateRangeSelector_Last90Days", range.StartDate.ToString(FormatForDateTime),
            range.EndDate.ToString(FormatForDateTime));
        case DateRangeType.Last180Days:
          return VeldaBex.Concert.StringManagement.Common.SR.GetString("DateRangeSelector_Last180Days", range.StartDate.ToString(FormatForDateTime),
            range.EndDate.ToString(FormatForDateTime));
        default:
          throw new InvalidEnumArgumentException("RangeType", (int)range.RangeType, typeof(DateRangeType));
      }
    }

   
  }
}
