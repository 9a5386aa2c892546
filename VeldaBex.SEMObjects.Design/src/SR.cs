/*
 * Supplies localized UI text from one embedded resource set. Keys_SR holds the key names, the
 * shared culture and a single ResourceManager. SR wraps each key it exposes in a static property
 * for fixed text, or in a static method for text with placeholders, and every one of them ends in
 * Keys_SR.GetString. SR keeps no copies of the text: each read asks the ResourceManager again, so
 * a change to Culture shows on the next read. The culture is static and shared by all callers and
 * threads, so setting it once switches every later lookup.
 */
using System.Globalization;
using System.Resources;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Only statics live here. Reading any member calls into Keys_SR, whose ResourceManager is
    /// created before that first lookup uses it.
    /// </summary>
    internal class SR
    {
        /// <summary>
        /// Holds the key strings, the culture and the lookup logic that every SR member funnels
        /// through.
        /// </summary>
        internal class Keys_SR
        {
            /// <summary>
            /// Each key's text equals its constant name and must match the resource entry's name
            /// exactly. ResourceManager compares names case-sensitively unless IgnoreCase is set,
            /// so a case mismatch yields null.
            /// </summary>
            internal const string AccountMonitors_BatchCount_Warning = "AccountMonitors_BatchCount_Warning";
            internal const string DateRange_AllTime = "DateRange_AllTime";
            internal const string DateRange_Custom = "DateRange_Custom";
            internal const string DateRange_LastMonth = "DateRange_LastMonth";
            internal const string DateRange_LastSevenDays = "DateRange_LastSevenDays";
            internal const string DateRange_LastThirtyDays = "DateRange_LastThirtyDays";
            internal const string DateRange_LastYear = "DateRange_LastYear";
            internal const string DateRange_Yesterday = "DateRange_Yesterday";
            internal const string Editor_TextBox_Error_ToolTip = "Editor_TextBox_Error_ToolTip";
            internal const string Editor_TextBox_Error_ToolTip_Comma = "Editor_TextBox_Error_ToolTip_Comma";
            internal const string ErrorDateRangeMsg = "ErrorDateRangeMsg";
            internal const string ErrorInfoView_Caption = "ErrorInfoView_Caption";
            internal const string ExportStatistics = "ExportStatistics";
            internal const string GridView_ToolTip_State_DownloadError = "GridView_ToolTip_State_DownloadError";
            internal const string GridView_ToolTip_State_Locked = "GridView_ToolTip_State_Locked";
            internal const string GridView_ToolTip_State_UploadError = "GridView_ToolTip_State_UploadError";
            internal const string GridView_ToolTip_State_ValidationError = "GridView_ToolTip_State_ValidationError";
            internal const string GridView_ToolTip_State_ValidationWarning = "GridView_ToolTip_State_ValidationWarning";
            internal const string GridView_ToolTip_Status_Changed = "GridView_ToolTip_Status_Changed";
            internal const string GridView_ToolTip_Status_Deleted = "GridView_ToolTip_Status_Deleted";
            internal const string GridView_ToolTip_Status_New = "GridView_ToolTip_Status_New";
            internal const string InputEditor_Validation_Currency = "InputEditor_Validation_Currency";
            internal const string LimitStartDate = "LimitStartDate";
            internal const string LoadingObjects = "LoadingObjects";
            internal const string MaxDataRangeInterval = "MaxDataRangeInterval";
            internal const string MenuItem_Copy = "MenuItem_Copy";
            internal const string MenuItem_Cut = "MenuItem_Cut";
            internal const string MenuItem_FilterText = "MenuItem_FilterText";
            internal const string MenuItem_Paste = "MenuItem_Paste";
            internal const string MenuItem_SelectAll = "MenuItem_SelectAll";
            internal const string MessageBox_Active_Failed = "MessageBox_Active_Failed";
            internal const string MessageBox_Caption_DeleteQuestion = "MessageBox_Caption_DeleteQuestion";
            internal const string MessageBox_Caption_Error = "MessageBox_Caption_Error";
            internal const string MessageBox_Caption_Information = "MessageBox_Caption_Information";
            internal const string MessageBox_Caption_Question = "MessageBox_Caption_Question";
            internal const string MessageBox_Caption_Warning = "MessageBox_Caption_Warning";
            internal const string MessageBox_DeleteFolderWarning = "MessageBox_DeleteFolderWarning";
            internal const string MessageBox_DeleteMonitorWarning = "MessageBox_DeleteMonitorWarning";
            internal const string MessageBox_DeleteWarning = "MessageBox_DeleteWarning";
            internal const string MessageBox_GridView_IsNoColumn = "MessageBox_GridView_IsNoColumn";
            internal const string MessageBox_RevertWarning = "MessageBox_RevertWarning";
            internal const string NeedMoreMemory = "NeedMoreMemory";
            internal const string Parent_Null_Message = "Parent_Null_Message";
            internal const string Parent_Selecter_New_AdGroup_Item_Text = "Parent_Selecter_New_AdGroup_Item_Text";
            internal const string Parent_Selecter_New_Campaign_Item_Text = "Parent_Selecter_New_Campaign_Item_Text";
            internal const string Parent_Selecter_New_Folder_Item_Text = "Parent_Selecter_New_Folder_Item_Text";
            internal const string ParentLocalizer_AdGroup = "ParentLocalizer_AdGroup";
            internal const string ParentLocalizer_Folder = "ParentLocalizer_Folder";
            internal const string ParentLocalizerForm_Caption_AdGroup = "ParentLocalizerForm_Caption_AdGroup";
            internal const string ParentLocalizerForm_Caption_Campaign = "ParentLocalizerForm_Caption_Campaign";
            internal const string ParentLocalizerForm_Caption_Folder = "ParentLocalizerForm_Caption_Folder";
            internal const string Step_IsCanceled = "Step_IsCanceled";
            internal const string SumMultipleDownloadError = "SumMultipleDownloadError";
            internal const string SumMultipleError = "SumMultipleError";
            internal const string SumMultipleUploadError = "SumMultipleUploadError";
            internal const string SumMultipleWarning = "SumMultipleWarning";
            internal const string TaskRunner_Activing = "TaskRunner_Activing";
            internal const string TaskRunner_BeginValidate = "TaskRunner_BeginValidate";
            internal const string TaskRunner_ChangingProperty = "TaskRunner_ChangingProperty";
            internal const string TaskRunner_DeletingObjects = "TaskRunner_DeletingObjects";
            internal const string TaskRunner_GetDuplicateObject = "TaskRunner_GetDuplicateObject";
            internal const string TaskRunner_PastingObjects = "TaskRunner_PastingObjects";
            internal const string TaskRunner_Retriving = "TaskRunner_Retriving";
            internal const string TaskRunner_Reverting = "TaskRunner_Reverting";
            internal const string TaskRunner_ValidatingObject = "TaskRunner_ValidatingObject";
            internal const string To = "To";
            internal const string ToolStripItem_Filter_All = "ToolStripItem_Filter_All";
            internal const string ToolStripItem_Filter_Placement = "ToolStripItem_Filter_Placement";
            internal const string ToolStripItem_Filter_Search = "ToolStripItem_Filter_Search";
            internal const string ToolStripItem_StatisticsView = "ToolStripItem_StatisticsView";
            internal const string ToolStripItem_StatisticsViewText = "ToolStripItem_StatisticsViewText";
            internal const string ToolStripMenuItem_All = "ToolStripMenuItem_All";
            internal const string ToolStripMenuItem_AllDate = "ToolStripMenuItem_AllDate";
            internal const string ToolStripMenuItem_Customize = "ToolStripMenuItem_Customize";
            internal const string ToolStripMenuItem_CustomizeLabel = "ToolStripMenuItem_CustomizeLabel";
            internal const string ToolStripMenuItem_CustomizeRange = "ToolStripMenuItem_CustomizeRange";
            internal const string ToolStripMenuItem_DefaultLabel = "ToolStripMenuItem_DefaultLabel";
            internal const string ToolStripMenuItem_DefaultRange = "ToolStripMenuItem_DefaultRange";
            internal const string ToolStripMenuItem_Filter = "ToolStripMenuItem_Filter";
            internal const string ToolStripMenuItem_Last7Days = "ToolStripMenuItem_Last7Days";
            internal const string ToolStripMenuItem_LastMonth = "ToolStripMenuItem_LastMonth";
            internal const string ToolStripMenuItem_LastWeek = "ToolStripMenuItem_LastWeek";
            internal const string ToolStripMenuItem_NotShowStatistics = "ToolStripMenuItem_NotShowStatistics";
            internal const string ToolStripMenuItem_StatisticsView = "ToolStripMenuItem_StatisticsView";
            internal const string ToolStripMenuItem_ThisMonth = "ToolStripMenuItem_ThisMonth";
            internal const string ToolStripMenuItem_ThisMonth_Invalid = "ToolStripMenuItem_ThisMonth_Invalid";
            internal const string ToolStripMenuItem_Yesterday = "ToolStripMenuItem_Yesterday";
            internal const string Validation_Reason = "Validation_Reason";

            /// <summary>
            /// This is the culture passed to every lookup. While it is null, ResourceManager uses
            /// the calling thread's CurrentUICulture. A culture without matching resources falls
            /// back through its parent cultures to the neutral resources.
            /// </summary>
            internal static CultureInfo Culture
            {
                get { return _culture; }
                set { _culture = value; }
            }

            /// <summary>
            /// Starts null, so each lookup follows the UI culture of whichever thread is asking
            /// until a culture is set here. There is no locking, and a set on one thread affects
            /// lookups on every other thread.
            /// </summary>
            static CultureInfo _culture = null;

            /// <summary>
            /// The base name must equal the embedded resource's manifest name without the
            /// .resources extension. The constructor does not load anything, so a wrong name
            /// surfaces as MissingManifestResourceException at the first GetString call, not here.
            /// </summary>
            internal static ResourceManager resourceManager = new ResourceManager(
                "VeldaBex.SEMObjects.Design.SR.srt",
                typeof(SR).Assembly);

            /// <summary>
            /// Returns the entry for key in _culture after fallback. A key that is absent from
            /// every fallback level gives null rather than an exception. An entry whose value is
            /// not a string throws InvalidOperationException.
            /// </summary>
            internal static string GetString(string key)
            {
                return resourceManager.GetString(key, _culture);
            }

            /// <summary>
            /// Fetches the template with the same culture and fallback as the overload above, then
            /// fills {0}, {1} and so on from args in array order.
            /// </summary>
            internal static string GetString(string key, object[] args)
            {
                string text = resourceManager.GetString(key, _culture);
                // Example with a template of "{0} of {1}" and args {5, 20}: the result is "5 of
                // 20". A null template, which means a missing key, throws ArgumentNullException. A
                // placeholder index at or beyond args.Length throws FormatException. A null
                // element formats as empty text. Numbers and dates in args follow the thread's
                // CurrentCulture rather than Culture, which only selects the template.
                text = string.Format(text, args);
                return text;
            }

        }

        /// <summary>
        /// Forwards to Keys_SR.Culture, so this and Keys_SR.Culture are one stored value; setting
        /// either changes both.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return Keys_SR.Culture; }
            set { Keys_SR.Culture = value; }
        }

        /// <summary>
        /// Every property below calls Keys_SR.GetString on each get, with no backing field. Its
        /// result follows the current Culture, and it is null when the key has no entry. These
        /// properties never run string.Format, so any {0} in their resource text comes back
        /// literally.
        /// </summary>
        internal static string DateRange_AllTime
        {
            get { return Keys_SR.GetString(Keys_SR.DateRange_AllTime); }
        }

        internal static string DateRange_Custom
        {
            get { return Keys_SR.GetString(Keys_SR.DateRange_Custom); }
        }

        internal static string DateRange_LastMonth
        {
            get { return Keys_SR.GetString(Keys_SR.DateRange_LastMonth); }
        }

        internal static string DateRange_LastSevenDays
        {
            get { return Keys_SR.GetString(Keys_SR.DateRange_LastSevenDays); }
        }
        /// <summary>
        /// The lookup uses the constant Keys_SR.DateRange_LastThirtyDays, not the property name, so
        /// renaming this property leaves the text it returns unchanged.
        /// </summary>
        internal static string DateRange_LastThirtyDays
        {
            get { return Keys_SR.GetString(Keys_SR.DateRange_LastThirtyDays); }
        }

        internal static string DateRange_LastYear
        {
            get { return Keys_SR.GetString(Keys_SR.DateRange_LastYear); }
        }

        internal static string DateRange_Yesterday
        {
            get { return Keys_SR.GetString(Keys_SR.DateRange_Yesterday); }
        }

        /// <summary>
        /// This is fixed text. If the resource holds placeholders, callers receive them unfilled
        /// because no arguments are applied.
        /// </summary>
        internal static string Editor_TextBox_Error_ToolTip
        {
            get { return Keys_SR.GetString(Keys_SR.Editor_TextBox_Error_ToolTip); }
        }

        internal static string Editor_TextBox_Error_ToolTip_Comma
        {
            get { return Keys_SR.GetString(Keys_SR.Editor_TextBox_Error_ToolTip_Comma); }
        }

        internal static string ErrorDateRangeMsg
        {
            get { return Keys_SR.GetString(Keys_SR.ErrorDateRangeMsg); }
        }

        internal static string ExportStatistics
        {
            get { return Keys_SR.GetString(Keys_SR.ExportStatistics); }
        }

        internal static string GridView_ToolTip_State_DownloadError
        {
            get { return Keys_SR.GetString(Keys_SR.GridView_ToolTip_State_DownloadError); }
        }

        internal static string GridView_ToolTip_State_Locked
        {
            get { return Keys_SR.GetString(Keys_SR.GridView_ToolTip_State_Locked); }
        }

        internal static string GridView_ToolTip_State_UploadError
        {
            get { return Keys_SR.GetString(Keys_SR.GridView_ToolTip_State_UploadError); }
        }

        internal static string GridView_ToolTip_State_ValidationError
        {
            get { return Keys_SR.GetString(Keys_SR.GridView_ToolTip_State_ValidationError); }
        }

        internal static string GridView_ToolTip_State_ValidationWarning
        {
            get { return Keys_SR.GetString(Keys_SR.GridView_ToolTip_State_ValidationWarning); }
        }

        internal static string GridView_ToolTip_Status_Changed
        {
            get { return Keys_SR.GetString(Keys_SR.GridView_ToolTip_Status_Changed); }
        }

        internal static string GridView_ToolTip_Status_Deleted
        {
            get { return Keys_SR.GetString(Keys_SR.GridView_ToolTip_Status_Deleted); }
        }

        internal static string GridView_ToolTip_Status_New
        {
            get { return Keys_SR.GetString(Keys_SR.GridView_ToolTip_Status_New); }
        }

        /// <summary>
        /// Each read performs a resource lookup, so a caller that shows this text repeatedly can
        /// keep the result in a local.
        /// </summary>
        internal static string LoadingObjects
        {
            get { return Keys_SR.GetString(Keys_SR.LoadingObjects); }
        }

        internal static string MenuItem_Copy
        {
            get { return Keys_SR.GetString(Keys_SR.MenuItem_Copy); }
        }

        internal static string MenuItem_Cut
        {
            get { return Keys_SR.GetString(Keys_SR.MenuItem_Cut); }
        }

        internal static string MenuItem_FilterText
        {
            get { return Keys_SR.GetString(Keys_SR.MenuItem_FilterText); }
        }

        internal static string MenuItem_Paste
        {
            get { return Keys_SR.GetString(Keys_SR.MenuItem_Paste); }
        }

        internal static string MenuItem_SelectAll
        {
            get { return Keys_SR.GetString(Keys_SR.MenuItem_SelectAll); }
        }

        /// <summary>
        /// Plain text with no arguments filled in, despite the message-box name.
        /// </summary>
        internal static string MessageBox_Active_Failed
        {
            get { return Keys_SR.GetString(Keys_SR.MessageBox_Active_Failed); }
        }

        /// <summary>
        /// The four caption properties each look up their own key on every read. A culture change
        /// between reads can therefore give captions in different languages within one dialog.
        /// </summary>
        internal static string MessageBox_Caption_Error
        {
            get { return Keys_SR.GetString(Keys_SR.MessageBox_Caption_Error); }
        }

        internal static string MessageBox_Caption_Information
        {
            get { return Keys_SR.GetString(Keys_SR.MessageBox_Caption_Information); }
        }

        internal static string MessageBox_Caption_Question
        {
            get { return Keys_SR.GetString(Keys_SR.MessageBox_Caption_Question); }
        }

        internal static string MessageBox_Caption_Warning
        {
            get { return Keys_SR.GetString(Keys_SR.MessageBox_Caption_Warning); }
        }

        internal static string MessageBox_GridView_IsNoColumn
        {
            get { return Keys_SR.GetString(Keys_SR.MessageBox_GridView_IsNoColumn); }
        }

        internal static string NeedMoreMemory
        {
            get { return Keys_SR.GetString(Keys_SR.NeedMoreMemory); }
        }
        
        /// <summary>
        /// The three Parent_Selecter texts differ only in their key, and each one reads the culture
        /// independently at the moment it is fetched.
        /// </summary>
        internal static string Parent_Selecter_New_AdGroup_Item_Text
        {
            get { return Keys_SR.GetString(Keys_SR.Parent_Selecter_New_AdGroup_Item_Text); }
        }

        internal static string Parent_Selecter_New_Campaign_Item_Text
        {
            get { return Keys_SR.GetString(Keys_SR.Parent_Selecter_New_Campaign_Item_Text); }
        }

        internal static string Parent_Selecter_New_Folder_Item_Text
        {
            get { return Keys_SR.GetString(Keys_SR.Parent_Selecter_New_Folder_Item_Text); }
        }

        internal static string ParentLocalizer_AdGroup
        {
            get { return Keys_SR.GetString(Keys_SR.ParentLocalizer_AdGroup); }
        }

        internal static string ParentLocalizer_Folder
        {
            get { return Keys_SR.GetString(Keys_SR.ParentLocalizer_Folder); }
        }

        /// <summary>
        /// The caption for each parent kind comes from its own key. The Campaign caption has no
        /// matching ParentLocalizer_ property here, only its form caption.
        /// </summary>
        internal static string ParentLocalizerForm_Caption_AdGroup
        {
            get { return Keys_SR.GetString(Keys_SR.ParentLocalizerForm_Caption_AdGroup); }
        }

        internal static string ParentLocalizerForm_Caption_Campaign
        {
            get { return Keys_SR.GetString(Keys_SR.ParentLocalizerForm_Caption_Campaign); }
        }

        internal static string ParentLocalizerForm_Caption_Folder
        {
            get { return Keys_SR.GetString(Keys_SR.ParentLocalizerForm_Caption_Folder); }
        }

        internal static string Step_IsCanceled
        {
            get { return Keys_SR.GetString(Keys_SR.Step_IsCanceled); }
        }

        /// <summary>
        /// TaskRunner texts may be read off the UI thread. While Culture is null, such a thread
        /// uses its own CurrentUICulture, which can differ from the UI thread's, so an explicit
        /// Culture keeps the two in step.
        /// </summary>
        internal static string TaskRunner_Activing
        {
            get { return Keys_SR.GetString(Keys_SR.TaskRunner_Activing); }
        }

        internal static string TaskRunner_BeginValidate
        {
            get { return Keys_SR.GetString(Keys_SR.TaskRunner_BeginValidate); }
        }

        internal static string TaskRunner_ChangingProperty
        {
            get { return Keys_SR.GetString(Keys_SR.TaskRunner_ChangingProperty); }
        }

        internal static string TaskRunner_DeletingObjects
        {
            get { return Keys_SR.GetString(Keys_SR.TaskRunner_DeletingObjects); }
        }

        internal static string TaskRunner_PastingObjects
        {
            get { return Keys_SR.GetString(Keys_SR.TaskRunner_PastingObjects); }
        }

        internal static string TaskRunner_Retriving
        {
            get { return Keys_SR.GetString(Keys_SR.TaskRunner_Retriving); }
        }

        internal static string TaskRunner_Reverting
        {
            get { return Keys_SR.GetString(Keys_SR.TaskRunner_Reverting); }
        }

        /// <summary>
        /// Single-word text that goes through the same lookup and fallback as every other property.
        /// </summary>
        internal static string To
        {
            get { return Keys_SR.GetString(Keys_SR.To); }
        }

        internal static string ToolStripItem_Filter_All
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripItem_Filter_All); }
        }

        internal static string ToolStripItem_Filter_Placement
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripItem_Filter_Placement); }
        }

        internal static string ToolStripItem_Filter_Search
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripItem_Filter_Search); }
        }

        /// <summary>
        /// Plain counterpart of ToolStripItem_StatisticsViewText further down, which takes a date
        /// argument.
        /// </summary>
        internal static string ToolStripItem_StatisticsView
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripItem_StatisticsView); }
        }
        
        /// <summary>
        /// The ToolStripMenuItem properties each map one key to one text and do not depend on one
        /// another.
        /// </summary>
        internal static string ToolStripMenuItem_All
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_All); }
        }

        internal static string ToolStripMenuItem_AllDate
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_AllDate); }
        }

        internal static string ToolStripMenuItem_Customize
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_Customize); }
        }

        internal static string ToolStripMenuItem_CustomizeLabel
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_CustomizeLabel); }
        }

        internal static string ToolStripMenuItem_CustomizeRange
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_CustomizeRange); }
        }

        internal static string ToolStripMenuItem_DefaultLabel
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_DefaultLabel); }
        }

        internal static string ToolStripMenuItem_DefaultRange
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_DefaultRange); }
        }

        internal static string ToolStripMenuItem_Filter
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_Filter); }
        }

        internal static string ToolStripMenuItem_Last7Days
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_Last7Days); }
        }

        internal static string ToolStripMenuItem_LastMonth
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_LastMonth); }
        }

        internal static string ToolStripMenuItem_LastWeek
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_LastWeek); }
        }

        internal static string ToolStripMenuItem_NotShowStatistics
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_NotShowStatistics); }
        }

        internal static string ToolStripMenuItem_StatisticsView
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_StatisticsView); }
        }

        internal static string ToolStripMenuItem_ThisMonth
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_ThisMonth); }
        }

        /// <summary>
        /// A separate key from ToolStripMenuItem_ThisMonth, so the two texts can be localized
        /// independently.
        /// </summary>
        internal static string ToolStripMenuItem_ThisMonth_Invalid
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_ThisMonth_Invalid); }
        }

        internal static string ToolStripMenuItem_Yesterday
        {
            get { return Keys_SR.GetString(Keys_SR.ToolStripMenuItem_Yesterday); }
        }

        /// <summary>
        /// Last fixed-text property. The members after it take arguments and run string.Format.
        /// </summary>
        internal static string Validation_Reason
        {
            get { return Keys_SR.GetString(Keys_SR.Validation_Reason); }
        }

        /// <summary>
        /// The array order sets the placeholders: selectCount fills {0} and availCount fills {1}.
        /// With a template of "{0}/{1}" and the call (12, 10), the result is "12/10". Swapping the
        /// arguments swaps the numbers in the text.
        /// </summary>
        internal static string AccountMonitors_BatchCount_Warning(object selectCount, object availCount)
        {
            return Keys_SR.GetString(Keys_SR.AccountMonitors_BatchCount_Warning, new object[]{selectCount, availCount});
        }

        /// <summary>
        /// count fills {0}. With a template of "{0} errors" and count 3, the result is "3 errors".
        /// </summary>
        internal static string ErrorInfoView_Caption(object count)
        {
            return Keys_SR.GetString(Keys_SR.ErrorInfoView_Caption, new object[]{count});
        }

        /// <summary>
        /// cellvalue fills {0} as given. Its own ToString, or a format spec in the template,
        /// decides how it appears, and null appears as empty text.
        /// </summary>
        internal static string InputEditor_Validation_Currency(object cellvalue)
        {
            return Keys_SR.GetString(Keys_SR.InputEditor_Validation_Currency, new object[]{cellvalue});
        }

        /// <summary>
        /// date fills {0}. A DateTime is rendered through any format spec in the template, such as
        /// {0:d}, under the thread's CurrentCulture.
        /// </summary>
        internal static string LimitStartDate(object date)
        {
            return Keys_SR.GetString(Keys_SR.LimitStartDate, new object[]{date});
        }

        /// <summary>
        /// days fills {0}. An int of 90 appears as "90", and the template decides the surrounding
        /// words.
        /// </summary>
        internal static string MaxDataRangeInterval(object days)
        {
            return Keys_SR.GetString(Keys_SR.MaxDataRangeInterval, new object[]{days});
        }

        /// <summary>
        /// semObjectType fills {0} through its ToString, so an enum value appears as its member
        /// name.
        /// </summary>
        internal static string MessageBox_Caption_DeleteQuestion(object semObjectType)
        {
            return Keys_SR.GetString(Keys_SR.MessageBox_Caption_DeleteQuestion, new object[]{semObjectType});
        }

        /// <summary>
        /// sep fills {0}, following the same single-argument rule as the other wrappers.
        /// </summary>
        internal static string MessageBox_DeleteFolderWarning(object sep)
        {
            return Keys_SR.GetString(Keys_SR.MessageBox_DeleteFolderWarning, new object[]{sep});
        }

        /// <summary>
        /// sep fills {0}, in the same shape as MessageBox_DeleteFolderWarning above.
        /// </summary>
        internal static string MessageBox_DeleteMonitorWarning(object sep)
        {
            return Keys_SR.GetString(Keys_SR.MessageBox_DeleteMonitorWarning, new object[]{sep});
        }

        /// <summary>
        /// objectType fills {0}. If the key is missing, string.Format receives a null template and
        /// throws.
        /// </summary>
        internal static string MessageBox_DeleteWarning(object objectType)
        {
            return Keys_SR.GetString(Keys_SR.MessageBox_DeleteWarning, new object[]{objectType});
        }

        /// <summary>
        /// objectType fills {0}, in the same argument shape as MessageBox_DeleteWarning.
        /// </summary>
        internal static string MessageBox_RevertWarning(object objectType)
        {
            return Keys_SR.GetString(Keys_SR.MessageBox_RevertWarning, new object[]{objectType});
        }

        /// <summary>
        /// parentTypeName fills {0}. The text is built only when this method is called.
        /// </summary>
        internal static string Parent_Null_Message(object parentTypeName)
        {
            return Keys_SR.GetString(Keys_SR.Parent_Null_Message, new object[]{parentTypeName});
        }

        /// <summary>
        /// semobjectType fills {0} and count fills {1}. The four SumMultiple methods share this
        /// order, so a language that puts the count first writes {1} before {0} in its template
        /// rather than callers swapping arguments.
        /// </summary>
        internal static string SumMultipleDownloadError(object semobjectType, object count)
        {
            return Keys_SR.GetString(Keys_SR.SumMultipleDownloadError, new object[]{semobjectType, count});
        }

        /// <summary>
        /// This method uses the same two-argument order as SumMultipleDownloadError: type in {0},
        /// count in {1}.
        /// </summary>
        internal static string SumMultipleError(object semobjectType, object count)
        {
            return Keys_SR.GetString(Keys_SR.SumMultipleError, new object[]{semobjectType, count});
        }

        /// <summary>
        /// Type goes in {0} and count in {1}, the same order as SumMultipleDownloadError.
        /// </summary>
        internal static string SumMultipleUploadError(object semobjectType, object count)
        {
            return Keys_SR.GetString(Keys_SR.SumMultipleUploadError, new object[]{semobjectType, count});
        }

        /// <summary>
        /// Type goes in {0} and count in {1}, the same order as SumMultipleDownloadError.
        /// </summary>
        internal static string SumMultipleWarning(object semobjectType, object count)
        {
            return Keys_SR.GetString(Keys_SR.SumMultipleWarning, new object[]{semobjectType, count});
        }

        /// <summary>
        /// objName fills {0}, and its ToString supplies the text.
        /// </summary>
        internal static string TaskRunner_GetDuplicateObject(object objName)
        {
            return Keys_SR.GetString(Keys_SR.TaskRunner_GetDuplicateObject, new object[]{objName});
        }

        /// <summary>
        /// objName fills {0}. A template with {1} would throw FormatException, since only one
        /// argument is passed.
        /// </summary>
        internal static string TaskRunner_ValidatingObject(object objName)
        {
            return Keys_SR.GetString(Keys_SR.TaskRunner_ValidatingObject, new object[]{objName});
        }

        /// <summary>
        /// date fills {0}, with formatting under CurrentCulture and the template only chosen by
        /// Culture.
        /// </summary>
        internal static string ToolStripItem_StatisticsViewText(object date)
        {
            return Keys_SR.GetString(Keys_SR.ToolStripItem_StatisticsViewText, new object[]{date});
        }
    }
}
