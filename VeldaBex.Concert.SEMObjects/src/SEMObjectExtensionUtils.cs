using VeldaBex.Concert.Common.Static;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using VeldaBex.Search.Presentation;
using System.Threading;
using System.Drawing;

namespace VeldaBex.Concert.SEMObjects {
	public static class SEMObjectExtensionUtils {
		#region Constants

		public const string FormatDecimal = "0.00";
		public const string FormatDouble = "0.00";
		public const string FormatPercent = "0.00%";
		public const string FormatPercent2 = "0.00%";
		public const string FormatPercent3 = "0.000%";
		public const string FormatInt = "0";
		public const string FormatN1 = "0.0";
		public const string FormatForDateTime = "yyyy/MM/dd";

		public static string[] HttpPrefixs = new string[] { PREFIX_HTTP, PREFIX_HTTPS };
		private static Regex urlRegex = new Regex(@"^https?\:\/\/([0-9a-zA-Z_-]+?\.){1,}[a-zA-Z]{2,}([\?\/]{1,}\S{0,}){0,}$", RegexOptions.Compiled);
		private static Regex ipRegex = new Regex(@"^https?\:\/\/(\d{1,3}\.){3}\d{1,3}([\?\/]{1,}\S{0,}){0,}$", RegexOptions.Compiled);
		public const string PREFIX_HTTP = "http://";
		public const string PREFIX_HTTPS = "https://";
		const string PREFIX_WWW = "www.";
		
		#endregion

		#region Methods

