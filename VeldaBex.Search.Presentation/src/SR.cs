namespace VeldaBex.Search.Presentation
{
    using System;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the string resources of this assembly. Every text is looked up when
    /// its member is read, never cached here, so a change to Culture takes effect on the next read.
    /// Members taking an argument insert it into the resource text; the others return the text as
    /// stored.
    /// </summary>
    internal class SR
    {
        /// <summary>
        /// Holds the resource key constants together with the shared ResourceManager and culture.
        /// Each constant's value must equal a resource name exactly, because lookups match names by
        /// ordinal comparison and a misspelt key only shows up at run time.
        /// </summary>
        public class Keys
        {
            /// <summary>String resource key for property: ‘CommonWarning’.</summary>
            public const string CommonWarning = "CommonWarning";

            /// <summary>String resource key for property: ‘ControlExceptionTitle’.</summary>
            public const string ControlExceptionTitle = "ControlExceptionTitle";

            /// <summary>String resource key for property: ‘CalendarInputDateTimeIsInvalid’.</summary>
            public const string CalendarInputDateTimeIsInvalid = "CalendarInputDateTimeIsInvalid";

            /// <summary>String resource key for property: ‘StartDataLessThanEndDataError’.</summary>
            public const string StartDataLessThanEndDataError = "StartDataLessThanEndDataError";

            /// <summary>String resource key for property: ‘ImageComboboxDrawModeNotSupported’.</summary>
            public const string ImageComboboxDrawModeNotSupported = "ImageComboboxDrawModeNotSupported";

            /// <summary>String resource key for property: ‘DateRange_Month_January’.</summary>
            public const string DateRange_Month_January = "DateRange_Month_January";

            /// <summary>String resource key for property: ‘DateRange_Month_February’.</summary>
            public const string DateRange_Month_February = "DateRange_Month_February";

            /// <summary>String resource key for property: ‘DateRange_Month_March’.</summary>
            public const string DateRange_Month_March = "DateRange_Month_March";

            /// <summary>String resource key for property: ‘DateRange_Month_April’.</summary>
            public const string DateRange_Month_April = "DateRange_Month_April";

            /// <summary>String resource key for property: ‘DateRange_Month_May’.</summary>
            public const string DateRange_Month_May = "DateRange_Month_May";

            /// <summary>String resource key for property: ‘DateRange_Month_June’.</summary>
            public const string DateRange_Month_June = "DateRange_Month_June";

            /// <summary>String resource key for property: ‘DateRange_Month_July’.</summary>
            public const string DateRange_Month_July = "DateRange_Month_July";

            /// <summary>String resource key for property: ‘DateRange_Month_August’.</summary>
            public const string DateRange_Month_August = "DateRange_Month_August";

            /// <summary>String resource key for property: ‘DateRange_Month_September’.</summary>
            public const string DateRange_Month_September = "DateRange_Month_September";

            /// <summary>String resource key for property: ‘DateRange_Month_October’.</summary>
            public const string DateRange_Month_October = "DateRange_Month_October";

            /// <summary>String resource key for property: ‘DateRange_Month_November’.</summary>
            public const string DateRange_Month_November = "DateRange_Month_November";

            /// <summary>String resource key for property: ‘DateRange_Month_December’.</summary>
            public const string DateRange_Month_December = "DateRange_Month_December";

            /// <summary>String resource key for property: ‘DateRange_Yesterday’.</summary>
            public const string DateRange_Yesterday = "DateRange_Yesterday";

            /// <summary>String resource key for property: ‘DateRange_Today’.</summary>
            public const string DateRange_Today = "DateRange_Today";

            /// <summary>String resource key for property: ‘DateRange_LastThreeDays’.</summary>
            public const string DateRange_LastThreeDays = "DateRange_LastThreeDays";

            /// <summary>String resource key for property: ‘DateRange_LastSevenDays’.</summary>
            public const string DateRange_LastSevenDays = "DateRange_LastSevenDays";

            /// <summary>String resource key for property: ‘DateRange_LastThirtyDays’.</summary>
            public const string DateRange_LastThirtyDays = "DateRange_LastThirtyDays";

            /// <summary>String resource key for property: ‘DateRange_ThisWeek’.</summary>
            public const string DateRange_ThisWeek = "DateRange_ThisWeek";

            /// <summary>String resource key for property: ‘DateRange_LastWeek’.</summary>
            public const string DateRange_LastWeek = "DateRange_LastWeek";

            /// <summary>String resource key for property: ‘DateRange_LastBusinessWeek’.</summary>
            public const string DateRange_LastBusinessWeek = "DateRange_LastBusinessWeek";

            /// <summary>String resource key for property: ‘DateRange_ThisMonth’.</summary>
            public const string DateRange_ThisMonth = "DateRange_ThisMonth";

            /// <summary>String resource key for property: ‘DateRange_LastMonth’.</summary>
            public const string DateRange_LastMonth = "DateRange_LastMonth";

            /// <summary>String resource key for property: ‘DateRange_AllTime’.</summary>
            public const string DateRange_AllTime = "DateRange_AllTime";

            /// <summary>String resource key for property: ‘DateRange_Custom’.</summary>
            public const string DateRange_Custom = "DateRange_Custom";

            /// <summary>String resource key for property: ‘DateRange_ThisYear’.</summary>
            public const string DateRange_ThisYear = "DateRange_ThisYear";

            /// <summary>String resource key for property: ‘DateRange_LastYear’.</summary>
            public const string DateRange_LastYear = "DateRange_LastYear";

            /// <summary>String resource key for property: ‘DateRange_ThisQuarter’.</summary>
            public const string DateRange_ThisQuarter = "DateRange_ThisQuarter";

            /// <summary>String resource key for property: ‘DateRange_LastQuarter’.</summary>
            public const string DateRange_LastQuarter = "DateRange_LastQuarter";

            /// <summary>String resource key for property: ‘DateType_Daily’.</summary>
            public const string DateType_Daily = "DateType_Daily";

            /// <summary>String resource key for property: ‘DateType_Weekly’.</summary>
            public const string DateType_Weekly = "DateType_Weekly";

            /// <summary>String resource key for property: ‘DateType_Monthly’.</summary>
            public const string DateType_Monthly = "DateType_Monthly";

            /// <summary>String resource key for property: ‘DateType_Quarterly’.</summary>
            public const string DateType_Quarterly = "DateType_Quarterly";

            /// <summary>String resource key for property: ‘DateType_Yearly’.</summary>
            public const string DateType_Yearly = "DateType_Yearly";

            /// <summary>String resource key for property: ‘DateType_Summary’.</summary>
            public const string DateType_Summary = "DateType_Summary";

            /// <summary>String resource key for property: ‘MicrosoftUserToolTipText’.</summary>
            public const string MicrosoftUserToolTipText = "MicrosoftUserToolTipText";

            /// <summary>String resource key for property: ‘MicrosoftAccountToolTipText’.</summary>
            public const string MicrosoftAccountToolTipText = "MicrosoftAccountToolTipText";

            /// <summary>String resource key for property: ‘MicrosoftCampaignToolTipText’.</summary>
            public const string MicrosoftCampaignToolTipText = "MicrosoftCampaignToolTipText";

            /// <summary>String resource key for property: ‘MicrosoftOrderToolTipText’.</summary>
            public const string MicrosoftOrderToolTipText = "MicrosoftOrderToolTipText";

            /// <summary>String resource key for property: ‘MicrosoftAdToolTipText’.</summary>
            public const string MicrosoftAdToolTipText = "MicrosoftAdToolTipText";

            /// <summary>String resource key for property: ‘GoogleUserToolTipText’.</summary>
            public const string GoogleUserToolTipText = "GoogleUserToolTipText";

            /// <summary>String resource key for property: ‘GoogleAccountToolTipText’.</summary>
            public const string GoogleAccountToolTipText = "GoogleAccountToolTipText";

            /// <summary>String resource key for property: ‘GoogleCampaignToolTipText’.</summary>
            public const string GoogleCampaignToolTipText = "GoogleCampaignToolTipText";

            /// <summary>String resource key for property: ‘GoogleOrderToolTipText’.</summary>
            public const string GoogleOrderToolTipText = "GoogleOrderToolTipText";

            /// <summary>String resource key for property: ‘GoogleAdToolTipText’.</summary>
            public const string GoogleAdToolTipText = "GoogleAdToolTipText";

            /// <summary>String resource key for property: ‘SageMessageBox_OK’.</summary>
            public const string SageMessageBox_OK = "SageMessageBox_OK";

            /// <summary>String resource key for property: ‘SageMessageBox_Abort’.</summary>
            public const string SageMessageBox_Abort = "SageMessageBox_Abort";

            /// <summary>String resource key for property: ‘SageMessageBox_Retry’.</summary>
            public const string SageMessageBox_Retry = "SageMessageBox_Retry";

            /// <summary>String resource key for property: ‘SageMessageBox_Ignore’.</summary>
            public const string SageMessageBox_Ignore = "SageMessageBox_Ignore";

            /// <summary>String resource key for property: ‘SageMessageBox_Cancel’.</summary>
            public const string SageMessageBox_Cancel = "SageMessageBox_Cancel";

            /// <summary>String resource key for property: ‘SageMessageBox_Yes’.</summary>
            public const string SageMessageBox_Yes = "SageMessageBox_Yes";

            /// <summary>String resource key for property: ‘SageMessageBox_No’.</summary>
            public const string SageMessageBox_No = "SageMessageBox_No";

            /// <summary>String resource key for property: ‘NullableDateTimeEditor_NullDate’.</summary>
            public const string NullableDateTimeEditor_NullDate = "NullableDateTimeEditor_NullDate";

            /// <summary>String resource key for property: ‘LoadDataView_IsLoading’.</summary>
            public const string LoadDataView_IsLoading = "LoadDataView_IsLoading";

            /// <summary>String resource key for property: ‘StartDataLessThanMinDateTime’.</summary>
            public const string StartDataLessThanMinDateTime = "StartDataLessThanMinDateTime";

            /// <summary>String resource key for property: ‘EndDataGreaterThanMaxDateTime’.</summary>
            public const string EndDataGreaterThanMaxDateTime = "EndDataGreaterThanMaxDateTime";

            /// <summary>String resource key for property: ‘DateRangePicker_Separating_Character’.</summary>
            public const string DateRangePicker_Separating_Character = "DateRangePicker_Separating_Character";

            /// <summary>
            /// The base name is the full type name of SR, so the compiled resources must be
            /// embedded as that name plus ".resources" in the assembly that defines SR. If the
            /// namespace or class is renamed without renaming the resource file, GetString throws
            /// MissingManifestResourceException on first use. The field is static, so one manager
            /// and its loaded resource sets are shared by every caller.
            /// </summary>
            private static ResourceManager resourceManager = new ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);
            /// <summary>
            /// Null means "no override": ResourceManager then resolves against the calling thread's
            /// CurrentUICulture. A non-null value forces one culture for all threads, since the
            /// field is static and shared.
            /// </summary>
            private static CultureInfo _culture = null;

            /// <summary>
            /// A private constructor keeps Keys from being instantiated; it is used only through
            /// its constants and static members.
            /// </summary>
            private Keys()
            {
            }

            /// <summary>
            /// Setting this changes which localized text is returned for every later lookup on
            /// every thread. Reads and writes are not synchronized, so a change made while another
            /// thread is reading texts may or may not be seen by it immediately.
            /// </summary>
            public static CultureInfo Culture
            {
                get
                {
                    return _culture;
                }
                set
                {
                    _culture = value;
                }
            }

            /// <summary>
            /// Returns the text for the key in the override culture, or in the thread's UI culture
            /// when no override is set. Missing translations fall back through parent cultures to
            /// the neutral resources. If the key exists nowhere, the result is null rather than an
            /// exception, so a caller can end up showing an empty label.
            /// </summary>
            public static string GetString(string key)
            {
                return resourceManager.GetString(key, _culture);
            }

            /// <summary>
            /// Used by every member that takes a value. The resource text is treated as a composite
            /// format string that is expected to contain exactly one placeholder, {0}.
            /// </summary>
            public static string GetString(string key, object arg0)
            {
                // The text is chosen by the override culture, but the argument is formatted with
                // the thread's CurrentCulture. A date passed in already as a string is inserted
                // unchanged, whereas other value types would follow CurrentCulture. If the key is
                // missing, the null format makes string.Format throw ArgumentNullException. If the
                // translated text uses {1} or higher, or contains an unescaped brace, it throws
                // FormatException. A null arg0 is inserted as an empty string.
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), new object[] { arg0 });
            }
        }
        /// <summary>
        /// Protected so that SR cannot be created from outside, but can still be derived from. All
        /// members are static.
        /// </summary>
        protected SR()
        {
        }

        /// <summary>
        /// Overrides the current thread’s CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        public static CultureInfo Culture
        {
            // Forwards to the single static field in Keys, so SR.Culture and SR.Keys.Culture
            // always hold the same value.
            get { return Keys.Culture; }
            set { Keys.Culture = value; }
        }

        /// <summary>
        /// The properties below pass literal key strings that repeat the values of the Keys
        /// constants. Renaming a resource means updating the resource file, the constant and the
        /// literal, or the property quietly returns null.
        /// </summary>
        public static string CommonWarning
        {
            get { return Keys.GetString("CommonWarning"); }
        }

        public static string ControlExceptionTitle
        {
            get { return Keys.GetString("ControlExceptionTitle"); }
        }

        public static string CalendarInputDateTimeIsInvalid
        {
            get { return Keys.GetString("CalendarInputDateTimeIsInvalid"); }
        }

        /// <summary>
        /// The key spells "Data" where a date is meant. It must stay spelt this way to match the
        /// stored resource name.
        /// </summary>
        public static string StartDataLessThanEndDataError
        {
            get { return Keys.GetString("StartDataLessThanEndDataError"); }
        }

        /// <summary>
        /// The resource text must contain {0}, which receives name. The name is inserted as given,
        /// with no quoting or escaping.
        /// </summary>
        public static string ImageComboboxDrawModeNotSupported(string name)
        {
            return Keys.GetString("ImageComboboxDrawModeNotSupported", name);
        }

        /// <summary>
        /// The twelve month labels come from the resources rather than from
        /// CultureInfo.DateTimeFormat. They therefore follow the translation files, not the
        /// platform's month names for the culture.
        /// </summary>
        public static string DateRange_Month_January
        {
            get { return Keys.GetString("DateRange_Month_January"); }
        }

        public static string DateRange_Month_February
        {
            get { return Keys.GetString("DateRange_Month_February"); }
        }

        public static string DateRange_Month_March
        {
            get { return Keys.GetString("DateRange_Month_March"); }
        }

        public static string DateRange_Month_April
        {
            get { return Keys.GetString("DateRange_Month_April"); }
        }

        public static string DateRange_Month_May
        {
            get { return Keys.GetString("DateRange_Month_May"); }
        }

        public static string DateRange_Month_June
        {
            get { return Keys.GetString("DateRange_Month_June"); }
        }

        public static string DateRange_Month_July
        {
            get { return Keys.GetString("DateRange_Month_July"); }
        }

        public static string DateRange_Month_August
        {
            get { return Keys.GetString("DateRange_Month_August"); }
        }

        public static string DateRange_Month_September
        {
            get { return Keys.GetString("DateRange_Month_September"); }
        }

        public static string DateRange_Month_October
        {
            get { return Keys.GetString("DateRange_Month_October"); }
        }

        public static string DateRange_Month_November
        {
            get { return Keys.GetString("DateRange_Month_November"); }
        }

        public static string DateRange_Month_December
        {
            get { return Keys.GetString("DateRange_Month_December"); }
        }

        /// <summary>
        /// Labels only. The date ranges they describe are computed elsewhere, so a translation can
        /// change the wording but not the dates covered.
        /// </summary>
        public static string DateRange_Yesterday
        {
            get { return Keys.GetString("DateRange_Yesterday"); }
        }

        public static string DateRange_Today
        {
            get { return Keys.GetString("DateRange_Today"); }
        }

        public static string DateRange_LastThreeDays
        {
            get { return Keys.GetString("DateRange_LastThreeDays"); }
        }

        public static string DateRange_LastSevenDays
        {
            get { return Keys.GetString("DateRange_LastSevenDays"); }
        }

        public static string DateRange_LastThirtyDays
        {
            get { return Keys.GetString("DateRange_LastThirtyDays"); }
        }

        public static string DateRange_ThisWeek
        {
            get { return Keys.GetString("DateRange_ThisWeek"); }
        }

        public static string DateRange_LastWeek
        {
            get { return Keys.GetString("DateRange_LastWeek"); }
        }

        public static string DateRange_LastBusinessWeek
        {
            get { return Keys.GetString("DateRange_LastBusinessWeek"); }
        }

        public static string DateRange_ThisMonth
        {
            get { return Keys.GetString("DateRange_ThisMonth"); }
        }

        public static string DateRange_LastMonth
        {
            get { return Keys.GetString("DateRange_LastMonth"); }
        }

        public static string DateRange_AllTime
        {
            get { return Keys.GetString("DateRange_AllTime"); }
        }

        public static string DateRange_Custom
        {
            get { return Keys.GetString("DateRange_Custom"); }
        }

        public static string DateRange_ThisYear
        {
            get { return Keys.GetString("DateRange_ThisYear"); }
        }

        public static string DateRange_LastYear
        {
            get { return Keys.GetString("DateRange_LastYear"); }
        }

        public static string DateRange_ThisQuarter
        {
            get { return Keys.GetString("DateRange_ThisQuarter"); }
        }

        public static string DateRange_LastQuarter
        {
            get { return Keys.GetString("DateRange_LastQuarter"); }
        }

        /// <summary>
        /// Labels for the reporting period granularities. The same lookup and fallback rules apply
        /// as for the date range labels.
        /// </summary>
        public static string DateType_Daily
        {
            get { return Keys.GetString("DateType_Daily"); }
        }

        public static string DateType_Weekly
        {
            get { return Keys.GetString("DateType_Weekly"); }
        }

        public static string DateType_Monthly
        {
            get { return Keys.GetString("DateType_Monthly"); }
        }

        public static string DateType_Quarterly
        {
            get { return Keys.GetString("DateType_Quarterly"); }
        }

        public static string DateType_Yearly
        {
            get { return Keys.GetString("DateType_Yearly"); }
        }

        public static string DateType_Summary
        {
            get { return Keys.GetString("DateType_Summary"); }
        }

        /// <summary>
        /// Each tooltip member formats one name into a resource text containing {0}. The Microsoft
        /// and Google variants use separate keys, so each platform's wording can be translated
        /// independently. The resource names must keep matching the Keys constants.
        /// </summary>
        public static string MicrosoftUserToolTipText(string name)
        {
            return Keys.GetString("MicrosoftUserToolTipText", name);
        }

        public static string MicrosoftAccountToolTipText(string name)
        {
            return Keys.GetString("MicrosoftAccountToolTipText", name);
        }

        public static string MicrosoftCampaignToolTipText(string name)
        {
            return Keys.GetString("MicrosoftCampaignToolTipText", name);
        }

        public static string MicrosoftOrderToolTipText(string name)
        {
            return Keys.GetString("MicrosoftOrderToolTipText", name);
        }

        public static string MicrosoftAdToolTipText(string name)
        {
            return Keys.GetString("MicrosoftAdToolTipText", name);
        }

        public static string GoogleUserToolTipText(string name)
        {
            return Keys.GetString("GoogleUserToolTipText", name);
        }

        public static string GoogleAccountToolTipText(string name)
        {
            return Keys.GetString("GoogleAccountToolTipText", name);
        }

        public static string GoogleCampaignToolTipText(string name)
        {
            return Keys.GetString("GoogleCampaignToolTipText", name);
        }

        public static string GoogleOrderToolTipText(string name)
        {
            return Keys.GetString("GoogleOrderToolTipText", name);
        }

        public static string GoogleAdToolTipText(string name)
        {
            return Keys.GetString("GoogleAdToolTipText", name);
        }

        /// <summary>
        /// Button captions for the message box. Because they come from the resources instead of the
        /// system's own captions, a missing translation falls back to the neutral resource text
        /// rather than to the operating system's language.
        /// </summary>
        public static string SageMessageBox_OK
        {
            get { return Keys.GetString("SageMessageBox_OK"); }
        }

        public static string SageMessageBox_Abort
        {
            get { return Keys.GetString("SageMessageBox_Abort"); }
        }

        public static string SageMessageBox_Retry
        {
            get { return Keys.GetString("SageMessageBox_Retry"); }
        }

        public static string SageMessageBox_Ignore
        {
            get { return Keys.GetString("SageMessageBox_Ignore"); }
        }

        public static string SageMessageBox_Cancel
        {
            get { return Keys.GetString("SageMessageBox_Cancel"); }
        }

        public static string SageMessageBox_Yes
        {
            get { return Keys.GetString("SageMessageBox_Yes"); }
        }

        public static string SageMessageBox_No
        {
            get { return Keys.GetString("SageMessageBox_No"); }
        }

        /// <summary>
        /// The text shown by the date editor when no date is set. If the key is missing, the
        /// property returns null.
        /// </summary>
        public static string NullableDateTimeEditor_NullDate
        {
            get { return Keys.GetString("NullableDateTimeEditor_NullDate"); }
        }

        public static string LoadDataView_IsLoading
        {
            get { return Keys.GetString("LoadDataView_IsLoading"); }
        }

        /// <summary>
        /// minDate is a string the caller has already formatted, so the date format in the message
        /// is decided by the caller, not by this class or by the Culture setting.
        /// </summary>
        public static string StartDataLessThanMinDateTime(string minDate)
        {
            return Keys.GetString("StartDataLessThanMinDateTime", minDate);
        }

        /// <summary>
        /// The same rules as the minimum date message apply: one {0} placeholder, and the caller's
        /// preformatted maxDate is inserted unchanged.
        /// </summary>
        public static string EndDataGreaterThanMaxDateTime(string maxDate)
        {
            return Keys.GetString("EndDataGreaterThanMaxDateTime", maxDate);
        }

        /// <summary>
        /// Returns a string, not a char, so a translation may use several characters as the
        /// separator. Any code that splits or joins on it must use the whole string.
        /// </summary>
        public static string DateRangePicker_Separating_Character
        {
            get { return Keys.GetString("DateRangePicker_Separating_Character"); }
        }
    }
}
