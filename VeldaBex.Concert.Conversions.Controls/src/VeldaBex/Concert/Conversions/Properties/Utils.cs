/*
 * Supplies static helpers for a Windows Forms conversion-tracking editor: lookup tables that map
 * enum values to localized text, display-text extensions for grid cells, URL checks, exception
 * routing to message boxes, and rewriting of formula parameters. The static constructor fills
 * every lookup table once, and the display methods index into those tables, so a key missing from
 * a table throws KeyNotFoundException. Formulas refer to other conversions through bracketed
 * parameters; GetConversionUsers and ConvertFormula scan them with a string FindParam extension
 * that reports bracket positions, and they either match ids or swap ids and names. Generate joins
 * one HTML/JavaScript snippet per conversion, chosen by monitor type and formatted with the
 * advertiser id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using VeldaBex.ApplicationServices;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Common.UI;
using VeldaBex.Concert.Conversions.Extensions;
using VeldaBex.Concert.StringManagement.Conversions;
using VeldaBex.Hosting.TrackingObjectModel;
using DevExpress.Utils;
using System.Reflection;
using VeldaBex.Concert.Conversions.Providers;
using System.Net.Sockets;
using System.Net;
using System.Linq;
using SR2 = VeldaBex.Concert.StringManagement.Crossover.SR;

namespace VeldaBex.Concert.Conversions {

    public static class Utils {

        /// <summary>
        /// The four arithmetic operators, a subset of FormulaChars; the static constructor assigns
        /// a string, so enumerating it yields its characters.
        /// </summary>
        public static IEnumerable<char> FormulaOperators { get; private set; }

        /// <summary>
        /// The operators plus parentheses and the decimal point.
        /// </summary>
        public static IEnumerable<char> FormulaChars { get; private set; }

        /// <summary>
        /// Characters treated as invalid in names; the set includes '[' and ']', the same
        /// characters used as FormulaParamStart and FormulaParamEnd.
        /// </summary>
        public static IEnumerable<char> UnexpectedCharsInName { get; private set; }

        /// <summary>
        /// Opens a formula parameter, as in "[12]*2"; the text between the delimiters is a
        /// conversion id in value form or a conversion name in display form.
        /// </summary>
        public const String FormulaParamStart = "[";

        public const String FormulaParamEnd = "]";

        /// <summary>
        /// Applied to new conversions by CreateDefaultConversion.
        /// </summary>
        public const MonitorType DefaultMonitorType = MonitorType.PV;

        /// <summary>
        /// Also the first key in CookieValidityDescription and the value that
        /// CreateDefaultConversion assigns.
        /// </summary>
        public const int DefaultCookieValidity = 1; // days

        public const int MaxTrackingUrlCount = 20;

        public static readonly int MaxConversionGroupCount = 10;

        /// <summary>
        /// Equal to MaxTrackingUrlCount (20); CanAppendConversion compares a group's step count
        /// against it.
        /// </summary>
        public static readonly int MaxConversionCount = MaxTrackingUrlCount;

        public static readonly int ConversionGroupNameMaxLength = 25;

        public static readonly int ConversionNameMaxLength = 25;

        #region ' Code Template Definition '

        /// <summary>
        /// Composite format string; Generate replaces each {0} with the advertiser id.
        /// </summary>
        private const string _PV_TEMPLATE_SCRIPT =
            @"<noscript><img src=""http://trc.tracker.example/trc/atac/conv.gif?id={0}"" width=""0px"" style=""display:none !important;""/></noscript>
<script type=""text/javascript""><!--
    var dorlano_conv_id = {0};
    //-->
</script>
<script type=""text/javascript"" 
  src=""http://trc.tracker.example/trc/atac/conv.js?id={0}""></script>";

        /// <summary>
        /// Same markup as the PV template.
        /// </summary>
        private const string _UV_TEMPLATE_SCRIPT =
            @"<noscript><img src=""http://trc.tracker.example/trc/atac/conv.gif?id={0}"" width=""0px"" style=""display:none !important;""/></noscript>
<script type=""text/javascript""><!--
    var dorlano_conv_id = {0};
    //-->
</script>
<script type=""text/javascript"" 
  src=""http://trc.tracker.example/trc/atac/conv.js?id={0}""></script>";

        /// <summary>
        /// Braces in the JavaScript are doubled so String.Format emits single braces; an undoubled
        /// brace would make Generate throw FormatException.
        /// </summary>
        private const string _CL_TEMPLATE_SCRIPT =
         @"<noscript><img src=""http://trc.tracker.example/trc/atac/conv.gif?id={0}"" width=""0px"" style=""display:none !important;""/></noscript>
<script type=""text/javascript""><!--
    var dorlano_conv_id = {0};
    //-->
    </script>
<script type=""text/javascript"" src=""http://trc.tracker.example/trc/atac/conv.js?id={0}""></script>
<script type=""text/javascript"" src=""http://ws.tracker.example/web/conv_pro.js""></script>
       <script type =""text/javascript"">
           function Ps_Click(num) {{
               dorlano_conv && dorlano_conv.sendClickEvent(false, num);
           }}
</script>
";

        /// <summary>
        /// Besides the base tag, calls addProductInfo three times with fixed sample arguments and
        /// then sendTracking, running at once through the getOrderInfo() call.
        /// </summary>
        private const string _CV_TEMPLATE_SCRIPT =
 @"<noscript><img src=""http://trc.tracker.example/trc/atac/conv.gif?id={0}"" width=""0px"" style=""display:none !important;""/> </noscript>
<script type=""text/javascript""><!--
       var dorlano_conv_id = {0};
   //-->
</script>
<script type=""text/javascript"" src=""http://trc.tracker.example/trc/atac/conv.js?id={0}""></script>
<script type=""text/javascript"" src=""http://ws.tracker.example/web/conv_pro.js""></script>
<script type=""text/javascript"">
function getOrderInfo() {{
     dorlano_conv &&
                (dorlano_conv.addProductInfo(""订单号"", ""商品号"", ""商品名称"", ""商品金额"").addProductInfo(""订单号"", ""商品号"", ""商品名称"", ""商品金额"").addProductInfo(""订单号"", ""商品号"", ""商品名称"", ""商品金额""),
                  dorlano_conv.sendTracking());
}}
getOrderInfo();
</script>
";

        /// <summary>
        /// Defines trackRegister and calls it right away with fixed sample email and user-id
        /// arguments.
        /// </summary>
        private const string _UI_TEMPLATE_SCRIPT =
 @"<noscript><img src=""http://trc.tracker.example/trc/atac/conv.gif?id={0}"" width=""0px"" style=""display:none !important;""/></noscript>
<script type=""text/javascript""><!--
      var dorlano_conv_id = {0};
//-->
</script>
<script type=""text/javascript"" src=""http://trc.tracker.example/trc/atac/conv.js?id={0}""></script>
<script type=""text/javascript"" src=""http://ws.tracker.example/web/conv_pro.js""></script>
<script type=""text/javascript"">
    function trackRegister(email, uid) {{
        dorlano_conv &&
                (dorlano_conv.setUserInfo(uid, email),
                  dorlano_conv.sendTracking());
     }}    
trackRegister(""Email"", ""注册用户ID"");
</script>
";

        /// <summary>
        /// HTML comment placed before each snippet; {0} is the conversion id, {1} its name and {2}
        /// a URL, which Generate fills with an empty string.
        /// </summary>
        private const string comment = "<!--------" + "----scriptstep Id={0}" + "  Name={1} " + "Url={2}------------>";
        #endregion ' Code Template Definition '

        private static Regex RegexUrl
            = new Regex(@"^https?\:\/\/([0-9a-zA-Z_-]+?\.){1,}[a-zA-Z]{2,}([\?\/]{1,}\S{0,}){0,}$", RegexOptions.Compiled);
        private static Regex RegexIp
            = new Regex(@"^https?\:\/\/(\d{1,3}\.){3}\d{1,3}([\?\/]{1,}\S{0,}){0,}$", RegexOptions.Compiled);

        /// <summary>
        /// Runs once before the first use of Utils; SR.GetString is called here, so every
        /// description keeps the text it resolved at that moment.
        /// </summary>
        static Utils() {
            FormulaChars = @"+-*/().";
            FormulaOperators = @"+-*/";
            UnexpectedCharsInName = @"/\:*<>[]?""|";
            DataSourceTypeDescription = new Dictionary<TrackingDataSourceType, string>();
            DataSourceTypeDescription.Add(TrackingDataSourceType.AFS, SR.GetString("ConversionSourceType_AFS"));
            DataSourceTypeDescription.Add(TrackingDataSourceType.ThirdParty, SR.GetString("ConversionSourceType_ThirdParty"));
            DataSourceTypeDescription.Add(TrackingDataSourceType.Complex, SR.GetString("ConversionSourceType_Complex"));

            TrackingUrlModeDescription = new Dictionary<TrackingUrlModes, string>();
            TrackingUrlModeDescription.Add(TrackingUrlModes.Url, SR.GetString("TrackingUrlMode_Url"));
            TrackingUrlModeDescription.Add(TrackingUrlModes.Regular, SR.GetString("TrackingUrlMode_Regular"));

            MonitorTypeDescription = new Dictionary<MonitorType, string>();
            MonitorTypeDescription.Add(MonitorType.PV, SR.GetString("MonitorType_PV"));
            MonitorTypeDescription.Add(MonitorType.UV, SR.GetString("MonitorType_UV"));
            MonitorTypeDescription.Add(MonitorType.CV, SR.GetString("MonitorType_CV"));
            MonitorTypeDescription.Add(MonitorType.CL, SR.GetString("MonitorType_CL"));
            MonitorTypeDescription.Add(MonitorType.UI, SR.GetString("MonitorType_UI"));

            VerifyStatusDescription = new Dictionary<ConversionStepStatus, string>();
            VerifyStatusDescription.Add(ConversionStepStatus.UnVerified, SR.GetString("VerifyStatus_Unverified"));
            VerifyStatusDescription.Add(ConversionStepStatus.VerifiedPass, SR.GetString("VerifyStatus_VerifiedPass"));
            VerifyStatusDescription.Add(ConversionStepStatus.VerifiedError, SR.GetString("VerifyStatus_VerifiedError"));

            CookieValidityDescription = new Dictionary<int, string>();
            // Keys are day counts: 1 (DefaultCookieValidity), 3, 5, 7, 15 and 30; Dictionary.Add
            // throws on a repeated key, so another entry for 1 would break the constructor.
            CookieValidityDescription.Add(DefaultCookieValidity, SR.GetString("CookieValidityFormat", DefaultCookieValidity));
            CookieValidityDescription.Add(3, SR.GetString("CookieValidityFormat", 3));
            CookieValidityDescription.Add(5, SR.GetString("CookieValidityFormat", 5));
            CookieValidityDescription.Add(7, SR.GetString("CookieValidityFormat", 7));
            CookieValidityDescription.Add(15, SR.GetString("CookieValidityFormat", 15));
            CookieValidityDescription.Add(30, SR.GetString("CookieValidityFormat", 30));

            DomainTypeDescription = new Dictionary<DomainType, string>();
            DomainTypeDescription.Add(DomainType.White, SR.GetString("DomainType_White"));
            DomainTypeDescription.Add(DomainType.Black, SR.GetString("DomainType_Black"));

            ClickIdDescription = new Dictionary<string, string>();
            // Adds the keys "01" through "99", zero-padded to two digits, each mapped to itself;
            // the loop stops before 100.
            for (int i = 1; i < 100; i++) {
                ClickIdDescription.Add(i.ToString("D2"), i.ToString("D2"));
            }

            // IsNetworkException compares exact types, so EndpointNotFoundException needs its own
            // entry even though it derives from CommunicationException.
            NetworkExceptionTypes = new List<Type>() {
                typeof(WebException),
                typeof(SocketException),
                typeof(CommunicationException),
                typeof(EndpointNotFoundException),
                typeof(TimeoutException)
            };

            // For these types the exception's own Message is shown to the user as a warning.
            PromptExceptionTypes = new List<Type>() {
                typeof(LockedAccountHandleException),
                typeof(PermissionDeniedException),
                typeof(ServicePromptException)
            };

            DataSourceTypeToolTips = new Dictionary<TrackingDataSourceType, string>();
            DataSourceTypeToolTips.Add(TrackingDataSourceType.AFS, SR.GetString("ToolTips_DataSourceType_AFS"));
            DataSourceTypeToolTips.Add(TrackingDataSourceType.ThirdParty, SR.GetString("ToolTips_DataSourceType_ThirdParty"));
            DataSourceTypeToolTips.Add(TrackingDataSourceType.Complex, SR.GetString("ToolTips_DataSourceType_Complex"));

        }

        public static Dictionary<TrackingUrlModes, string> TrackingUrlModeDescription { get; private set; }

        public static Dictionary<TrackingDataSourceType, string> DataSourceTypeDescription { get; private set; }

        public static Dictionary<MonitorType, string> MonitorTypeDescription { get; private set; }

        public static Dictionary<ConversionStepStatus, string> VerifyStatusDescription { get; private set; }

        public static Dictionary<Int32, string> CookieValidityDescription { get; private set; }

        public static Dictionary<DomainType, string> DomainTypeDescription { get; private set; }

        public static Dictionary<string, string> ClickIdDescription { get; private set; }

        /// <summary>
        /// ThirdParty is the only value rejected; AFS, Complex and any other value are selectable.
        /// </summary>
        public static bool IsTrackingDataSourceTypeSelectable(TrackingDataSourceType type) {
            return type != TrackingDataSourceType.ThirdParty;
        }

        /// <summary>
        /// Returns null when the exception has been fully reported (network or prompt types), or
        /// for a null input, and returns the exception otherwise, including the security case after
        /// its warning, so the caller can still act on it.
        /// </summary>
        public static Exception HandleException(Form parentForm, Exception ex) {
            if (ex == null) {
                return null;
            }

            // When called off the UI thread, re-runs the method on the form's thread through
            // Invoke, which blocks and passes back the inner call's result.
            if (parentForm != null && parentForm.InvokeRequired) {
                return (Exception)parentForm.Invoke(new Func<Form, Exception, Exception>(HandleException), parentForm, ex);
            }
            if (IsNetworkException(ex)) {
                SimpleMessageBox.Show(parentForm, GetRemotingFailedPrompt(), SR.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            if (IsPromptException(ex)) {
                SimpleMessageBox.Show(parentForm, ex.Message, SR.GetString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            // A message-security failure is reported as a wrong user name or password.
            if (ex is System.ServiceModel.Security.MessageSecurityException) {
                if (ex.InnerException != null && ex.InnerException.Message != null &&
                    String.Equals(ex.InnerException.Message, "invalid password.", StringComparison.InvariantCultureIgnoreCase)) {
                    SimpleMessageBox.Show(parentForm, SR2.GetString("Login_IncorrectUserNameOrPassword"), SR.GetString("Warning"),
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else {
                    SimpleMessageBox.Show(parentForm, SR2.GetString("Login_IncorrectUserNameOrPassword"), SR.GetString("Warning"),
                                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return ex;
        }

        /// <summary>
        /// Contains checks the exact runtime type, so a subclass not listed returns false.
        /// </summary>
        public static bool IsNetworkException(Exception ex) {
            return ex != null && NetworkExceptionTypes.Contains(ex.GetType());
        }

        public static bool IsPromptException(Exception ex) {
            return ex != null && PromptExceptionTypes.Contains(ex.GetType());
        }

        public static IEnumerable<Type> NetworkExceptionTypes { get; private set; }

        public static IEnumerable<Type> PromptExceptionTypes { get; private set; }

        private static String GetRemotingFailedPrompt() {
            String key = "RemoteFailed";
            return SR2.GetString(key);
        }

        /// <summary>
        /// A null array counts as empty; entries are trimmed and blank or null ones dropped, so { "
        /// a ", "", null } yields "a", and two or more remaining URLs yield the multi-URL text.
        /// </summary>
        public static String GetTrackingUrlsDisplayText(this String[] urls) {
            urls = urls ?? new String[] { };
            urls = urls.Select(p => (p ?? string.Empty).Trim()).Where(p => !String.Empty.Equals(p)).ToArray();
            switch (urls.Length) {
                case 0:
                    return SR.GetString("ConversionGrid_NullValue");
                case 1:
                    return urls[0];
                default:
                    return SR.GetString("ConversionGrid_MultiUrls");
            }
        }

        /// <summary>
        /// A null value gives the null-value text; a value is looked up in MonitorTypeDescription
        /// and throws if the static constructor did not add it.
        /// </summary>
        public static String GetMonitorTypeDisplayText(this MonitorType? monitorType) {
            if (monitorType.HasValue) {
                return MonitorTypeDescription[monitorType.Value];
            }
            else {
                return SR.GetString("ConversionGrid_NullValue");
            }
        }

        public static String GetTrackingDataSourceTypeDisplayText(this TrackingDataSourceType? dataSourceType) {
            if (dataSourceType.HasValue) {
                return DataSourceTypeDescription[dataSourceType.Value];
            }
            else {
                return SR.GetString("ConversionGrid_NullValue");
            }
        }

        /// <summary>
        /// Null and zero both show the null-value text; any other day count is formatted, even one
        /// that is not a key in CookieValidityDescription.
        /// </summary>
        public static String GetCookieValidityDisplayText(this Int64? cookieValidity) {
            if (cookieValidity.HasValue && cookieValidity.Value != 0L) {
                return SR.GetString("CookieValidityFormat", cookieValidity.Value);
            }
            else {
                return SR.GetString("ConversionGrid_NullValue");
            }
        }

        /// <summary>
        /// Null is shown as UnVerified.
        /// </summary>
        public static String GetVerifyStatusDisplayText(this ConversionStepStatus? verifyStatus) {
            ConversionStepStatus key = ConversionStepStatus.UnVerified;
            if (verifyStatus.HasValue) {
                key = verifyStatus.Value;
            }

            return VerifyStatusDescription[key];
        }

        /// <summary>
        /// Null or whitespace-only ids show the not-set text; others are returned trimmed.
        /// </summary>
        public static String GetClickIdDisplayText(String clickId) {
            clickId = (clickId ?? String.Empty).Trim();
            if (!string.Empty.Equals(clickId)) {
                return clickId;
            }

            return SR.GetString("ClickIdNotSet");
        }

        /// <summary>
        /// Removes trailing zeros only when the text has a '.', then a trailing '.', so 12.500
        /// gives "12.5%", 100.00 gives "100%", and 100 stays "100%".
        /// </summary>
        public static String GetCoefficientDisplayText(Decimal coefficient) {

            String text = coefficient.ToString();
            if (text.Contains('.')) {
                text = text.TrimEnd('0');
                if (text.EndsWith(".")) {
                    text = text.Remove(text.Length - 1);
                }
            }

            return text + "%";
        }

        public static Boolean IsUrlValid(String urlString) {
            urlString = urlString.ToLowerInvariant();
            if (urlString.IndexOf("http://") != 0 && urlString.IndexOf("https://") != 0) {
                urlString = "http://" + urlString;
            }
            return RegexUrl.IsMatch(urlString) || RegexIp.IsMatch(urlString);
        }

        public static String FormatUrl(String url) {
            if (url != null && url.IndexOf("http://") != 0 && url.IndexOf("https://") != 0) {
                url = "http://" + url;
            }

            return url;
        }

        /// <summary>
        /// Uses reflection over the public instance properties of TrackingConversionStepObject,
        /// passing each value read from the source getter to the target setter; properties lacking
        /// either accessor are skipped.
        /// </summary>
        public static void CopyConversionTo(TrackingConversionStepObject conversion, TrackingConversionStepObject copy) {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty;
            PropertyInfo[] properties = typeof(TrackingConversionStepObject).GetProperties(flags);
            Object[] arguments = new Object[] { };
            foreach (PropertyInfo propertyInfo in properties) {
                if (propertyInfo.CanRead && propertyInfo.CanWrite) {
                    Object value = propertyInfo.GetValue(conversion, arguments);
                    propertyInfo.SetValue(copy, value, arguments);
                }// if
            }// foreach
        }

        /// <summary>
        /// Starts from a default-constructed object, so read-only properties keep their defaults.
        /// </summary>
        public static TrackingConversionStepObject CloneConversion(TrackingConversionStepObject conversion) {
            TrackingConversionStepObject copy = new TrackingConversionStepObject();
            CopyConversionTo(conversion, copy);
            return copy;
        }

        /// <summary>
        /// Returns an empty string for null or empty input; otherwise emits, per conversion, the
        /// header comment, two line breaks, the formatted template and three line breaks.
        /// </summary>
        public static String Generate(Int64 advertiserId, IEnumerable<TrackingConversionStepObject> conversions) {
            if (conversions == null || conversions.Count() == 0) {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            foreach (TrackingConversionStepObject conversion in conversions) {
                String templateScript = string.Empty;
                // A null MonitorType uses the PV template; a value not handled by the switch
                // leaves the template empty, so only the header comment is written.
                if (conversion.MonitorType != null) {
                    switch (conversion.MonitorType) {
                        case MonitorType.CL:
                            templateScript = _CL_TEMPLATE_SCRIPT;
                            break;
                        case MonitorType.CV:
                            templateScript = _CV_TEMPLATE_SCRIPT;
                            break;
                        case MonitorType.PV:
                            templateScript = _PV_TEMPLATE_SCRIPT;
                            break;
                        case MonitorType.UV:
                            templateScript = _UV_TEMPLATE_SCRIPT;
                            break;
                        case MonitorType.UI:
                            templateScript = _UI_TEMPLATE_SCRIPT;
                            break;
                        default:
                            break;
                    }
                }
                else {
                    templateScript = _PV_TEMPLATE_SCRIPT;
                }

                // The URL slot of the header is always filled with an empty string.
                sb.AppendFormat(comment, conversion.Id, conversion.Name, string.Empty);
                sb.AppendLine();
                sb.AppendLine();
                sb.AppendFormat(templateScript, advertiserId);
                sb.AppendLine();
                sb.AppendLine();
                sb.AppendLine();
            }

            return sb.ToString();
        }


        /// <summary>
        /// Group is optional; when given, the new conversion records its id and name. Defaults are
        /// AFS, URL mode, one cookie day, PV and a coefficient of 100, which
        /// GetCoefficientDisplayText shows as "100%".
        /// </summary>
        public static TrackingConversionStepObject CreateDefaultConversion(TrackingConversionObject group) {
            TrackingConversionStepObject conversion = new TrackingConversionStepObject();
            if (group != null) {
                conversion.ParentId = group.Id;
                conversion.ParentName = group.Name;
            }

            conversion.TrackingDataSource = TrackingDataSourceType.AFS;
            conversion.TrackingMode = (Int32)TrackingUrlModes.Url;
            conversion.CookieValidDays = DefaultCookieValidity;
            conversion.MonitorType = DefaultMonitorType;
            conversion.CoefficientOf = 100;
            return conversion;
        }

        public static String ValidateFormula(String formula, String paramStart, String paramEnd) {
            DataTable table = new DataTable();
            Int32 startIndex = 0;
            String param = null;
            while ((param = FindParam(formula, paramStart, paramEnd, startIndex)) != null) {
                // Moves past the closing delimiter of the parameter just found; for "[1]+[2]"
                // startIndex goes 0, 3, 7, and the search from 7 finds nothing.
                startIndex = formula.IndexOf(paramEnd, formula.IndexOf(paramStart, startIndex)) + paramEnd.Length;
            }

            return null;
        }

        /// <summary>
        /// Returns the text between the first paramStart at or after startIndex and the next
        /// paramEnd, or null when either is missing; for "[12]" pos is 0, pos2 is 3, start 1, end
        /// 2, length 2, giving "12", and "[]" gives an empty string.
        /// </summary>
        private static String FindParam(String formula, String paramStart, String paramEnd, Int32 startIndex) {
            Int32 pos = formula.IndexOf(paramStart, startIndex);
            String param = null;
            if (pos >= 0) {
                Int32 pos2 = formula.IndexOf(paramEnd, pos);
                if (pos2 >= 0) {
                    var start = pos + paramStart.Length;
                    var end = pos2 - paramEnd.Length;
                    var length = end - start + 1;
                    param = formula.Substring(start, length);
                }
            }

            return param;
        }

        public static Dictionary<TrackingDataSourceType, String> DataSourceTypeToolTips { get; private set; }

        /// <summary>
        /// Yields the other conversions whose formulas refer to this conversion's id. As an
        /// iterator it runs nothing, not even the null checks, until enumerated; only Complex
        /// sources with a non-blank formula are scanned.
        /// </summary>
        public static IEnumerable<TrackingConversionStepObject> GetConversionUsers(this TrackingConversionStepObject conversion,
                                                                                   IEnumerable<TrackingConversionStepObject> conversions) {
            if (conversion == null || conversions == null) {
                yield break;
            }

            //去掉自身节点。
            conversions = conversions.Except(new[] { conversion });
            IEnumerable<TrackingConversionStepObject> availableConversions
                = conversions.Where(p => p.TrackingDataSource != null &&
                                         p.TrackingDataSource.Value == TrackingDataSourceType.Complex &&
                                         !String.Empty.Equals((p.Formula ?? String.Empty).Trim()));
            foreach (TrackingConversionStepObject p in availableConversions) {
                String formula = p.Formula;
                Int32 j = 0;
                Int32 formulaParamStart;
                Int32 formulaParamEnd;
                while (j < formula.Length &&
                       formula.FindParam(FormulaParamStart, FormulaParamEnd, j, out formulaParamStart, out formulaParamEnd)) {
                    // With the positions of '[' and ']' in "[12]*2" being 0 and 3, paramBegin is
                    // 1, paramEnd 2 and length 2, giving "12".
                    Int32 paramBegin = formulaParamStart + FormulaParamStart.Length;
                    Int32 paramEnd = formulaParamEnd - FormulaParamEnd.Length;
                    Int32 length = paramEnd - paramBegin + 1;

                    String str = formula.Substring(paramBegin, length);
                    Int64 conversionId;
                    // Parameters that are not numbers, such as names, never match; a formula that
                    // cites the id twice yields the same conversion twice.
                    if (Int64.TryParse(str, out conversionId) && conversionId == conversion.Id) {
                        //找到对应的用户节点。
                        yield return p;
                    }

                    // Resumes after the closing delimiter; the loop ends at the end of the formula
                    // or when no further parameter is found.
                    j = formulaParamEnd + FormulaParamEnd.Length;
                }// while
            }// foreach
        }

        /// <summary>
        /// Replaces ids with names: with conversion 12 named "Buy", "[12]*2" becomes "[Buy]*2".
        /// </summary>
        public static String ConvertFormulaToDisplay(this String formula, IEnumerable<TrackingConversionStepObject> availableConversions) {
            return ConvertFormula(formula, availableConversions, ConvertIdToName);
        }

        /// <summary>
        /// Replaces names with ids, ignoring case: "[buy]*2" becomes "[12]*2" when conversion 12 is
        /// named "Buy".
        /// </summary>
        public static String ConvertFormulaToValue(this String formula, IEnumerable<TrackingConversionStepObject> availableConversions) {
            return ConvertFormula(formula, availableConversions, ConvertNameToId);
        }

        /// <summary>
        /// Null becomes empty, and with no conversions the formula comes back unchanged. Otherwise
        /// text between parameters is copied as is, and each parameter is passed through
        /// funcConvert and wrapped again in brackets.
        /// </summary>
        private static String ConvertFormula(String formula,
                                              IEnumerable<TrackingConversionStepObject> availableConversions,
                                              Func<String, IEnumerable<TrackingConversionStepObject>, String> funcConvert) {
            if (formula == null) {
                formula = String.Empty;
            }
            if (availableConversions == null || !availableConversions.Any()) {
                return formula;
            }// if

            StringBuilder builder = new StringBuilder();
            Int32 lastPos = 0;
            while (lastPos < formula.Length) {
                Int32 paramStart;
                Int32 paramEnd;
                if (!formula.FindParam(FormulaParamStart, FormulaParamEnd, lastPos, out paramStart, out paramEnd)) {
                    break;
                }

                // Copies the literal text between the previous parameter and this one.
                builder.Append(formula.Substring(lastPos, paramStart - lastPos));
                Int32 paramNameStart = paramStart + FormulaParamStart.Length;
                Int32 paramNameEnd = paramEnd - FormulaParamEnd.Length;
                String paramName = formula.Substring(paramNameStart, paramNameEnd - paramNameStart + 1);
                String converted = funcConvert(paramName, availableConversions);
                converted = FormulaParamStart + converted + FormulaParamEnd;
                builder.Append(converted);

                lastPos = paramEnd + FormulaParamEnd.Length;
            }// while

            // Appends the rest after the last complete parameter, including any unclosed '['.
            if (lastPos < formula.Length) {
                builder.Append(formula.Substring(lastPos));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Non-numeric or unknown ids are returned as given; if several conversions share an id,
        /// the first wins.
        /// </summary>
        private static String ConvertIdToName(String str, IEnumerable<TrackingConversionStepObject> availableConversions) {
            Int64 conversionId;
            if (Int64.TryParse(str, out conversionId)) {
                TrackingConversionStepObject conversion = availableConversions.FirstOrDefault(p => p.Id == conversionId);
                if (conversion != null) {
                    str = conversion.Name;
                }
            }

            return str;
        }

        /// <summary>
        /// The first conversion whose name matches ignoring case wins; an unmatched name is
        /// returned as given.
        /// </summary>
        private static String ConvertNameToId(String str, IEnumerable<TrackingConversionStepObject> availableConversions) {
            TrackingConversionStepObject conversion
                = availableConversions.FirstOrDefault(p => String.Equals(p.Name, str, StringComparison.InvariantCultureIgnoreCase));
            if (conversion != null) {
                str = conversion.Id.ToString();
            }

            return str;
        }

        /// <summary>
        /// False for a null group; a null Steps array counts as zero steps, so appending is allowed
        /// while there are fewer than 20.
        /// </summary>
        public static bool CanAppendConversion(TrackingConversionObject group) {
            return group != null ? (group.Steps ?? new TrackingConversionStepObject[] { }).Length < MaxConversionCount : false;
        }

        #region ' Introduction tips related '

        /// <summary>
        /// Creates one shared controller on first access, checking again inside the lock so
        /// concurrent callers get the same instance; it shows HTML text, AutoPopDelay is
        /// Int32.MaxValue, and it does not close on click.
        /// </summary>
        public static ToolTipController IntroductionToolTipController {
            get {
                if (introductionToolTipController == null) {
                    lock (typeof(ToolTipController)) {
                        if (introductionToolTipController == null) {
                            introductionToolTipController = new ToolTipController();
                            introductionToolTipController.AllowHtmlText = true;
                            introductionToolTipController.AutoPopDelay = Int32.MaxValue;
                            introductionToolTipController.CloseOnClick = DefaultBoolean.False;
                        }
                    }
                }

                return introductionToolTipController;
            }
        }

        /// <summary>
        /// Stays null until the first read of IntroductionToolTipController.
        /// </summary>
        private static ToolTipController introductionToolTipController;

        #endregion ' Introduction tips related '

    }// end class Utils
}