		/// <summary>
		/// 这里的Http指http://或             
		/// https://
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetHttpPrefix(this string value) {
			if (string.IsNullOrEmpty(value)) {
				return string.Empty;
			}
			foreach (string v in HttpPrefixs) {
				if (value.StartsWith(v, true, null)) {
					return v;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// 这里的Http指http://或             
		/// https://
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static bool IsHttpPrefix(this string value) {
			if (string.IsNullOrEmpty(value)) {
				return false;
			}
			foreach (string v in HttpPrefixs) {
				if (v.ToLowerInvariant().Equals(value.ToLowerInvariant())) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gets a value indicating whether the object is locked.
		/// </summary>
		/// <returns><c>true</c> if the object is locked; otherwise, <c>false</c>.</returns>
		public static bool IsLocked(SEMObjectBase obj) {
			// Tests just the Locked bit, so an object with Locked plus other flags still counts as
			// locked.
			return (obj.LocalState & SEMObjectState.Locked) == SEMObjectState.Locked;
		}

		public static string AutoRemoveHttpPrefix(string urlString, bool isRemoveWWW) {
			if (!string.IsNullOrEmpty(urlString)) {
				if (CheckUrls(urlString)) {
					if (urlString.StartsWith(PREFIX_HTTP, StringComparison.InvariantCultureIgnoreCase)) {
						urlString = urlString.Substring(PREFIX_HTTP.Length);
					}
					else if (urlString.StartsWith(PREFIX_HTTPS, StringComparison.InvariantCultureIgnoreCase)) {
						urlString = urlString.Substring(PREFIX_HTTPS.Length);
					}
					if (isRemoveWWW && urlString.StartsWith(PREFIX_WWW, StringComparison.InvariantCultureIgnoreCase)) {
						urlString = urlString.Substring(PREFIX_WWW.Length);
					}
				}
			}
			return urlString;
		}

		/// <summary>
		/// 检查URL格式
		/// </summary>
		/// <param name="urlString"></param>
		/// <returns>如不能通过校验返回false</returns>
		public static bool CheckUrls(string urlString) {
			// Lowercasing lets the prefix test and the lowercase scheme in both patterns accept
			// any casing. A null argument throws NullReferenceException here, which is why
			// AutoRemoveHttpPrefix checks for empty first.
			urlString = urlString.ToLowerInvariant();
			if (urlString.IndexOf(PREFIX_HTTP) != 0 && urlString.IndexOf(PREFIX_HTTPS) != 0)
			{
				urlString = PREFIX_HTTP + urlString;
			}
			if (!urlRegex.IsMatch(urlString) && !ipRegex.IsMatch(urlString)) {
				return false;
			}
			return true;
		}

		public static Image GetImageAndToolTipByState(SEMObjectState state, out string tooltip) {
			Theme theme = ThemeService.Default.Theme;
			Image image = null;
			tooltip = string.Empty;
			// Checks run in priority order. Error or ValidationError wins over DownloadError,
			// which wins over UploadError. ValidationWarning, Locked and Normal match only when
			// the state equals that single value. So Locked combined with ValidationWarning yields
			// no icon and an empty tooltip.
			if ((state & SEMObjectState.ValidationError) == SEMObjectState.ValidationError || (state & SEMObjectState.Error) == SEMObjectState.Error) {
				image = theme.GetPixel16Image("Validation_fault_16");
				tooltip = SR.GridView_ToolTip_State_ValidationError;
			}
			else if (state == SEMObjectState.ValidationWarning) {
				image = theme.GetPixel16Image("Warning_16");
				tooltip = SR.GridView_ToolTip_State_ValidationWarning;
			}
			else if ((state & SEMObjectState.DownloadError) == SEMObjectState.DownloadError) {
				image = theme.GetPixel16Image("Download_error_16");
				tooltip = SR.GridView_ToolTip_State_DownloadError;
			}
			else if ((state & SEMObjectState.UploadError) == SEMObjectState.UploadError) {
				image = theme.GetPixel16Image("Upload_error_16");
				tooltip = SR.GridView_ToolTip_State_UploadError;
			}
			else if (state == SEMObjectState.Locked) {
				image = theme.GetPixel16Image("Lock_16");
				tooltip = SR.GridView_ToolTip_State_Locked;
			}
			else if (state == SEMObjectState.Normal) {
				image = null;
				tooltip = string.Empty;
			}
			return image;
		}
		public static Image GetImageAndToolTipByTracking(bool isTracking, out string tooltip) {
			Theme theme = ThemeService.Default.Theme;
			tooltip = string.Empty;
			// The tooltip is set in both branches, so without tracking the caller still gets an
			// explanatory text alongside a null image.
			if (isTracking) {
				tooltip = SR.GridView_ToolTip_HasTracking;
				return theme.GetPixel16Image("Tracking_16");
			}
			tooltip = SR.GridView_ToolTip_HasNoTracking;
			return null;
		}
		public static Image GetImageAndToolTipByLocalStatus(SEMObjectStatus status, out string tooltip) {
			Theme theme = ThemeService.Default.Theme;
			Image image = null;
			tooltip = string.Empty;
			switch (status) {
				// Changed and Renew share one icon and tooltip, while any status not listed falls
				// to the default with no icon.
				case SEMObjectStatus.Changed:
				case SEMObjectStatus.Renew:
					image = theme.GetPixel16Image("Changed_16");
					tooltip = SR.GridView_ToolTip_Status_Changed;
					break;
				case SEMObjectStatus.Deleted:
					image = theme.GetPixel16Image("Deleted_16");
					tooltip = SR.GridView_ToolTip_Status_Deleted;
					break;
				case SEMObjectStatus.New:
					image = theme.GetPixel16Image("New_16");
					tooltip = SR.GridView_ToolTip_Status_New;
					break;
				default:
					image = null;
					tooltip = string.Empty;
					break;
			}
			return image;
		}

		public static string AutoHttpPrefix(this string urlString) {
			if (!string.IsNullOrEmpty(urlString)) {
				if (!urlString.StartsWith(PREFIX_HTTP, StringComparison.InvariantCultureIgnoreCase) && !urlString.StartsWith(PREFIX_HTTPS, StringComparison.InvariantCultureIgnoreCase)) {
					urlString = PREFIX_HTTP + urlString;
				}
			}
			return urlString;
		}

		#region 新功能：文本框输入检查机制

		/// <summary>
		/// 全角空格转换为半角
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string TrimMultSpaceToOneSpace(string input) {
			input = input.Replace('　', ' ');
			return Regex.Replace(input, " +", " ");
		}

		/// <summary>
		/// 中文逗号转换为西方逗号
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string TrimChineseCommaToWesternComma(string input) {
			return input = input.Replace('，', ',');
		}

		/// <summary>
		/// 汉字 
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		private static bool IsGB2312(string input) {
			// Encodes with the system default encoding, so the bytes depend on the machine. Only
			// the first two bytes are tested, against 0xA1–0xF7 and 0xA1–0xFE, and input under two
			// bytes, such as one ASCII letter, counts as true.
			byte[] bytes = Encoding.Default.GetBytes(input);
			if (bytes.Length < 2) {
				return true;
			}
			int highbyte = (int)(bytes[0] & 0xff);
			int lowbyte = (int)(bytes[1] & 0xff);
			return
				(highbyte >= 0xA1 && highbyte <= 0xF7)
				&&
				(lowbyte >= 0xA1 && lowbyte <= 0xFE);
		}

		/// <summary>
		/// 首字符大写
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string ToTitleCase(string str) {
			// Casing follows the calling thread's current culture. TextInfo.ToTitleCase leaves
			// fully uppercase words as they are, so "ABC def" gives "ABC Def".
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;

			TextInfo info = culture.TextInfo;

			return info.ToTitleCase(str);
		}
		#endregion

		#region 新功能：parse方法
		/// <summary>
		/// Decimal的扩展TryParse方法增加了支持空的情况接受null，返回true.
		/// </summary>
		/// <param name="str"></param>
		/// <param name="value">如果存在值，则返回出值，否则返回值为null</param>
		/// <returns></returns>
		public static bool ParseDecimal(string str, out Decimal? value) {
			Decimal temp = new Decimal();
			Boolean result = false;
			// Null or empty counts as a valid absent value, returning true with value null.
			// Otherwise TryParse runs under the current culture. On failure the method returns
			// false and value is 0, not null.
			if (string.IsNullOrEmpty(str)) {
				value = null;
				result = true;
			}
			else {
				result = Decimal.TryParse(str, out temp);
				value = temp;
			}
			return result;
		}
		/// <summary>
		/// float的扩展TryParse方法增加了支持空的情况接受null，返回true.
		/// </summary>
		/// <param name="str"></param>
		/// <param name="value">如果存在值，则返回出值，否则返回值为null</param>
		/// <returns></returns>
		public static bool ParseFloat(string str, out float? value) {
			Single temp = 0;
			Boolean result = false;
			// Same contract as ParseDecimal, using Single.TryParse, so a failed parse gives false
			// with value 0.
			if (string.IsNullOrEmpty(str)) {
				value = null;
				result = true;
			}
			else {
				result = Single.TryParse(str, out temp);
				value = temp;
			}
			return result;
		}

		#endregion

		#region 新功能：指定长度和编码的考虑

		/// <summary>
		/// 将长串指定编码方式和尺寸截断处理
		/// </summary>
		/// <param name="text"></param>
		/// <param name="limit"></param>
		/// <param name="encoding"></param>
		/// <returns></returns>
		public static String ProcessText(String text, Int32 limit, Encoding encoding) {
			StringBuilder sb = new StringBuilder();
			Int32 count = 0;
			// Appends characters one at a time while the running encoded byte count stays within
			// limit, and stops at the first character that would exceed it. For example, with
			// UTF-8 and limit 4, "ab中c" gives "ab", since 中 takes three bytes and 2 + 3 > 4. A
			// limit of 0 gives an empty string.
			for (Int32 i = 0; i < text.Length; i++) {
				Int32 length = encoding.GetByteCount(new Char[] { text[i] });
				if (count + length > limit) {
					return sb.ToString();
				}
				count += length;
				sb.Append(text[i]);
			}
			return sb.ToString();
		}
		#endregion 
		
		#endregion

	}
}
