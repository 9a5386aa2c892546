/*
 * Supplies every piece of user-facing text for this UI as a static member, each backed by a named
 * entry in string resources embedded in the assembly that defines SR. Every property or method
 * passes a constant from the nested Keys class to a Keys.GetString overload. That overload reads
 * the entry through one shared ResourceManager, using the culture held in a single static field.
 * SR.Culture and Keys.Culture both read and write that field, so a change made through either
 * applies to every later lookup on every thread. While the field is null, each lookup uses the
 * calling thread's current UI culture. SR caches nothing, so each property read does a fresh
 * lookup, and members that take arguments also run string.Format on the template they retrieve.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace veldaBex.Search.RankHelper.UI
{
    /// <summary>
    /// With no access modifier the class is internal, so these accessors and the nested Keys
    /// constants can be reached only from inside this assembly. It has no instance fields; all of
    /// its behaviour lives in static members that forward to Keys.
    /// </summary>
    class SR
    {
        /// <summary>
        /// Being protected, this constructor stops outside code from writing new SR() but still
        /// lets a derived class compile. Since no instance members exist, an instance would carry
        /// no data, and every caller goes through the static members.
        /// </summary>
        protected SR()
        {
        }

        // Provides access to the Culture used for the constant resource accessors
        public static CultureInfo Culture
        {
            // Reads the one static field that lives in Keys. SR keeps no copy of its own, so
            // SR.Culture and SR.Keys.Culture always return the same object.
            get { return SR.Keys.Culture; }
            // Assigning a culture here affects every later lookup on all threads, because the
            // backing field is static and not per thread. Assigning null returns lookups to each
            // thread's CultureInfo.CurrentUICulture. Text already shown in controls does not
            // change until it is read again.
            set { SR.Keys.Culture = value; }
        }

        /// <summary>
        /// Each text property works like this one. The getter runs on every read and calls the
        /// key-only Keys.GetString, which applies no formatting. If neither the chosen culture nor
        /// any fallback culture has an entry under the key, the property returns null instead of
        /// throwing.
        /// </summary>
        public static string UserSetting_ShowAlert
        {
            // Example of the lookup order: with Culture set to "de-DE", the manager first looks
            // for this key in de-DE resources, then in de, then in the neutral resources embedded
            // beside SR, and returns the first match it finds.
            get { return Keys.GetString(Keys.UserSetting_ShowAlert); }
        }

        public static string UserSetting_CrawlSetting_Version
        {
            // Version and Value are two separate entries, each found by its own key. Changing the
            // text of one in the resources leaves the other unchanged, and no code here keeps them
            // consistent.
            get { return Keys.GetString(Keys.UserSetting_CrawlSetting_Version); }
        }

        public static string UserSetting_CrawlSetting_Value
        {
            get { return Keys.GetString(Keys.UserSetting_CrawlSetting_Value); }
        }

        /// <summary>
        /// Both negative-keyword settings are plain lookups. The Rank variant has its own key, so a
        /// missing translation for one of them does not affect the other.
        /// </summary>
        public static string UserSetting_ShowNegativeKeywords
        {
            get { return Keys.GetString(Keys.UserSetting_ShowNegativeKeywords); }
        }

        public static string UserSetting_ShowNegativeKeywordsRank
        {
            get { return Keys.GetString(Keys.UserSetting_ShowNegativeKeywordsRank); }
        }

        /// <summary>
        /// Two-argument accessor: filename fills {0} and description fills {1} in the stored
        /// template. A template written as "Cannot open {0}: {1}" with "a.csv" and "denied" yields
        /// "Cannot open a.csv: denied". A template that omits {1} silently drops the description,
        /// and one that refers to {2} throws FormatException.
        /// </summary>
        public static string FileOpenError(string filename, string description)
        {
            // The template is chosen by the Culture field, but string.Format here formats with
            // CultureInfo.CurrentCulture. A null filename or description becomes empty text. If
            // the key has no entry, the null template makes string.Format throw
            // ArgumentNullException.
            return Keys.GetString(Keys.FileOpenError, filename, description);
        }

        /// <summary>
        /// The int count is boxed to object and goes through the single-argument GetString. If the
        /// template contains {0:N0}, then 12345 formats as "12,345" when the current culture is
        /// en-US and as "12.345" when it is de-DE.
        /// </summary>
        public static string ProgressMessage(int iterationCount)
        {
            // Number formatting follows CultureInfo.CurrentCulture, not the Culture field. If
            // Culture is set to a language that differs from the thread's culture, the words and
            // the digit grouping in this message can come from two different cultures.
            return Keys.GetString(Keys.ProgressMessage, iterationCount);
        }

        public static string MessageBox_Error_Tip
        {
            // The three Tip properties are fetched as plain strings and are not formatted here.
            // Any braces in the stored text reach the caller unchanged.
            get { return Keys.GetString(Keys.MessageBox_Error_Tip); }
        }

        public static string MessageBox_Infomation_Tip
        {
            get { return Keys.GetString(Keys.MessageBox_Infomation_Tip); }
        }

        public static string MessageBox_Question_Tip
        {
            get { return Keys.GetString(Keys.MessageBox_Question_Tip); }
        }

        public static string MessageBox_Information_QuitWithTaskRunning
        {
            // The running-task quit text and the plain quit text are two independent keys. A
            // caller picks one of them, and nothing in this class decides which applies.
            get { return Keys.GetString(Keys.MessageBox_Information_QuitWithTaskRunning); }
        }

        public static string MessageBox_Information_Quit
        {
            get { return Keys.GetString(Keys.MessageBox_Information_Quit); }
        }

        public static string MessageBox_Confirm_DeleteTask
        {
            // The delete confirmation for an idle task and the one for a running task are separate
            // entries. Each can be worded or translated without touching the other.
            get { return Keys.GetString(Keys.MessageBox_Confirm_DeleteTask); }
        }

        public static string MessageBox_Confirm_DeleteRunningTask
        {
            get { return Keys.GetString(Keys.MessageBox_Confirm_DeleteRunningTask); }
        }

        /// <summary>
        /// This key is separate from Wizard_Validate_SingleSchedule_EndBigThanStart further down,
        /// even though the names are alike. Editing one resource entry does not change the text
        /// shown through the other property.
        /// </summary>
        public static string MessageBox_Error_EndBigThanStart
        {
            get { return Keys.GetString(Keys.MessageBox_Error_EndBigThanStart); }
        }

        public static string MessageBox_Error_NotValidSchedule
        {
            get { return Keys.GetString(Keys.MessageBox_Error_NotValidSchedule); }
        }

        /// <summary>
        /// The returned text comes straight from the resources. Any detail about why the code could
        /// not be fetched has to be added by the caller, because this member takes no arguments.
        /// </summary>
        public static string MessageBox_Error_Login_CannotGetVCode
        {
            get { return Keys.GetString(Keys.MessageBox_Error_Login_CannotGetVCode); }
        }

        /// <summary>
        /// This message is a plain lookup. The count of tasks that counts as too many is not known
        /// or checked by this class.
        /// </summary>
        public static string MessageBox_StartTask_TooManyTasks
        {
            get { return Keys.GetString(Keys.MessageBox_StartTask_TooManyTasks); }
        }

        /// <summary>
        /// The key text matches the property name exactly, including "LastTas". The resource entry
        /// must therefore carry this same spelling, or the lookup returns null.
        /// </summary>
        public static string MessageBox_StartTask_LastTasCanBeRun_ButtonText
        {
            get { return Keys.GetString(Keys.MessageBox_StartTask_LastTasCanBeRun_ButtonText); }
        }

        /// <summary>
        /// The CSV error body and its _Title are two keys, so a caller can use one for the dialog
        /// text and the other for the caption. Both resolve under the same Culture value at the
        /// moment each one is read.
        /// </summary>
        public static string MessageBox_ImportKeywords_CSVFileError
        {
            get { return Keys.GetString(Keys.MessageBox_ImportKeywords_CSVFileError); }
        }

        public static string MessageBox_ImportKeywords_CSVFileError_Title
        {
            get { return Keys.GetString(Keys.MessageBox_ImportKeywords_CSVFileError_Title); }
        }

        /// <summary>
        /// Like the other import messages, this one takes no file name. If the stored text holds a
        /// {0} placeholder, it comes back literally, because the key-only GetString never formats.
        /// </summary>
        public static string MessageBox_ImportKeywords_ReadFileError
        {
            get { return Keys.GetString(Keys.MessageBox_ImportKeywords_ReadFileError); }
        }

        public static string MessageBox_ImportKeywords_NoData
        {
            get { return Keys.GetString(Keys.MessageBox_ImportKeywords_NoData); }
        }

        /// <summary>
        /// The tooltip is read fresh on every access. A control that copied it once keeps the old
        /// language after Culture changes, until the control reads the property again.
        /// </summary>
        public static string MessageBox_ImportKeywords_ToolTip
        {
            get { return Keys.GetString(Keys.MessageBox_ImportKeywords_ToolTip); }
        }

        /// <summary>
        /// This key starts with Error_ rather than MessageBox_, but it is fetched in exactly the
        /// same way. The prefix has no effect on the lookup.
        /// </summary>
        public static string Error_RunTask_NoKeywords
        {
            get { return Keys.GetString(Keys.Error_RunTask_NoKeywords); }
        }

        /// <summary>
        /// Plain lookup, returned as is with no formatting.
        /// </summary>
        public static string MessageBox_UpdateTask_Failed
        {
            get { return Keys.GetString(Keys.MessageBox_UpdateTask_Failed); }
        }


        /// <summary>
        /// Each of the AddKeywords output texts below is returned unformatted, unlike
        /// ProgressMessage. A caller that needs a count in the text must pass the returned template
        /// to string.Format itself, or any placeholders stay visible.
        /// </summary>
        public static string AddKeywords_Output_SearchKeywordsCount
        {
            get { return Keys.GetString(Keys.AddKeywords_Output_SearchKeywordsCount); }
        }

        public static string AddKeywords_Output_FileMatchKeywordsCount
        {
            get { return Keys.GetString(Keys.AddKeywords_Output_FileMatchKeywordsCount); }
        }

        /// <summary>
        /// The MatchFailed variant has its own key. It is not built by adding a suffix to the
        /// FileMatchKeywordsCount text; the two are separate resource entries.
        /// </summary>
        public static string AddKeywords_Output_FileMatchKeywordsCount_MatchFailed
        {
            get { return Keys.GetString(Keys.AddKeywords_Output_FileMatchKeywordsCount_MatchFailed); }
        }

        /// <summary>
        /// The Repeated and Limit variants of the added-count text are separate keys, so each
        /// wording is chosen by whichever property the caller reads.
        /// </summary>
        public static string AddKeywords_Output_AddedKeywordsCount_Repeated
        {
            get { return Keys.GetString(Keys.AddKeywords_Output_AddedKeywordsCount_Repeated); }
        }

        public static string AddKeywords_Output_AddedKeywordsCount
        {
            get { return Keys.GetString(Keys.AddKeywords_Output_AddedKeywordsCount); }
        }

        /// <summary>
        /// The number in this key name is only part of the key string. This class neither enforces
        /// nor supplies any limit; it just returns the stored text.
        /// </summary>
        public static string AddKeywords_Failed_KeywordsLimited2000
        {
            get { return Keys.GetString(Keys.AddKeywords_Failed_KeywordsLimited2000); }
        }

        public static string AddKeywords_Output_AddedKeywordsCount_Limit
        {
            get { return Keys.GetString(Keys.AddKeywords_Output_AddedKeywordsCount_Limit); }
        }

        /// <summary>
        /// Plain lookup, returned unformatted.
        /// </summary>
        public static string KeywordState_SelectColumns
        {
            get { return Keys.GetString(Keys.KeywordState_SelectColumns); }
        }

        public static string TaskInfo_SelectedKeywords
        {
            get { return Keys.GetString(Keys.TaskInfo_SelectedKeywords); }
        }

        /// <summary>
        /// The key keeps the spelling "Nagative" exactly as written in its constant. The resource
        /// entry must match that spelling for the lookup to succeed.
        /// </summary>
        public static string TaskInfo_NagativeKeywords
        {
            get { return Keys.GetString(Keys.TaskInfo_NagativeKeywords); }
        }

        /// <summary>
        /// Every AutoPositionStatus property from here on is a separate lookup with a key equal to
        /// its name. Nothing in this class ties these properties to enumeration values, so adding a
        /// status means adding both a property and a Keys constant with matching text.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_Create
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_Create); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_Reading
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_Reading); }
        }

        /// <summary>
        /// Finished and Success are two distinct keys. Their texts may be the same or different,
        /// depending entirely on the resource entries.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_Finished
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_Finished); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_Success
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_Success); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_Failure
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_Failure); }
        }

        /// <summary>
        /// This InvalidArea key is not the one used by Position_InvalidArea or
        /// RealTimeError_InvalidArea. The three can carry different wording.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_InvalidArea
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_InvalidArea); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_NoImpression
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_NoImpression); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_OverTheLimited
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_OverTheLimited); }
        }

        /// <summary>
        /// Plain lookup, returned unformatted.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_PositionFailed
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_PositionFailed); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_Unstable
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_Unstable); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_SuggestBid
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_SuggestBid); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_SuggestRank
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_SuggestRank); }
        }

        /// <summary>
        /// The TimeOut and UnableAccessServer status texts have counterparts among the ErrorMessage
        /// properties, but those use different keys. Changing the wording of one pair does not
        /// update the other.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_TimeOut
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_TimeOut); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_UnableAccessServer
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_UnableAccessServer); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_UnableExpected
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_UnableExpected); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_UploadFailed
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_UploadFailed); }
        }

        /// <summary>
        /// Plain lookup, returned unformatted.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_BidProtection
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_BidProtection); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_OverTheMinBid
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_OverTheMinBid); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_NegativeKeyword
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_NegativeKeyword); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_PauseKeyword
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_PauseKeyword); }
        }

        /// <summary>
        /// The account-level and campaign-level budget texts are independent entries, each looked
        /// up under the current Culture value at the moment it is read.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_AccountBudgetOut
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_AccountBudgetOut); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_CampaignBudgetOut
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_CampaignBudgetOut); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_CampaignPending
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_CampaignPending); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_CampaignPaused
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_CampaignPaused); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_AdgroupPaused
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_AdgroupPaused); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_AdAllInvalid
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_AdAllInvalid); }
        }

        /// <summary>
        /// Each keyword review-state text below is a separate key. The
        /// EnumerationDisplayText_KeywordStatus properties further down are also distinct, so the
        /// two families can word the same state differently.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_KeywordDisapproved
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_KeywordDisapproved); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_KeywordInvalidSearch
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_KeywordInvalidSearch); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_KeywordToBeActivated
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_KeywordToBeActivated); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_KeywordUnderReview
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_KeywordUnderReview); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_KeywordLowSearchVolume
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_KeywordLowSearchVolume); }
        }

        /// <summary>
        /// The three IdNotExist texts take no identifier. Any id the caller wants to show has to be
        /// added outside this class.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_CampaignIdNotExist
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_CampaignIdNotExist); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_AdgroupIdNotExist
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_AdgroupIdNotExist); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_KeywordIdNotExist
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_KeywordIdNotExist); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_StatusProtection
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_StatusProtection); }
        }

        public static string EnumerationDisplayText_AutoPositionStatus_InvalidDeviceType
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_InvalidDeviceType); }
        }

        /// <summary>
        /// The key keeps "SeachInvild" exactly as written in its constant, so the resource entry
        /// has to use that same spelling.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_LimitedSeachInvild
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_LimitedSeachInvild); }
        }

        /// <summary>
        /// Last of the AutoPositionStatus texts. It is fetched like the others, with no formatting.
        /// </summary>
        public static string EnumerationDisplayText_AutoPositionStatus_NetworkBroken
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoPositionStatus_NetworkBroken); }
        }

        /// <summary>
        /// The "Tigger" spelling is part of both keys in this pair and must be matched exactly by
        /// the resource entries.
        /// </summary>
        public static string EnumerationDisplayText_TiggerType_Automatic
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_TiggerType_Automatic); }
        }

        public static string EnumerationDisplayText_TiggerType_Manual
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_TiggerType_Manual); }
        }

        /// <summary>
        /// These two task-status texts are separate from TaskStatus_Running and TaskStatus_Stopped,
        /// which use their own keys further down.
        /// </summary>
        public static string EnumerationDisplayText_TaskStatus_Active
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_TaskStatus_Active); }
        }

        public static string EnumerationDisplayText_TaskStatus_Pause
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_TaskStatus_Pause); }
        }

        /// <summary>
        /// The TaskRunStatus texts are four independent lookups. Reading and Running are different
        /// keys even though their names are close.
        /// </summary>
        public static string EnumerationDisplayText_TaskRunStatus_Failure
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_TaskRunStatus_Failure); }
        }

        public static string EnumerationDisplayText_TaskRunStatus_Finished
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_TaskRunStatus_Finished); }
        }

        public static string EnumerationDisplayText_TaskRunStatus_Reading
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_TaskRunStatus_Reading); }
        }

        public static string EnumerationDisplayText_TaskRunStatus_Running
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_TaskRunStatus_Running); }
        }

        /// <summary>
        /// The auto-bid model text, and the BidStepModel texts that follow, are single lookups with
        /// no parameters.
        /// </summary>
        public static string EnumerationDisplayText_AutoBidModel_AdjustmentAndReview
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_AutoBidModel_AdjustmentAndReview); }
        }

        public static string EnumerationDisplayText_BidStepModel_FiveXSpeed
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_BidStepModel_FiveXSpeed); }
        }

        public static string EnumerationDisplayText_BidStepModel_TenXSpeed
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_BidStepModel_TenXSpeed); }
        }

        /// <summary>
        /// The EnumerationDisplayText SpillModel keys are not the same as the shorter SpillModel_
        /// keys near the end of the class. Each family has its own four resource entries.
        /// </summary>
        public static string EnumerationDisplayText_SpillModel_Keep
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_SpillModel_Keep); }
        }

        public static string EnumerationDisplayText_SpillModel_Rollback
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_SpillModel_Rollback); }
        }

        public static string EnumerationDisplayText_SpillModel_RollbackAndSuggestion
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_SpillModel_RollbackAndSuggestion); }
        }

        public static string EnumerationDisplayText_SpillModel_Optimal
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_SpillModel_Optimal); }
        }

        /// <summary>
        /// These four ReachedPositionHandleType texts are duplicated in name by a second family
        /// without the EnumerationDisplayText prefix. The two families look up different entries.
        /// </summary>
        public static string EnumerationDisplayText_ReachedPositionHandleType_NoSkip
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_ReachedPositionHandleType_NoSkip); }
        }

        public static string EnumerationDisplayText_ReachedPositionHandleType_EqualRank
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_ReachedPositionHandleType_EqualRank); }
        }

        public static string EnumerationDisplayText_ReachedPositionHandleType_GreaterRank
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_ReachedPositionHandleType_GreaterRank); }
        }

        public static string EnumerationDisplayText_ReachedPositionHandleType_GreaterAndEqualRank
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_ReachedPositionHandleType_GreaterAndEqualRank); }
        }

        /// <summary>
        /// Each Epsilon display text here is independent of the Epsilon_Exact, Epsilon_Normal and
        /// Epsilon_MaxError properties further down, which read other keys.
        /// </summary>
        public static string EnumerationDisplayText_Epsilon_Exact
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_Epsilon_Exact); }
        }

        public static string EnumerationDisplayText_Epsilon_Normal
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_Epsilon_Normal); }
        }

        public static string EnumerationDisplayText_Epsilon_MaxError
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_Epsilon_MaxError); }
        }

        /// <summary>
        /// The key uses "Abroad" as written. It is not the KeywordSelection filter key for Broad,
        /// so the two can show different wording.
        /// </summary>
        public static string EnumerationDisplayText_MatchType_Abroad
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_MatchType_Abroad); }
        }

        public static string EnumerationDisplayText_MatchType_Phrase
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_MatchType_Phrase); }
        }

        /// <summary>
        /// The Phrase and Phrase_ExtractMatch texts are two separate keys. Neither is built from
        /// the other.
        /// </summary>
        public static string EnumerationDisplayText_MatchType_Phrase_ExtractMatch
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_MatchType_Phrase_ExtractMatch); }
        }

        public static string EnumerationDisplayText_MatchType_Exact
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_MatchType_Exact); }
        }

        /// <summary>
        /// The seven KeywordStatus display texts, starting here, are plain lookups in key order.
        /// None takes an argument.
        /// </summary>
        public static string EnumerationDisplayText_KeywordStatus_Valid
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_KeywordStatus_Valid); }
        }

        public static string EnumerationDisplayText_KeywordStatus_Pause
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_KeywordStatus_Pause); }
        }

        public static string EnumerationDisplayText_KeywordStatus_Inappropriate
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_KeywordStatus_Inappropriate); }
        }

        public static string EnumerationDisplayText_KeywordStatus_InvalidSearch
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_KeywordStatus_InvalidSearch); }
        }

        /// <summary>
        /// Plain lookup, returned unformatted.
        /// </summary>
        public static string EnumerationDisplayText_KeywordStatus_Inactive
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_KeywordStatus_Inactive); }
        }

        public static string EnumerationDisplayText_KeywordStatus_Approving
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_KeywordStatus_Approving); }
        }

        public static string EnumerationDisplayText_KeywordStatus_LowerSearch
        {
            get { return Keys.GetString(Keys.EnumerationDisplayText_KeywordStatus_LowerSearch); }
        }

        /// <summary>
        /// The AutoRunMode texts share suffixes with the ScheduleType texts further down, such as
        /// FixedTimes, SinglePeriod and MultiPeriods. They still read separate entries.
        /// </summary>
        public static string AutoRunMode_Manual
        {
            get { return Keys.GetString(Keys.AutoRunMode_Manual); }
        }

        public static string AutoRunMode_FixedTimes
        {
            get { return Keys.GetString(Keys.AutoRunMode_FixedTimes); }
        }

        public static string AutoRunMode_SinglePeriod
        {
            get { return Keys.GetString(Keys.AutoRunMode_SinglePeriod); }
        }

        public static string AutoRunMode_MultiPeriods
        {
            get { return Keys.GetString(Keys.AutoRunMode_MultiPeriods); }
        }

        /// <summary>
        /// The TaskRunResult texts are individual keys. The Sync and CookieCheck variants are not
        /// assembled from the base Failed or Canceled text.
        /// </summary>
        public static string TaskRunResult_Failed
        {
            get { return Keys.GetString(Keys.TaskRunResult_Failed); }
        }

        public static string TaskRunResult_Canceled
        {
            get { return Keys.GetString(Keys.TaskRunResult_Canceled); }
        }

        public static string TaskRunResult_Succeed
        {
            get { return Keys.GetString(Keys.TaskRunResult_Succeed); }
        }

        public static string TaskRunResult_SyncCanceled
        {
            get { return Keys.GetString(Keys.TaskRunResult_SyncCanceled); }
        }

        public static string TaskRunResult_SyncFailed
        {
            get { return Keys.GetString(Keys.TaskRunResult_SyncFailed); }
        }

        public static string TaskRunResult_CookieCheckFailed
        {
            get { return Keys.GetString(Keys.TaskRunResult_CookieCheckFailed); }
        }

        /// <summary>
        /// The two running-rate texts are plain lookups.
        /// </summary>
        public static string RunningRateType_Manual
        {
            get { return Keys.GetString(Keys.RunningRateType_Manual); }
        }

        public static string RunningRateType_EveryDay
        {
            get { return Keys.GetString(Keys.RunningRateType_EveryDay); }
        }

        /// <summary>
        /// If this text holds placeholders for a score, they come back unfilled, because the
        /// key-only GetString does not format.
        /// </summary>
        public static string QualityScoreDisplayText
        {
            get { return Keys.GetString(Keys.QualityScoreDisplayText); }
        }

        /// <summary>
        /// The Edit and Preview link texts are two keys, so a control can switch its label by
        /// reading the other property.
        /// </summary>
        public static string KeywordSelectionSettingControl_LinkText_Edit
        {
            get { return Keys.GetString(Keys.KeywordSelectionSettingControl_LinkText_Edit); }
        }

        public static string KeywordSelectionSettingControl_LinkText_Preview
        {
            get { return Keys.GetString(Keys.KeywordSelectionSettingControl_LinkText_Preview); }
        }

        /// <summary>
        /// The two keyword warnings are fixed strings. Any condition for showing them, such as the
        /// score value or match type, is checked by the caller.
        /// </summary>
        public static string KeywordWarning_QualityScore_One
        {
            get { return Keys.GetString(Keys.KeywordWarning_QualityScore_One); }
        }

        public static string KeywordWarning_MatchType_Broad
        {
            get { return Keys.GetString(Keys.KeywordWarning_MatchType_Broad); }
        }

        /// <summary>
        /// The five Target texts are independent lookups. TargetNature sits beside the four
        /// directional ones but uses its own key.
        /// </summary>
        public static string TargetLeft
        {
            get { return Keys.GetString(Keys.TargetLeft); }
        }

        public static string TargetRight
        {
            get { return Keys.GetString(Keys.TargetRight); }
        }

        public static string TargetBottom
        {
            get { return Keys.GetString(Keys.TargetBottom); }
        }

        public static string TargetTop
        {
            get { return Keys.GetString(Keys.TargetTop); }
        }

        public static string TargetNature
        {
            get { return Keys.GetString(Keys.TargetNature); }
        }

        /// <summary>
        /// The Position_ texts cover several outcomes of a position request. Each reads its own key
        /// and returns the stored text unchanged.
        /// </summary>
        public static string Position_GettingPosition
        {
            get { return Keys.GetString(Keys.Position_GettingPosition); }
        }

        public static string Position_NoImpression
        {
            get { return Keys.GetString(Keys.Position_NoImpression); }
        }

        public static string Position_NoValue
        {
            get { return Keys.GetString(Keys.Position_NoValue); }
        }

        public static string Position_GetFailed
        {
            get { return Keys.GetString(Keys.Position_GetFailed); }
        }

        public static string Position_InvalidArea
        {
            get { return Keys.GetString(Keys.Position_InvalidArea); }
        }

        /// <summary>
        /// VisitBusy and NetworkError here are separate from RealTimeError_VisitBusy and
        /// RealTimeError_NetworkError, which read other entries.
        /// </summary>
        public static string Position_VisitBusy
        {
            get { return Keys.GetString(Keys.Position_VisitBusy); }
        }

        public static string Position_NetworkError
        {
            get { return Keys.GetString(Keys.Position_NetworkError); }
        }

        public static string Position_NotAdPosition
        {
            get { return Keys.GetString(Keys.Position_NotAdPosition); }
        }

        public static string Position_NoDomains
        {
            get { return Keys.GetString(Keys.Position_NoDomains); }
        }

        /// <summary>
        /// Plain lookup, returned unformatted.
        /// </summary>
        public static string Position_TokenInvalid
        {
            get { return Keys.GetString(Keys.Position_TokenInvalid); }
        }

        /// <summary>
        /// NotSet and the plain TargetPosition text are two keys. If the TargetPosition text
        /// carries a placeholder for a position, the caller must format it.
        /// </summary>
        public static string TargetPosition_NotSet
        {
            get { return Keys.GetString(Keys.TargetPosition_NotSet); }
        }

        public static string TargetPosition
        {
            get { return Keys.GetString(Keys.TargetPosition); }
        }

        /// <summary>
        /// These four RealTimeError texts form a second family alongside the Position_ errors, each
        /// with its own resource entries.
        /// </summary>
        public static string RealTimeError_GetFailed
        {
            get { return Keys.GetString(Keys.RealTimeError_GetFailed); }
        }

        public static string RealTimeError_NetworkError
        {
            get { return Keys.GetString(Keys.RealTimeError_NetworkError); }
        }

        public static string RealTimeError_VisitBusy
        {
            get { return Keys.GetString(Keys.RealTimeError_VisitBusy); }
        }

        public static string RealTimeError_InvalidArea
        {
            get { return Keys.GetString(Keys.RealTimeError_InvalidArea); }
        }

        /// <summary>
        /// Plain lookups for the three schedule kinds, independent of the AutoRunMode keys above.
        /// </summary>
        public static string ScheduleType_FixedTimes
        {
            get { return Keys.GetString(Keys.ScheduleType_FixedTimes); }
        }

        public static string ScheduleType_SinglePeriod
        {
            get { return Keys.GetString(Keys.ScheduleType_SinglePeriod); }
        }

        public static string ScheduleType_MultiPeriods
        {
            get { return Keys.GetString(Keys.ScheduleType_MultiPeriods); }
        }

        /// <summary>
        /// The name says Format, but this property returns the raw stored text and never formats
        /// it. A caller must apply string.Format, or any {0}-style placeholder appears literally in
        /// the task name.
        /// </summary>
        public static string TaskNameFormat
        {
            get { return Keys.GetString(Keys.TaskNameFormat); }
        }

        /// <summary>
        /// The four ErrorMessage texts take no arguments. The key "ErrorMessageUnKonwError" keeps
        /// its spelling, and the resource entry must match it.
        /// </summary>
        public static string ErrorMessageInvalidToken
        {
            get { return Keys.GetString(Keys.ErrorMessageInvalidToken); }
        }

        public static string ErrorMessageTimeOut
        {
            get { return Keys.GetString(Keys.ErrorMessageTimeOut); }
        }

        public static string ErrorMessageUnableAccessServer
        {
            get { return Keys.GetString(Keys.ErrorMessageUnableAccessServer); }
        }

        public static string ErrorMessageUnKonwError
        {
            get { return Keys.GetString(Keys.ErrorMessageUnKonwError); }
        }

        /// <summary>
        /// The log texts are returned raw. If PriceChangeLog or TaskFailedLog contain placeholders
        /// for values, the caller supplies them.
        /// </summary>
        public static string PriceChangeLog
        {
            get { return Keys.GetString(Keys.PriceChangeLog); }
        }

        public static string TaskFailedLog
        {
            get { return Keys.GetString(Keys.TaskFailedLog); }
        }

        /// <summary>
        /// These log texts are returned as raw templates. If one of them is passed to
        /// DateTime.ToString or TimeSpan.ToString as a format, the characters stored in the
        /// resources decide the output, and an invalid TimeSpan format throws FormatException.
        /// </summary>
        public static string Log_Popup_SummaryTimeFormat
        {
            get { return Keys.GetString(Keys.Log_Popup_SummaryTimeFormat); }
        }

        public static string Log_Popup_SummaryTimeSpanFormat
        {
            get { return Keys.GetString(Keys.Log_Popup_SummaryTimeSpanFormat); }
        }

        public static string Log_SummaryTimeSpanFormat
        {
            get { return Keys.GetString(Keys.Log_SummaryTimeSpanFormat); }
        }

        /// <summary>
        /// The two export titles are separate keys, so the real-time export and the history summary
        /// export can be captioned independently.
        /// </summary>
        public static string Export_Title_RealTime
        {
            get { return Keys.GetString(Keys.Export_Title_RealTime); }
        }

        public static string Export_Title_HistoryLogSummary
        {
            get { return Keys.GetString(Keys.Export_Title_HistoryLogSummary); }
        }

        /// <summary>
        /// This Values text is returned as a single string. Any splitting into individual items is
        /// left to the caller, and this class applies no separator.
        /// </summary>
        public static string CheckedComboBox_QualityScore_Values
        {
            get { return Keys.GetString(Keys.CheckedComboBox_QualityScore_Values); }
        }

        public static string CheckedComboBox_QualityScore_DisplayText
        {
            get { return Keys.GetString(Keys.CheckedComboBox_QualityScore_DisplayText); }
        }

        /// <summary>
        /// Display texts for the checked combo boxes. They are plain lookups with no formatting.
        /// </summary>
        public static string CheckedComboBox_KeywordStatus_DisplayText
        {
            get { return Keys.GetString(Keys.CheckedComboBox_KeywordStatus_DisplayText); }
        }

        /// <summary>
        /// The keyword-selection counts and statistics are returned unformatted, so any numbers
        /// they show have to be filled in by the caller.
        /// </summary>
        public static string Wizard_KeywordSelection_NegativeKeywordsCount
        {
            get { return Keys.GetString(Keys.Wizard_KeywordSelection_NegativeKeywordsCount); }
        }

        public static string Wizard_KeywordSelection_Statistic
        {
            get { return Keys.GetString(Keys.Wizard_KeywordSelection_Statistic); }
        }

        /// <summary>
        /// Create and Modify are two keys for the same finish button. The caller chooses which one
        /// to read based on the wizard mode.
        /// </summary>
        public static string Wizard_FinishButtonText_Create
        {
            get { return Keys.GetString(Keys.Wizard_FinishButtonText_Create); }
        }

        public static string Wizard_FinishButtonText_Modify
        {
            get { return Keys.GetString(Keys.Wizard_FinishButtonText_Modify); }
        }

        public static string Wizard_Error_NoKeywordsSelected
        {
            get { return Keys.GetString(Keys.Wizard_Error_NoKeywordsSelected); }
        }

        /// <summary>
        /// Each wizard page below has a Text key, an Edit_Text key and an Introduction key, and
        /// each of these is a separate lookup.
        /// </summary>
        public static string Wizard_KeywordSelection_Text
        {
            get { return Keys.GetString(Keys.Wizard_KeywordSelection_Text); }
        }

        public static string Wizard_KeywordSelection_Edit_Text
        {
            get { return Keys.GetString(Keys.Wizard_KeywordSelection_Edit_Text); }
        }

        public static string Wizard_KeywordSelection_Introduction
        {
            get { return Keys.GetString(Keys.Wizard_KeywordSelection_Introduction); }
        }

        public static string Wizard_TaskSetting_Text
        {
            get { return Keys.GetString(Keys.Wizard_TaskSetting_Text); }
        }

        public static string Wizard_TaskSetting_Edit_Text
        {
            get { return Keys.GetString(Keys.Wizard_TaskSetting_Edit_Text); }
        }

        public static string Wizard_TaskSetting_Introduction
        {
            get { return Keys.GetString(Keys.Wizard_TaskSetting_Introduction); }
        }

        /// <summary>
        /// The "Schedlue" spelling is part of these three keys and has to match the resource
        /// entries exactly.
        /// </summary>
        public static string Wizard_SchedlueSetting_Text
        {
            get { return Keys.GetString(Keys.Wizard_SchedlueSetting_Text); }
        }

        public static string Wizard_SchedlueSetting_Edit_Text
        {
            get { return Keys.GetString(Keys.Wizard_SchedlueSetting_Edit_Text); }
        }

        public static string Wizard_SchedlueSetting_Introduction
        {
            get { return Keys.GetString(Keys.Wizard_SchedlueSetting_Introduction); }
        }

        /// <summary>
        /// The new and edit form titles come from two separate entries.
        /// </summary>
        public static string Wizard_New_FormTitle
        {
            get { return Keys.GetString(Keys.Wizard_New_FormTitle); }
        }

        public static string Wizard_Edit_FormTitle
        {
            get { return Keys.GetString(Keys.Wizard_Edit_FormTitle); }
        }

        /// <summary>
        /// Returned raw. If this text is assigned to a FileDialog.Filter, it must hold
        /// pipe-separated pairs of description and pattern, or the dialog throws ArgumentException.
        /// </summary>
        public static string Wizard_KeywordSelection_Import_FileFilter
        {
            get { return Keys.GetString(Keys.Wizard_KeywordSelection_Import_FileFilter); }
        }

        /// <summary>
        /// The three import column names are plain localized strings. Comparing them with the
        /// headers of an imported file is left to the caller, so a translated value changes which
        /// headers match.
        /// </summary>
        public static string Wizard_KeywordSelection_Import_ColumnName_Campaign
        {
            get { return Keys.GetString(Keys.Wizard_KeywordSelection_Import_ColumnName_Campaign); }
        }

        public static string Wizard_KeywordSelection_Import_ColumnName_AdGroup
        {
            get { return Keys.GetString(Keys.Wizard_KeywordSelection_Import_ColumnName_AdGroup); }
        }

        public static string Wizard_KeywordSelection_Import_ColumnName_Keyword
        {
            get { return Keys.GetString(Keys.Wizard_KeywordSelection_Import_ColumnName_Keyword); }
        }

        /// <summary>
        /// The wizard validation texts that follow are fixed messages. None of them takes the
        /// offending value as an argument.
        /// </summary>
        public static string Wizard_Validate_TaskNameNull
        {
            get { return Keys.GetString(Keys.Wizard_Validate_TaskNameNull); }
        }

        public static string Wizard_Validate_BidNull
        {
            get { return Keys.GetString(Keys.Wizard_Validate_BidNull); }
        }

        public static string Wizard_Validate_MaxBidNotValid
        {
            get { return Keys.GetString(Keys.Wizard_Validate_MaxBidNotValid); }
        }

        /// <summary>
        /// The rule that the maximum bid must not be below the minimum bid is not checked here;
        /// this property only returns the message text.
        /// </summary>
        public static string Wizard_Validate_MaxBidLessThanMinBid
        {
            get { return Keys.GetString(Keys.Wizard_Validate_MaxBidLessThanMinBid); }
        }

        public static string Wizard_Validate_MinBidNotValid
        {
            get { return Keys.GetString(Keys.Wizard_Validate_MinBidNotValid); }
        }

        public static string Wizard_Validate_BidFormatNotValid
        {
            get { return Keys.GetString(Keys.Wizard_Validate_BidFormatNotValid); }
        }

        /// <summary>
        /// The fixed-time messages are three separate keys for an empty count, bad input and an
        /// unacceptable number.
        /// </summary>
        public static string Wizard_Validate_MultiSchedule_AtLeastOne
        {
            get { return Keys.GetString(Keys.Wizard_Validate_MultiSchedule_AtLeastOne); }
        }

        public static string Wizard_Validate_FixedTime_CountNull
        {
            get { return Keys.GetString(Keys.Wizard_Validate_FixedTime_CountNull); }
        }

        public static string Wizard_Validate_FixedTime_InputNotValid
        {
            get { return Keys.GetString(Keys.Wizard_Validate_FixedTime_InputNotValid); }
        }

        public static string Wizard_Validate_FixedTime_NumberNotValid
        {
            get { return Keys.GetString(Keys.Wizard_Validate_FixedTime_NumberNotValid); }
        }

        /// <summary>
        /// This single-schedule message reads a different key from MessageBox_Error_EndBigThanStart
        /// near the top.
        /// </summary>
        public static string Wizard_Validate_SingleSchedule_EndBigThanStart
        {
            get { return Keys.GetString(Keys.Wizard_Validate_SingleSchedule_EndBigThanStart); }
        }

        /// <summary>
        /// The two end-date messages are plain lookups.
        /// </summary>
        public static string Wizard_Validate_Schedule_NoEndDate
        {
            get { return Keys.GetString(Keys.Wizard_Validate_Schedule_NoEndDate); }
        }

        public static string Wizard_Validate_Schedule_EndDateShouldLater
        {
            get { return Keys.GetString(Keys.Wizard_Validate_Schedule_EndDateShouldLater); }
        }

        /// <summary>
        /// The keyword grid validation texts are separate from the wizard's bid messages, even
        /// where the wording may overlap.
        /// </summary>
        public static string KeywordGrid_Validate_HasInvalidMinBid
        {
            get { return Keys.GetString(Keys.KeywordGrid_Validate_HasInvalidMinBid); }
        }

        public static string KeywordGrid_Validate_HasInvalidMaxBid
        {
            get { return Keys.GetString(Keys.KeywordGrid_Validate_HasInvalidMaxBid); }
        }

        public static string KeywordGrid_Validate_MinBidNotValid
        {
            get { return Keys.GetString(Keys.KeywordGrid_Validate_MinBidNotValid); }
        }

        /// <summary>
        /// Plain lookups for grid view captions.
        /// </summary>
        public static string KeywordGridView_ControlValue_Different
        {
            get { return Keys.GetString(Keys.KeywordGridView_ControlValue_Different); }
        }

        public static string KeywordGridView_SuggestBids
        {
            get { return Keys.GetString(Keys.KeywordGridView_SuggestBids); }
        }

        /// <summary>
        /// The six comparison-operator labels are independent keys. Any symbol or word in them
        /// comes from the resources, not from this code.
        /// </summary>
        public static string KeywordSelection_Filter_Operator_Greater
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_Operator_Greater); }
        }

        public static string KeywordSelection_Filter_Operator_GreaterAndEqual
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_Operator_GreaterAndEqual); }
        }

        public static string KeywordSelection_Filter_Operator_Less
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_Operator_Less); }
        }

        public static string KeywordSelection_Filter_Operator_LessAndEqual
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_Operator_LessAndEqual); }
        }

        public static string KeywordSelection_Filter_Operator_Equal
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_Operator_Equal); }
        }

        public static string KeywordSelection_Filter_Operator_NotEqual
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_Operator_NotEqual); }
        }

        /// <summary>
        /// The filterable property names follow, each as its own key and each returned unformatted.
        /// </summary>
        public static string KeywordSelection_Filter_PropertyName_Click
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_PropertyName_Click); }
        }

        public static string KeywordSelection_Filter_PropertyName_Impression
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_PropertyName_Impression); }
        }

        public static string KeywordSelection_Filter_PropertyName_Conversion
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_PropertyName_Conversion); }
        }

        public static string KeywordSelection_Filter_PropertyName_CTR
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_PropertyName_CTR); }
        }

        public static string KeywordSelection_Filter_PropertyName_ConversionRate
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_PropertyName_ConversionRate); }
        }

        public static string KeywordSelection_Filter_PropertyName_MatchType
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_PropertyName_MatchType); }
        }

        /// <summary>
        /// The three match-type values used by the filter are separate from the
        /// EnumerationDisplayText_MatchType keys, so the filter list and the enumeration display
        /// can differ.
        /// </summary>
        public static string KeywordSelection_Filter_PropertyValue_MatchType_Broad
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_PropertyValue_MatchType_Broad); }
        }

        public static string KeywordSelection_Filter_PropertyValue_MatchType_Exact
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_PropertyValue_MatchType_Exact); }
        }

        public static string KeywordSelection_Filter_PropertyValue_MatchType_Phrase
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_PropertyValue_MatchType_Phrase); }
        }

        /// <summary>
        /// Plain lookup for the add button caption.
        /// </summary>
        public static string KeywordSelection_Filter_AddButtonText
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_AddButtonText); }
        }

        /// <summary>
        /// The one-argument accessor in the filter group: text fills {0} of the stored template. A
        /// null text becomes empty, and if the key has no entry the null template makes
        /// string.Format throw ArgumentNullException.
        /// </summary>
        public static string KeywordSelection_Filter_ErrorMessage_MoreThanOne(String text)
        {
            // The argument is formatted under CultureInfo.CurrentCulture, even when the Culture
            // field names another culture.
            return Keys.GetString(Keys.KeywordSelection_Filter_ErrorMessage_MoreThanOne, text);
        }

        /// <summary>
        /// The date-range labels below are fixed texts. No dates are computed here; the day counts
        /// appear only in the key names.
        /// </summary>
        public static string KeywordSelection_Filter_DateRange_Yesterday
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_DateRange_Yesterday); }
        }

        public static string KeywordSelection_Filter_DateRange_Last3Days
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_DateRange_Last3Days); }
        }

        public static string KeywordSelection_Filter_DateRange_Last7Days
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_DateRange_Last7Days); }
        }

        public static string KeywordSelection_Filter_DateRange_Last15Days
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_DateRange_Last15Days); }
        }

        public static string KeywordSelection_Filter_DateRange_Last30Days
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_DateRange_Last30Days); }
        }

        /// <summary>
        /// Returned raw. If the LastDays text holds a placeholder for a day count, the caller must
        /// fill it in.
        /// </summary>
        public static string KeywordSelection_Filter_DateRange_LastDays
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_DateRange_LastDays); }
        }

        /// <summary>
        /// Returned as raw text. Any use of it as a date format string happens in the caller, with
        /// whatever format characters the resource holds.
        /// </summary>
        public static string KeywordSelection_Filter_DateRange_DateFormat
        {
            get { return Keys.GetString(Keys.KeywordSelection_Filter_DateRange_DateFormat); }
        }

        /// <summary>
        /// The three setting tips are plain lookups.
        /// </summary>
        public static string KeywordSelection_Setting_Tip_AdjustPrice
        {
            get { return Keys.GetString(Keys.KeywordSelection_Setting_Tip_AdjustPrice); }
        }

        public static string KeywordSelection_Setting_Tip_LocalBid
        {
            get { return Keys.GetString(Keys.KeywordSelection_Setting_Tip_LocalBid); }
        }

        public static string KeywordSelection_Setting_Tip_ReviewBid
        {
            get { return Keys.GetString(Keys.KeywordSelection_Setting_Tip_ReviewBid); }
        }

        /// <summary>
        /// The count text and its Invalid variant are returned unformatted, so any number has to be
        /// added by the caller.
        /// </summary>
        public static string KeywordSelection_Search_KeywordsCount
        {
            get { return Keys.GetString(Keys.KeywordSelection_Search_KeywordsCount); }
        }

        public static string KeywordSelection_Search_KeywordsCountInvalid
        {
            get { return Keys.GetString(Keys.KeywordSelection_Search_KeywordsCountInvalid); }
        }

        /// <summary>
        /// Each BackupColumn text is a localized header read fresh on every access. A column list
        /// built once keeps its original language until it is rebuilt.
        /// </summary>
        public static string BackupColumn_AccountName
        {
            get { return Keys.GetString(Keys.BackupColumn_AccountName); }
        }

        public static string BackupColumn_CampaignName
        {
            get { return Keys.GetString(Keys.BackupColumn_CampaignName); }
        }

        public static string BackupColumn_AdgroupName
        {
            get { return Keys.GetString(Keys.BackupColumn_AdgroupName); }
        }

        public static string BackupColumn_KeywordName
        {
            get { return Keys.GetString(Keys.BackupColumn_KeywordName); }
        }

        /// <summary>
        /// The original and current bid headers, including the mobile versions, are separate keys.
        /// The MobileFactor header sits among them but reads its own entry.
        /// </summary>
        public static string BackupColumn_OriginalBid
        {
            get { return Keys.GetString(Keys.BackupColumn_OriginalBid); }
        }

        public static string BackupColumn_CurrentBid
        {
            get { return Keys.GetString(Keys.BackupColumn_CurrentBid); }
        }

        public static string BackupColumn_MobileFactor
        {
            get { return Keys.GetString(Keys.BackupColumn_MobileFactor); }
        }

        public static string BackupColumn_MobileOriginalBid
        {
            get { return Keys.GetString(Keys.BackupColumn_MobileOriginalBid); }
        }

        public static string BackupColumn_MobileCurrentBid
        {
            get { return Keys.GetString(Keys.BackupColumn_MobileCurrentBid); }
        }

        public static string BackupColumn_BidStatus
        {
            get { return Keys.GetString(Keys.BackupColumn_BidStatus); }
        }

        public static string BackupColumn_MatchType
        {
            get { return Keys.GetString(Keys.BackupColumn_MatchType); }
        }

        /// <summary>
        /// QualityScore and MQualityScore are separate header keys.
        /// </summary>
        public static string BackupColumn_QualityScore
        {
            get { return Keys.GetString(Keys.BackupColumn_QualityScore); }
        }

        public static string BackupColumn_MQualityScore
        {
            get { return Keys.GetString(Keys.BackupColumn_MQualityScore); }
        }

        /// <summary>
        /// The PC and mobile position headers, each with a current and an original form, make up
        /// four independent lookups.
        /// </summary>
        public static string BackupColumn_PcCurrentPosition
        {
            get { return Keys.GetString(Keys.BackupColumn_PcCurrentPosition); }
        }

        public static string BackupColumn_PcOriginalPosition
        {
            get { return Keys.GetString(Keys.BackupColumn_PcOriginalPosition); }
        }

        public static string BackupColumn_MobileCurrentPosition
        {
            get { return Keys.GetString(Keys.BackupColumn_MobileCurrentPosition); }
        }

        public static string BackupColumn_MobileOriginalPosition
        {
            get { return Keys.GetString(Keys.BackupColumn_MobileOriginalPosition); }
        }

        /// <summary>
        /// The Up and Below competitor headers are plain lookups.
        /// </summary>
        public static string BackupColumn_CompetitorDomain_Up
        {
            get { return Keys.GetString(Keys.BackupColumn_CompetitorDomain_Up); }
        }

        public static string BackupColumn_CompetitorDomain_Below
        {
            get { return Keys.GetString(Keys.BackupColumn_CompetitorDomain_Below); }
        }

        public static string BackupColumn_KeywordStatus
        {
            get { return Keys.GetString(Keys.BackupColumn_KeywordStatus); }
        }

        public static string BackupColumn_KeywordPauseStatus
        {
            get { return Keys.GetString(Keys.BackupColumn_KeywordPauseStatus); }
        }

        /// <summary>
        /// The four desired-position headers and the four max-bid headers use the same direction
        /// suffixes, but each of the eight reads its own entry.
        /// </summary>
        public static string BackupColumn_DesiredPosition_Left
        {
            get { return Keys.GetString(Keys.BackupColumn_DesiredPosition_Left); }
        }

        public static string BackupColumn_DesiredPosition_Right
        {
            get { return Keys.GetString(Keys.BackupColumn_DesiredPosition_Right); }
        }

        public static string BackupColumn_DesiredPosition_Top
        {
            get { return Keys.GetString(Keys.BackupColumn_DesiredPosition_Top); }
        }

        public static string BackupColumn_DesiredPosition_Bottom
        {
            get { return Keys.GetString(Keys.BackupColumn_DesiredPosition_Bottom); }
        }

        public static string BackupColumn_MaxBid_Left
        {
            get { return Keys.GetString(Keys.BackupColumn_MaxBid_Left); }
        }

        public static string BackupColumn_MaxBid_Right
        {
            get { return Keys.GetString(Keys.BackupColumn_MaxBid_Right); }
        }

        public static string BackupColumn_MaxBid_Top
        {
            get { return Keys.GetString(Keys.BackupColumn_MaxBid_Top); }
        }

        public static string BackupColumn_MaxBid_Bottom
        {
            get { return Keys.GetString(Keys.BackupColumn_MaxBid_Bottom); }
        }

        /// <summary>
        /// Plain lookup for the minimum bid header.
        /// </summary>
        public static string BackupColumn_MinBid
        {
            get { return Keys.GetString(Keys.BackupColumn_MinBid); }
        }

        /// <summary>
        /// Unlike its neighbours, this property's key constant has the text
        /// "AdvertisementDistribution" without the BackupColumn_ prefix. The resource entry must
        /// therefore be named without the prefix.
        /// </summary>
        public static string BackupColumn_AdvertisementDistribution
        {
            get { return Keys.GetString(Keys.BackupColumn_AdvertisementDistribution); }
        }

        /// <summary>
        /// Plain lookup, returned unformatted.
        /// </summary>
        public static string BackupColumn_ReplaceKeyword
        {
            get { return Keys.GetString(Keys.BackupColumn_ReplaceKeyword); }
        }

        /// <summary>
        /// These QualityScore texts are selected only by the numeric suffix in their key names,
        /// which is matched literally. This class does no arithmetic or mapping on those digits.
        /// </summary>
        public static string Backup_QualityScore_11
        {
            get { return Keys.GetString(Keys.Backup_QualityScore_11); }
        }

        public static string Backup_QualityScore_12
        {
            get { return Keys.GetString(Keys.Backup_QualityScore_12); }
        }

        public static string Backup_QualityScore_13
        {
            get { return Keys.GetString(Keys.Backup_QualityScore_13); }
        }

        public static string Backup_QualityScore_21
        {
            get { return Keys.GetString(Keys.Backup_QualityScore_21); }
        }

        public static string Backup_QualityScore_22
        {
            get { return Keys.GetString(Keys.Backup_QualityScore_22); }
        }

        public static string Backup_QualityScore_3
        {
            get { return Keys.GetString(Keys.Backup_QualityScore_3); }
        }

        /// <summary>
        /// The login error and failure texts that follow are fixed strings. None of them receives
        /// the underlying exception or response.
        /// </summary>
        public static string BaiduWebLogin_Error_WrongProtectionAnswer
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_Error_WrongProtectionAnswer); }
        }

        public static string BaiduWebLogin_LoginFailedMessage_InitializationError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_InitializationError); }
        }

        /// <summary>
        /// For the verification code step there are separate TimeOut, Exception and Fails texts, so
        /// a caller must pick the one that matches how the step ended.
        /// </summary>
        public static string BaiduWebLogin_LoginFailedMessage_GetVCodeTimeOutError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_GetVCodeTimeOutError); }
        }

        public static string BaiduWebLogin_LoginFailedMessage_GetVCodeExceptionError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_GetVCodeExceptionError); }
        }

        public static string BaiduWebLogin_LoginFailedMessage_GetVCodeFailsError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_GetVCodeFailsError); }
        }

        /// <summary>
        /// The password protection step has its own three-way split of Exception, Fails and
        /// TimeOut, each with its own key.
        /// </summary>
        public static string BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationExceptionError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationExceptionError); }
        }

        public static string BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationFailsError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationFailsError); }
        }

        public static string BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationTimeOutError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationTimeOutError); }
        }

        /// <summary>
        /// The final login step repeats the same three-way split with its own keys.
        /// </summary>
        public static string BaiduWebLogin_LoginFailedMessage_LoginExceptionError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_LoginExceptionError); }
        }

        public static string BaiduWebLogin_LoginFailedMessage_LoginTimeOutError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_LoginTimeOutError); }
        }

        public static string BaiduWebLogin_LoginFailedMessage_LoginFailsError
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessage_LoginFailsError); }
        }

        /// <summary>
        /// The name says Format, but this property returns the raw template and does not format it.
        /// The caller combines it with one of the failure texts above by calling string.Format.
        /// </summary>
        public static string BaiduWebLogin_LoginFailedMessageFormat
        {
            get { return Keys.GetString(Keys.BaiduWebLogin_LoginFailedMessageFormat); }
        }

        /// <summary>
        /// The three PositionType texts are plain lookups. None is a default for the others.
        /// </summary>
        public static string PositionType_Left
        {
            get { return Keys.GetString(Keys.PositionType_Left); }
        }

        public static string PositionType_Right
        {
            get { return Keys.GetString(Keys.PositionType_Right); }
        }

        public static string PositionType_None
        {
            get { return Keys.GetString(Keys.PositionType_None); }
        }

        /// <summary>
        /// The key keeps the spelling "DonnotChange" as written, and the resource entry must match
        /// it.
        /// </summary>
        public static string KeywordsEdit_DonnotChange
        {
            get { return Keys.GetString(Keys.KeywordsEdit_DonnotChange); }
        }

        /// <summary>
        /// Plain lookup, returned unformatted.
        /// </summary>
        public static string RankDescription
        {
            get { return Keys.GetString(Keys.RankDescription); }
        }

        /// <summary>
        /// This shorter SpillModel family reads the keys without the EnumerationDisplayText prefix.
        /// Its four entries are maintained separately from the earlier family.
        /// </summary>
        public static string SpillModel_Keep
        {
            get { return Keys.GetString(Keys.SpillModel_Keep); }
        }

        public static string SpillModel_Rollback
        {
            get { return Keys.GetString(Keys.SpillModel_Rollback); }
        }

        public static string SpillModel_RollbackAndSuggestion
        {
            get { return Keys.GetString(Keys.SpillModel_RollbackAndSuggestion); }
        }

        public static string SpillModel_Optimal
        {
            get { return Keys.GetString(Keys.SpillModel_Optimal); }
        }

        /// <summary>
        /// Epsilon texts without the EnumerationDisplayText prefix, each a separate key from the
        /// earlier three.
        /// </summary>
        public static string Epsilon_Exact
        {
            get { return Keys.GetString(Keys.Epsilon_Exact); }
        }

        public static string Epsilon_Normal
        {
            get { return Keys.GetString(Keys.Epsilon_Normal); }
        }

        public static string Epsilon_MaxError
        {
            get { return Keys.GetString(Keys.Epsilon_MaxError); }
        }

        /// <summary>
        /// The second ReachedPositionHandleType family, read from its own four entries.
        /// </summary>
        public static string ReachedPositionHandleType_NoSkip
        {
            get { return Keys.GetString(Keys.ReachedPositionHandleType_NoSkip); }
        }

        public static string ReachedPositionHandleType_EqualRank
        {
            get { return Keys.GetString(Keys.ReachedPositionHandleType_EqualRank); }
        }

        public static string ReachedPositionHandleType_GreaterRank
        {
            get { return Keys.GetString(Keys.ReachedPositionHandleType_GreaterRank); }
        }

        public static string ReachedPositionHandleType_GreaterAndEqualRank
        {
            get { return Keys.GetString(Keys.ReachedPositionHandleType_GreaterAndEqualRank); }
        }

        /// <summary>
        /// Each feature has an Enabled key and a Disabled key. A caller picks one by reading the
        /// matching property, and this class never derives one text from the other.
        /// </summary>
        public static string LocalBid_Enabled
        {
            get { return Keys.GetString(Keys.LocalBid_Enabled); }
        }

        public static string LocalBid_Disabled
        {
            get { return Keys.GetString(Keys.LocalBid_Disabled); }
        }

        public static string Corporate_Enabled
        {
            get { return Keys.GetString(Keys.Corporate_Enabled); }
        }

        public static string Corporate_Disabled
        {
            get { return Keys.GetString(Keys.Corporate_Disabled); }
        }

        public static string ReviewRanking_Enabled
        {
            get { return Keys.GetString(Keys.ReviewRanking_Enabled); }
        }

        public static string ReviewRanking_Disabled
        {
            get { return Keys.GetString(Keys.ReviewRanking_Disabled); }
        }

        /// <summary>
        /// The computer and mobile device labels are plain lookups.
        /// </summary>
        public static string Device_Computer
        {
            get { return Keys.GetString(Keys.Device_Computer); }
        }

        public static string Device_Mobile
        {
            get { return Keys.GetString(Keys.Device_Mobile); }
        }

        /// <summary>
        /// Returned as a fixed prompt. Whether to continue after a failed sync is decided outside
        /// this class.
        /// </summary>
        public static string SyncFailed_ConfirmToContinue
        {
            get { return Keys.GetString(Keys.SyncFailed_ConfirmToContinue); }
        }

        /// <summary>
        /// The Paused and Active pause-status texts are separate from the KeywordStatus display
        /// texts.
        /// </summary>
        public static string KeywordPauseStatus_Paused
        {
            get { return Keys.GetString(Keys.KeywordPauseStatus_Paused); }
        }

        public static string KeywordPauseStatus_Active
        {
            get { return Keys.GetString(Keys.KeywordPauseStatus_Active); }
        }

        /// <summary>
        /// The schedule has three states, each with its own key: Enabled, Disabled and Unset.
        /// </summary>
        public static string TaskSchedule_Enabled
        {
            get { return Keys.GetString(Keys.TaskSchedule_Enabled); }
        }

        public static string TaskSchedule_Disabled
        {
            get { return Keys.GetString(Keys.TaskSchedule_Disabled); }
        }

        public static string TaskSchedule_Unset
        {
            get { return Keys.GetString(Keys.TaskSchedule_Unset); }
        }

        /// <summary>
        /// These two keys are not the EnumerationDisplayText_TaskStatus keys above, so "running or
        /// stopped" and "active or paused" can use different wording.
        /// </summary>
        public static string TaskStatus_Running
        {
            get { return Keys.GetString(Keys.TaskStatus_Running); }
        }

        public static string TaskStatus_Stopped
        {
            get { return Keys.GetString(Keys.TaskStatus_Stopped); }
        }

        /// <summary>
        /// The auto-bid validation messages are plain texts. The checks they describe, such as a
        /// minimum bid being present, are not performed here.
        /// </summary>
        public static string AutoBidSetting_Validation_MinBid_Null
        {
            get { return Keys.GetString(Keys.AutoBidSetting_Validation_MinBid_Null); }
        }

        public static string AutoBidSetting_Validation_MinBid_InputInvalid
        {
            get { return Keys.GetString(Keys.AutoBidSetting_Validation_MinBid_InputInvalid); }
        }

        public static string AutoBidSetting_Validation_InputFormatInvalid
        {
            get { return Keys.GetString(Keys.AutoBidSetting_Validation_InputFormatInvalid); }
        }

        public static string AutoBidSetting_Validation_MaxBid_InputInvalid
        {
            get { return Keys.GetString(Keys.AutoBidSetting_Validation_MaxBid_InputInvalid); }
        }

        /// <summary>
        /// Plain lookup. The comparison of the two bids happens in the caller.
        /// </summary>
        public static string AutoBidSetting_Validation_MaxBid_LowerThanMinBid
        {
            get { return Keys.GetString(Keys.AutoBidSetting_Validation_MaxBid_LowerThanMinBid); }
        }

        public static string AutoBidSetting_Validation_TargetPosition_NoTarget
        {
            get { return Keys.GetString(Keys.AutoBidSetting_Validation_TargetPosition_NoTarget); }
        }

        public static string AutoBidSetting_Validation_CurrentBid_InputInvalid
        {
            get { return Keys.GetString(Keys.AutoBidSetting_Validation_CurrentBid_InputInvalid); }
        }

        /// <summary>
        /// The RunTask progress and error texts follow, each read from its own key with no
        /// arguments.
        /// </summary>
        public static string RunTask_CheckingCookie
        {
            get { return Keys.GetString(Keys.RunTask_CheckingCookie); }
        }

        public static string RunTask_Canceled
        {
            get { return Keys.GetString(Keys.RunTask_Canceled); }
        }

        public static string RunTask_CookieValid
        {
            get { return Keys.GetString(Keys.RunTask_CookieValid); }
        }

        /// <summary>
        /// The RunTask login, network and unknown-error texts are separate from the
        /// GetPosition_Error texts below, even where the suffixes match.
        /// </summary>
        public static string RunTask_Error_BaiduLoginFailed
        {
            get { return Keys.GetString(Keys.RunTask_Error_BaiduLoginFailed); }
        }

        public static string RunTask_Error_NetWorkFailed
        {
            get { return Keys.GetString(Keys.RunTask_Error_NetWorkFailed); }
        }

        public static string RunTask_Error_NetWorkBusy
        {
            get { return Keys.GetString(Keys.RunTask_Error_NetWorkBusy); }
        }

        public static string RunTask_Error_AutoLoginFailed
        {
            get { return Keys.GetString(Keys.RunTask_Error_AutoLoginFailed); }
        }

        public static string RunTask_Error_ManualLoginFailed
        {
            get { return Keys.GetString(Keys.RunTask_Error_ManualLoginFailed); }
        }

        public static string RunTask_Error_UnKnownError
        {
            get { return Keys.GetString(Keys.RunTask_Error_UnKnownError); }
        }

        /// <summary>
        /// The GetPosition error texts are four independent lookups.
        /// </summary>
        public static string GetPosition_Error_NetWorkFailed
        {
            get { return Keys.GetString(Keys.GetPosition_Error_NetWorkFailed); }
        }

        public static string GetPosition_Error_NetWorkBusy
        {
            get { return Keys.GetString(Keys.GetPosition_Error_NetWorkBusy); }
        }

        public static string GetPosition_Error_UnKnownError
        {
            get { return Keys.GetString(Keys.GetPosition_Error_UnKnownError); }
        }

        public static string GetPosition_Error_BaiduLoginFailed
        {
            get { return Keys.GetString(Keys.GetPosition_Error_BaiduLoginFailed); }
        }

        /// <summary>
        /// The UploadMatchType error texts are two plain lookups.
        /// </summary>
        public static string UploadMatchType_Error_UnKnownError
        {
            get { return Keys.GetString(Keys.UploadMatchType_Error_UnKnownError); }
        }

        public static string UploadMatchType_Error_NetWorkFailed
        {
            get { return Keys.GetString(Keys.UploadMatchType_Error_NetWorkFailed); }
        }

        /// <summary>
        /// veldabexUserName fills {0}. Null becomes an empty string.
        /// </summary>
        public static string UserSetting_SaveRecord(string veldabexUserName) {
            // Formatted with CultureInfo.CurrentCulture while the template follows the Culture
            // field. If the key has no entry, string.Format throws ArgumentNullException instead
            // of returning null.
            return Keys.GetString(Keys.UserSetting_SaveRecord, veldabexUserName);
        }

        /// <summary>
        /// This works like UserSetting_SaveRecord: the one argument fills {0} of its own template,
        /// and a template without {0} ignores the argument.
        /// </summary>
        public static string UserSetting_AccountToGetPosition_UserName(string veldabexUserName) {
            return Keys.GetString(Keys.UserSetting_AccountToGetPosition_UserName, veldabexUserName);
        }

        /// <summary>
        /// veldabexUserName fills {0}.
        /// </summary>
        public static string UserSetting_AccountToGetPosition_Password(string veldabexUserName)
        {
            // Each AccountToGetPosition variant reads a different key, so calling several of them
            // with the same argument gives as many different strings as there are distinct stored
            // templates.
            return Keys.GetString(Keys.UserSetting_AccountToGetPosition_Password, veldabexUserName);
        }

        /// <summary>
        /// veldabexUserName fills {0}.
        /// </summary>
        public static string UserSetting_AccountToGetPosition_Question(string veldabexUserName)
        {
            return Keys.GetString(Keys.UserSetting_AccountToGetPosition_Question, veldabexUserName);
        }

        /// <summary>
        /// veldabexUserName fills {0}.
        /// </summary>
        public static string UserSetting_AccountToGetPosition_Answer(string veldabexUserName)
        {
            return Keys.GetString(Keys.UserSetting_AccountToGetPosition_Answer, veldabexUserName);
        }

        /// <summary>
        /// veldabexUserName fills {0}.
        /// </summary>
        public static string UserSetting_AccountToGetPosition_Set(string veldabexUserName)
        {
            // Like the other one-argument accessors, this throws ArgumentNullException when the
            // key has no entry, because string.Format receives a null template.
            return Keys.GetString(Keys.UserSetting_AccountToGetPosition_Set, veldabexUserName);
        }

        /// <summary>
        /// The task-name Null and Invalid messages are plain lookups, separate from
        /// Wizard_Validate_TaskNameNull.
        /// </summary>
        public static string TaskPropertySetting_TaskName_Null
        {
            get { return Keys.GetString(Keys.TaskPropertySetting_TaskName_Null); }
        }

        public static string TaskPropertySetting_TaskName_Invalid
        {
            get { return Keys.GetString(Keys.TaskPropertySetting_TaskName_Invalid); }
        }


        /// <summary>
        /// The Set and UnSet texts come from two keys, and the caller reads whichever one matches
        /// the current state.
        /// </summary>
        public static string PhoenixUser_QA_Set
        {
            get { return Keys.GetString(Keys.PhoenixUser_QA_Set); }
        }

        public static string PhoenixUser_QA_UnSet
        {
            get { return Keys.GetString(Keys.PhoenixUser_QA_UnSet); }
        }


        /// <summary>
        /// The mobile login texts below are fixed strings read fresh on every access.
        /// </summary>
        public static string BaiduLogin_Mobile_GetCode
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_GetCode); }
        }

        /// <summary>
        /// Returned raw. If this text holds a placeholder for a countdown, the caller must format
        /// it again on each tick; the property itself never inserts a number.
        /// </summary>
        public static string BaiduLogin_Mobile_GetCodeWithTimer
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_GetCodeWithTimer); }
        }

        public static string BaiduLogin_Mobile_GetMobileCodeTimeOut
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_GetMobileCodeTimeOut); }
        }

        public static string BaiduLogin_Mobile_GetMobileCodeFailsError
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_GetMobileCodeFailsError); }
        }

        public static string BaiduLogin_Mobile_GetMobileCodeExceptionError
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_GetMobileCodeExceptionError); }
        }

        /// <summary>
        /// The phone-number Null and NotValid messages are separate keys. Checking the number
        /// happens outside this class.
        /// </summary>
        public static string BaiduLogin_Mobile_PhoneNumberNull
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_PhoneNumberNull); }
        }

        public static string BaiduLogin_Mobile_PhoneNumberNotValid
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_PhoneNumberNotValid); }
        }

        public static string BaiduLogin_Mobile_MobileProtectionValidationFails
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_MobileProtectionValidationFails); }
        }

        public static string BaiduLogin_Mobile_MobileProtectionValidationTimeOut
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_MobileProtectionValidationTimeOut); }
        }

        public static string BaiduLogin_Mobile_LoginFails
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_LoginFails); }
        }

        /// <summary>
        /// The code Null and NotValid messages are separate keys, as with the phone number.
        /// </summary>
        public static string BaiduLogin_Mobile_CodeNull
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_CodeNull); }
        }

        public static string BaiduLogin_Mobile_CodeNotValid
        {
            get { return Keys.GetString(Keys.BaiduLogin_Mobile_CodeNotValid); }
        }

        /// <summary>
        /// The id fills {0} of the stored template under the current culture. If the key has no
        /// entry, this throws ArgumentNullException rather than returning null.
        /// </summary>
        public static string UserSetting_TimeToGetPerformance(string id)
        {
            return Keys.GetString(Keys.UserSetting_TimeToGetPerformance, id);
        }

        /// <summary>
        /// The single-argument form of the AccountToGetPosition text. It reads a different key from
        /// the five variants that end in a suffix.
        /// </summary>
        public static string UserSetting_AccountToGetPosition(string id)
        {
            return Keys.GetString(Keys.UserSetting_AccountToGetPosition, id);
        }

        /// <summary>
        /// Holds one string constant per resource entry and the single lookup path. Because SR is
        /// internal, this nested public class can still be reached only inside the assembly.
        /// </summary>
        public class Keys
        {
            /// <summary>
            /// Each constant's text equals its own identifier, so resource entry names match the C#
            /// names one to one. BackupColumn_AdvertisementDistribution is the one exception. Being
            /// const, each value is copied into every place that uses it.
            /// </summary>
            public const string FileOpenError = "FileOpenError";
            public const string ProgressMessage = "ProgressMessage";
            public const string UserSetting_ShowAlert = "UserSetting_ShowAlert";
            public const string UserSetting_CrawlSetting_Version = "UserSetting_CrawlSetting_Version";
            public const string UserSetting_CrawlSetting_Value = "UserSetting_CrawlSetting_Value";
            public const string UserSetting_ShowNegativeKeywords = "UserSetting_ShowNegativeKeywords";
            public const string UserSetting_ShowNegativeKeywordsRank = "UserSetting_ShowNegativeKeywordsRank";
            /// <summary>
            /// The keys used by formatted accessors sit among the plain ones. Whether a key is
            /// formatted depends only on which GetString overload its accessor calls, not on how
            /// the constant is declared.
            /// </summary>
            public const string UserSetting_SaveRecord = "UserSetting_SaveRecord";
            public const string UserSetting_AccountToGetPosition_UserName = "UserSetting_AccountToGetPosition_UserName";
            public const string UserSetting_AccountToGetPosition_Password = "UserSetting_AccountToGetPosition_Password";
            public const string UserSetting_AccountToGetPosition_Question = "UserSetting_AccountToGetPosition_Question";
            public const string UserSetting_AccountToGetPosition_Answer = "UserSetting_AccountToGetPosition_Answer";
            public const string UserSetting_AccountToGetPosition_Set = "UserSetting_AccountToGetPosition_Set";
            public const string MessageBox_Error_Tip = "MessageBox_Error_Tip";
            public const string MessageBox_Infomation_Tip = "MessageBox_Infomation_Tip";
            public const string MessageBox_Question_Tip = "MessageBox_Question_Tip";
            public const string MessageBox_Information_QuitWithTaskRunning = "MessageBox_Information_QuitWithTaskRunning";
            public const string MessageBox_Information_Quit = "MessageBox_Information_Quit";
            public const string MessageBox_Confirm_DeleteTask = "MessageBox_Confirm_DeleteTask";
            public const string MessageBox_Confirm_DeleteRunningTask = "MessageBox_Confirm_DeleteRunningTask";
            public const string MessageBox_Error_EndBigThanStart = "MessageBox_Error_EndBigThanStart";
            public const string MessageBox_Error_NotValidSchedule = "MessageBox_Error_NotValidSchedule";
            public const string MessageBox_Error_Login_CannotGetVCode = "MessageBox_Error_Login_CannotGetVCode";
            public const string MessageBox_StartTask_TooManyTasks = "MessageBox_StartTask_TooManyTasks";
            /// <summary>
            /// The text keeps "LastTas" exactly as written. Renaming the identifier alone would
            /// leave the key text as it is, because the two are written separately.
            /// </summary>
            public const string MessageBox_StartTask_LastTasCanBeRun_ButtonText = "MessageBox_StartTask_LastTasCanBeRun_ButtonText";
            public const string MessageBox_ImportKeywords_CSVFileError = "MessageBox_ImportKeywords_CSVFileError";
            public const string MessageBox_ImportKeywords_CSVFileError_Title = "MessageBox_ImportKeywords_CSVFileError_Title";
            public const string MessageBox_ImportKeywords_ReadFileError = "MessageBox_ImportKeywords_ReadFileError";
            public const string MessageBox_ImportKeywords_NoData = "MessageBox_ImportKeywords_NoData";
            public const string MessageBox_ImportKeywords_ToolTip = "MessageBox_ImportKeywords_ToolTip";
            public const string Error_RunTask_NoKeywords = "Error_RunTask_NoKeywords";
            public const string MessageBox_UpdateTask_Failed = "MessageBox_UpdateTask_Failed";
            public const string AddKeywords_Output_SearchKeywordsCount = "AddKeywords_Output_SearchKeywordsCount";
            public const string AddKeywords_Output_FileMatchKeywordsCount = "AddKeywords_Output_FileMatchKeywordsCount";
            public const string AddKeywords_Output_FileMatchKeywordsCount_MatchFailed = "AddKeywords_Output_FileMatchKeywordsCount_MatchFailed";
            public const string AddKeywords_Output_AddedKeywordsCount_Repeated = "AddKeywords_Output_AddedKeywordsCount_Repeated";
            public const string AddKeywords_Output_AddedKeywordsCount = "AddKeywords_Output_AddedKeywordsCount";
            /// <summary>
            /// The digits are only part of the key text and play no numeric role anywhere in this
            /// class.
            /// </summary>
            public const string AddKeywords_Failed_KeywordsLimited2000 = "AddKeywords_Failed_KeywordsLimited2000";
            public const string AddKeywords_Output_AddedKeywordsCount_Limit = "AddKeywords_Output_AddedKeywordsCount_Limit";
            public const string KeywordState_SelectColumns = "KeywordState_SelectColumns";
            public const string TaskInfo_SelectedKeywords = "TaskInfo_SelectedKeywords";
            public const string TaskInfo_NagativeKeywords = "TaskInfo_NagativeKeywords";
            public const string EnumerationDisplayText_AutoPositionStatus_Create = "EnumerationDisplayText_AutoPositionStatus_Create";
            public const string EnumerationDisplayText_AutoPositionStatus_Reading = "EnumerationDisplayText_AutoPositionStatus_Reading";
            public const string EnumerationDisplayText_AutoPositionStatus_Finished = "EnumerationDisplayText_AutoPositionStatus_Finished";
            public const string EnumerationDisplayText_AutoPositionStatus_Success = "EnumerationDisplayText_AutoPositionStatus_Success";
            public const string EnumerationDisplayText_AutoPositionStatus_Failure = "EnumerationDisplayText_AutoPositionStatus_Failure";
            public const string EnumerationDisplayText_AutoPositionStatus_InvalidArea = "EnumerationDisplayText_AutoPositionStatus_InvalidArea";
            public const string EnumerationDisplayText_AutoPositionStatus_NoImpression = "EnumerationDisplayText_AutoPositionStatus_NoImpression";
            public const string EnumerationDisplayText_AutoPositionStatus_OverTheLimited = "EnumerationDisplayText_AutoPositionStatus_OverTheLimited";
            public const string EnumerationDisplayText_AutoPositionStatus_PositionFailed = "EnumerationDisplayText_AutoPositionStatus_PositionFailed";
            public const string EnumerationDisplayText_AutoPositionStatus_Unstable = "EnumerationDisplayText_AutoPositionStatus_Unstable";
            public const string EnumerationDisplayText_AutoPositionStatus_SuggestBid = "EnumerationDisplayText_AutoPositionStatus_SuggestBid";
            public const string EnumerationDisplayText_AutoPositionStatus_SuggestRank = "EnumerationDisplayText_AutoPositionStatus_SuggestRank";
            public const string EnumerationDisplayText_AutoPositionStatus_TimeOut = "EnumerationDisplayText_AutoPositionStatus_TimeOut";
            public const string EnumerationDisplayText_AutoPositionStatus_UnableAccessServer = "EnumerationDisplayText_AutoPositionStatus_UnableAccessServer";
            public const string EnumerationDisplayText_AutoPositionStatus_UnableExpected = "EnumerationDisplayText_AutoPositionStatus_UnableExpected";
            public const string EnumerationDisplayText_AutoPositionStatus_UploadFailed = "EnumerationDisplayText_AutoPositionStatus_UploadFailed";
            public const string EnumerationDisplayText_AutoPositionStatus_BidProtection = "EnumerationDisplayText_AutoPositionStatus_BidProtection";
            public const string EnumerationDisplayText_AutoPositionStatus_OverTheMinBid = "EnumerationDisplayText_AutoPositionStatus_OverTheMinBid";
            public const string EnumerationDisplayText_AutoPositionStatus_NegativeKeyword = "EnumerationDisplayText_AutoPositionStatus_NegativeKeyword";
            public const string EnumerationDisplayText_AutoPositionStatus_PauseKeyword = "EnumerationDisplayText_AutoPositionStatus_PauseKeyword";
            public const string EnumerationDisplayText_AutoPositionStatus_AccountBudgetOut = "EnumerationDisplayText_AutoPositionStatus_AccountBudgetOut";
            public const string EnumerationDisplayText_AutoPositionStatus_CampaignBudgetOut = "EnumerationDisplayText_AutoPositionStatus_CampaignBudgetOut";
            public const string EnumerationDisplayText_AutoPositionStatus_CampaignPending = "EnumerationDisplayText_AutoPositionStatus_CampaignPending";
            public const string EnumerationDisplayText_AutoPositionStatus_CampaignPaused = "EnumerationDisplayText_AutoPositionStatus_CampaignPaused";
            public const string EnumerationDisplayText_AutoPositionStatus_AdgroupPaused = "EnumerationDisplayText_AutoPositionStatus_AdgroupPaused";
            public const string EnumerationDisplayText_AutoPositionStatus_AdAllInvalid = "EnumerationDisplayText_AutoPositionStatus_AdAllInvalid";
            public const string EnumerationDisplayText_AutoPositionStatus_KeywordDisapproved = "EnumerationDisplayText_AutoPositionStatus_KeywordDisapproved";
            public const string EnumerationDisplayText_AutoPositionStatus_KeywordInvalidSearch = "EnumerationDisplayText_AutoPositionStatus_KeywordInvalidSearch";
            public const string EnumerationDisplayText_AutoPositionStatus_KeywordToBeActivated = "EnumerationDisplayText_AutoPositionStatus_KeywordToBeActivated";
            public const string EnumerationDisplayText_AutoPositionStatus_KeywordUnderReview = "EnumerationDisplayText_AutoPositionStatus_KeywordUnderReview";
            public const string EnumerationDisplayText_AutoPositionStatus_KeywordLowSearchVolume = "EnumerationDisplayText_AutoPositionStatus_KeywordLowSearchVolume";
            public const string EnumerationDisplayText_AutoPositionStatus_CampaignIdNotExist = "EnumerationDisplayText_AutoPositionStatus_CampaignIdNotExist";
            public const string EnumerationDisplayText_AutoPositionStatus_AdgroupIdNotExist = "EnumerationDisplayText_AutoPositionStatus_AdgroupIdNotExist";
            public const string EnumerationDisplayText_AutoPositionStatus_KeywordIdNotExist = "EnumerationDisplayText_AutoPositionStatus_KeywordIdNotExist";
            public const string EnumerationDisplayText_AutoPositionStatus_StatusProtection = "EnumerationDisplayText_AutoPositionStatus_StatusProtection";
            public const string EnumerationDisplayText_AutoPositionStatus_InvalidDeviceType = "EnumerationDisplayText_AutoPositionStatus_InvalidDeviceType";
            /// <summary>
            /// The spelling here must match the resource entry character for character.
            /// ResourceManager lookups are case-sensitive unless IgnoreCase is set, and it is not
            /// set here.
            /// </summary>
            public const string EnumerationDisplayText_AutoPositionStatus_LimitedSeachInvild = "EnumerationDisplayText_AutoPositionStatus_LimitedSeachInvild";
            public const string EnumerationDisplayText_AutoPositionStatus_NetworkBroken = "EnumerationDisplayText_AutoPositionStatus_NetworkBroken";
            public const string EnumerationDisplayText_TiggerType_Automatic = "EnumerationDisplayText_TiggerType_Automatic";
            public const string EnumerationDisplayText_TiggerType_Manual = "EnumerationDisplayText_TiggerType_Manual";
            public const string EnumerationDisplayText_TaskStatus_Active = "EnumerationDisplayText_TaskStatus_Active";
            public const string EnumerationDisplayText_TaskStatus_Pause = "EnumerationDisplayText_TaskStatus_Pause";
            public const string EnumerationDisplayText_TaskRunStatus_Failure = "EnumerationDisplayText_TaskRunStatus_Failure";
            public const string EnumerationDisplayText_TaskRunStatus_Finished = "EnumerationDisplayText_TaskRunStatus_Finished";
            public const string EnumerationDisplayText_TaskRunStatus_Reading = "EnumerationDisplayText_TaskRunStatus_Reading";
            public const string EnumerationDisplayText_TaskRunStatus_Running = "EnumerationDisplayText_TaskRunStatus_Running";
            public const string EnumerationDisplayText_AutoBidModel_AdjustmentAndReview = "EnumerationDisplayText_AutoBidModel_AdjustmentAndReview";
            public const string EnumerationDisplayText_BidStepModel_FiveXSpeed = "EnumerationDisplayText_BidStepModel_FiveXSpeed";
            public const string EnumerationDisplayText_BidStepModel_TenXSpeed = "EnumerationDisplayText_BidStepModel_TenXSpeed";
            public const string EnumerationDisplayText_SpillModel_Keep = "EnumerationDisplayText_SpillModel_Keep";
            public const string EnumerationDisplayText_SpillModel_Rollback = "EnumerationDisplayText_SpillModel_Rollback";
            public const string EnumerationDisplayText_SpillModel_RollbackAndSuggestion = "EnumerationDisplayText_SpillModel_RollbackAndSuggestion";
            public const string EnumerationDisplayText_SpillModel_Optimal = "EnumerationDisplayText_SpillModel_Optimal";
            public const string EnumerationDisplayText_ReachedPositionHandleType_NoSkip = "EnumerationDisplayText_ReachedPositionHandleType_NoSkip";
            public const string EnumerationDisplayText_ReachedPositionHandleType_EqualRank = "EnumerationDisplayText_ReachedPositionHandleType_EqualRank";
            public const string EnumerationDisplayText_ReachedPositionHandleType_GreaterRank = "EnumerationDisplayText_ReachedPositionHandleType_GreaterRank";
            public const string EnumerationDisplayText_ReachedPositionHandleType_GreaterAndEqualRank = "EnumerationDisplayText_ReachedPositionHandleType_GreaterAndEqualRank";
            public const string EnumerationDisplayText_Epsilon_Exact = "EnumerationDisplayText_Epsilon_Exact";
            public const string EnumerationDisplayText_Epsilon_Normal = "EnumerationDisplayText_Epsilon_Normal";
            public const string EnumerationDisplayText_Epsilon_MaxError = "EnumerationDisplayText_Epsilon_MaxError";
            /// <summary>
            /// This key and KeywordSelection_Filter_PropertyValue_MatchType_Broad are different
            /// strings, so their entries can hold different wording.
            /// </summary>
            public const string EnumerationDisplayText_MatchType_Abroad = "EnumerationDisplayText_MatchType_Abroad";
            public const string EnumerationDisplayText_MatchType_Phrase = "EnumerationDisplayText_MatchType_Phrase";
            public const string EnumerationDisplayText_MatchType_Phrase_ExtractMatch = "EnumerationDisplayText_MatchType_Phrase_ExtractMatch";
            public const string EnumerationDisplayText_MatchType_Exact = "EnumerationDisplayText_MatchType_Exact";
            public const string EnumerationDisplayText_KeywordStatus_Valid = "EnumerationDisplayText_KeywordStatus_Valid";
            public const string EnumerationDisplayText_KeywordStatus_Pause = "EnumerationDisplayText_KeywordStatus_Pause";
            public const string EnumerationDisplayText_KeywordStatus_Inappropriate = "EnumerationDisplayText_KeywordStatus_Inappropriate";
            public const string EnumerationDisplayText_KeywordStatus_InvalidSearch = "EnumerationDisplayText_KeywordStatus_InvalidSearch";
            public const string EnumerationDisplayText_KeywordStatus_Inactive = "EnumerationDisplayText_KeywordStatus_Inactive";
            public const string EnumerationDisplayText_KeywordStatus_Approving = "EnumerationDisplayText_KeywordStatus_Approving";
            public const string EnumerationDisplayText_KeywordStatus_LowerSearch = "EnumerationDisplayText_KeywordStatus_LowerSearch";
            public const string AutoRunMode_Manual = "AutoRunMode_Manual";
            public const string AutoRunMode_FixedTimes = "AutoRunMode_FixedTimes";
            public const string AutoRunMode_SinglePeriod = "AutoRunMode_SinglePeriod";
            public const string AutoRunMode_MultiPeriods = "AutoRunMode_MultiPeriods";
            public const string TaskRunResult_Failed = "TaskRunResult_Failed";
            public const string TaskRunResult_Canceled = "TaskRunResult_Canceled";
            public const string TaskRunResult_Succeed = "TaskRunResult_Succeed";
            public const string TaskRunResult_SyncCanceled = "TaskRunResult_SyncCanceled";
            public const string TaskRunResult_SyncFailed = "TaskRunResult_SyncFailed";
            public const string TaskRunResult_CookieCheckFailed = "TaskRunResult_CookieCheckFailed";
            public const string RunningRateType_Manual = "RunningRateType_Manual";
            public const string RunningRateType_EveryDay = "RunningRateType_EveryDay";
            public const string QualityScoreDisplayText = "QualityScoreDisplayText";
            public const string KeywordSelectionSettingControl_LinkText_Edit = "KeywordSelectionSettingControl_LinkText_Edit";
            public const string KeywordSelectionSettingControl_LinkText_Preview = "KeywordSelectionSettingControl_LinkText_Preview";
            public const string KeywordWarning_QualityScore_One = "KeywordWarning_QualityScore_One";
            public const string KeywordWarning_MatchType_Broad = "KeywordWarning_MatchType_Broad";
            public const string TargetLeft = "TargetLeft";
            public const string TargetRight = "TargetRight";
            public const string TargetBottom = "TargetBottom";
            public const string TargetTop = "TargetTop";
            public const string TargetNature = "TargetNature";
            public const string Position_GettingPosition = "Position_GettingPosition";
            public const string Position_NoImpression = "Position_NoImpression";
            public const string Position_NoValue = "Position_NoValue";
            public const string Position_GetFailed = "Position_GetFailed";
            public const string Position_InvalidArea = "Position_InvalidArea";
            public const string Position_VisitBusy = "Position_VisitBusy";
            public const string Position_NetworkError = "Position_NetworkError";
            public const string Position_NotAdPosition = "Position_NotAdPosition";
            public const string Position_NoDomains = "Position_NoDomains";
            public const string Position_TokenInvalid = "Position_TokenInvalid";
            public const string TargetPosition_NotSet = "TargetPosition_NotSet";
            public const string TargetPosition = "TargetPosition";
            public const string RealTimeError_GetFailed = "RealTimeError_GetFailed";
            public const string RealTimeError_NetworkError = "RealTimeError_NetworkError";
            public const string RealTimeError_VisitBusy = "RealTimeError_VisitBusy";
            public const string RealTimeError_InvalidArea = "RealTimeError_InvalidArea";
            public const string ScheduleType_FixedTimes = "ScheduleType_FixedTimes";
            public const string ScheduleType_SinglePeriod = "ScheduleType_SinglePeriod";
            public const string ScheduleType_MultiPeriods = "ScheduleType_MultiPeriods";
            /// <summary>
            /// A single key, even though the property that uses it returns a format template that
            /// the caller must still fill.
            /// </summary>
            public const string TaskNameFormat = "TaskNameFormat";
            public const string ErrorMessageInvalidToken = "ErrorMessageInvalidToken";
            public const string ErrorMessageTimeOut = "ErrorMessageTimeOut";
            public const string ErrorMessageUnableAccessServer = "ErrorMessageUnableAccessServer";
            public const string ErrorMessageUnKonwError = "ErrorMessageUnKonwError";
            public const string PriceChangeLog = "PriceChangeLog";
            public const string TaskFailedLog = "TaskFailedLog";
            public const string Log_Popup_SummaryTimeFormat = "Log_Popup_SummaryTimeFormat";
            public const string Log_Popup_SummaryTimeSpanFormat = "Log_Popup_SummaryTimeSpanFormat";
            public const string Log_SummaryTimeSpanFormat = "Log_SummaryTimeSpanFormat";
            public const string Export_Title_RealTime = "Export_Title_RealTime";
            public const string Export_Title_HistoryLogSummary = "Export_Title_HistoryLogSummary";
            public const string CheckedComboBox_QualityScore_Values = "CheckedComboBox_QualityScore_Values";
            public const string CheckedComboBox_QualityScore_DisplayText = "CheckedComboBox_QualityScore_DisplayText";
            public const string CheckedComboBox_KeywordStatus_DisplayText = "CheckedComboBox_KeywordStatus_DisplayText";
            public const string Wizard_KeywordSelection_NegativeKeywordsCount = "Wizard_KeywordSelection_NegativeKeywordsCount";
            public const string Wizard_KeywordSelection_Statistic = "Wizard_KeywordSelection_Statistic";
            public const string Wizard_FinishButtonText_Create = "Wizard_FinishButtonText_Create";
            public const string Wizard_FinishButtonText_Modify = "Wizard_FinishButtonText_Modify";
            public const string Wizard_Error_NoKeywordsSelected = "Wizard_Error_NoKeywordsSelected";
            public const string Wizard_KeywordSelection_Text = "Wizard_KeywordSelection_Text";
            public const string Wizard_KeywordSelection_Edit_Text = "Wizard_KeywordSelection_Edit_Text";
            public const string Wizard_KeywordSelection_Introduction = "Wizard_KeywordSelection_Introduction";
            public const string Wizard_TaskSetting_Text = "Wizard_TaskSetting_Text";
            public const string Wizard_TaskSetting_Edit_Text = "Wizard_TaskSetting_Edit_Text";
            public const string Wizard_TaskSetting_Introduction = "Wizard_TaskSetting_Introduction";
            public const string Wizard_SchedlueSetting_Text = "Wizard_SchedlueSetting_Text";
            public const string Wizard_SchedlueSetting_Edit_Text = "Wizard_SchedlueSetting_Edit_Text";
            public const string Wizard_SchedlueSetting_Introduction = "Wizard_SchedlueSetting_Introduction";
            public const string Wizard_New_FormTitle = "Wizard_New_FormTitle";
            public const string Wizard_Edit_FormTitle = "Wizard_Edit_FormTitle";
            public const string Wizard_KeywordSelection_Import_FileFilter = "Wizard_KeywordSelection_Import_FileFilter";
            public const string Wizard_KeywordSelection_Import_ColumnName_Campaign = "Wizard_KeywordSelection_Import_ColumnName_Campaign";
            public const string Wizard_KeywordSelection_Import_ColumnName_AdGroup = "Wizard_KeywordSelection_Import_ColumnName_AdGroup";
            public const string Wizard_KeywordSelection_Import_ColumnName_Keyword = "Wizard_KeywordSelection_Import_ColumnName_Keyword";
            public const string Wizard_Validate_TaskNameNull = "Wizard_Validate_TaskNameNull";
            public const string Wizard_Validate_BidNull = "Wizard_Validate_BidNull";
            public const string Wizard_Validate_MaxBidNotValid = "Wizard_Validate_MaxBidNotValid";
            public const string Wizard_Validate_MaxBidLessThanMinBid = "Wizard_Validate_MaxBidLessThanMinBid";
            public const string Wizard_Validate_MinBidNotValid = "Wizard_Validate_MinBidNotValid";
            public const string Wizard_Validate_BidFormatNotValid = "Wizard_Validate_BidFormatNotValid";
            public const string Wizard_Validate_MultiSchedule_AtLeastOne = "Wizard_Validate_MultiSchedule_AtLeastOne";
            public const string Wizard_Validate_FixedTime_CountNull = "Wizard_Validate_FixedTime_CountNull";
            public const string Wizard_Validate_FixedTime_InputNotValid = "Wizard_Validate_FixedTime_InputNotValid";
            public const string Wizard_Validate_FixedTime_NumberNotValid = "Wizard_Validate_FixedTime_NumberNotValid";
            public const string Wizard_Validate_SingleSchedule_EndBigThanStart = "Wizard_Validate_SingleSchedule_EndBigThanStart";
            public const string Wizard_Validate_Schedule_NoEndDate = "Wizard_Validate_Schedule_NoEndDate";
            public const string Wizard_Validate_Schedule_EndDateShouldLater = "Wizard_Validate_Schedule_EndDateShouldLater";
            public const string KeywordGrid_Validate_HasInvalidMinBid = "KeywordGrid_Validate_HasInvalidMinBid";
            public const string KeywordGrid_Validate_HasInvalidMaxBid = "KeywordGrid_Validate_HasInvalidMaxBid";
            public const string KeywordGrid_Validate_MinBidNotValid = "KeywordGrid_Validate_MinBidNotValid";
            public const string KeywordGridView_ControlValue_Different = "KeywordGridView_ControlValue_Different";
            public const string KeywordGridView_SuggestBids = "KeywordGridView_SuggestBids";
            public const string KeywordSelection_Filter_Operator_Greater = "KeywordSelection_Filter_Operator_Greater";
            public const string KeywordSelection_Filter_Operator_GreaterAndEqual = "KeywordSelection_Filter_Operator_GreaterAndEqual";
            public const string KeywordSelection_Filter_Operator_Less = "KeywordSelection_Filter_Operator_Less";
            public const string KeywordSelection_Filter_Operator_LessAndEqual = "KeywordSelection_Filter_Operator_LessAndEqual";
            public const string KeywordSelection_Filter_Operator_Equal = "KeywordSelection_Filter_Operator_Equal";
            public const string KeywordSelection_Filter_Operator_NotEqual = "KeywordSelection_Filter_Operator_NotEqual";
            public const string KeywordSelection_Filter_PropertyName_Click = "KeywordSelection_Filter_PropertyName_Click";
            public const string KeywordSelection_Filter_PropertyName_Impression = "KeywordSelection_Filter_PropertyName_Impression";
            public const string KeywordSelection_Filter_PropertyName_Conversion = "KeywordSelection_Filter_PropertyName_Conversion";
            public const string KeywordSelection_Filter_PropertyName_CTR = "KeywordSelection_Filter_PropertyName_CTR";
            public const string KeywordSelection_Filter_PropertyName_ConversionRate = "KeywordSelection_Filter_PropertyName_ConversionRate";
            public const string KeywordSelection_Filter_PropertyName_MatchType = "KeywordSelection_Filter_PropertyName_MatchType";
            public const string KeywordSelection_Filter_PropertyValue_MatchType_Broad = "KeywordSelection_Filter_PropertyValue_MatchType_Broad";
            public const string KeywordSelection_Filter_PropertyValue_MatchType_Exact = "KeywordSelection_Filter_PropertyValue_MatchType_Exact";
            public const string KeywordSelection_Filter_PropertyValue_MatchType_Phrase = "KeywordSelection_Filter_PropertyValue_MatchType_Phrase";
            public const string KeywordSelection_Filter_AddButtonText = "KeywordSelection_Filter_AddButtonText";
            /// <summary>
            /// This is the key behind the one-argument filter accessor. Its resource entry is
            /// expected to contain {0}, and a higher index in that entry throws FormatException.
            /// </summary>
            public const string KeywordSelection_Filter_ErrorMessage_MoreThanOne = "KeywordSelection_Filter_ErrorMessage_MoreThanOne";
            public const string KeywordSelection_Filter_DateRange_Yesterday = "KeywordSelection_Filter_DateRange_Yesterday";
            public const string KeywordSelection_Filter_DateRange_Last3Days = "KeywordSelection_Filter_DateRange_Last3Days";
            public const string KeywordSelection_Filter_DateRange_Last7Days = "KeywordSelection_Filter_DateRange_Last7Days";
            public const string KeywordSelection_Filter_DateRange_Last15Days = "KeywordSelection_Filter_DateRange_Last15Days";
            public const string KeywordSelection_Filter_DateRange_Last30Days = "KeywordSelection_Filter_DateRange_Last30Days";
            public const string KeywordSelection_Filter_DateRange_LastDays = "KeywordSelection_Filter_DateRange_LastDays";
            public const string KeywordSelection_Filter_DateRange_DateFormat = "KeywordSelection_Filter_DateRange_DateFormat";
            public const string KeywordSelection_Setting_Tip_AdjustPrice = "KeywordSelection_Setting_Tip_AdjustPrice";
            public const string KeywordSelection_Setting_Tip_LocalBid = "KeywordSelection_Setting_Tip_LocalBid";
            public const string KeywordSelection_Setting_Tip_ReviewBid = "KeywordSelection_Setting_Tip_ReviewBid";
            public const string KeywordSelection_Search_KeywordsCount = "KeywordSelection_Search_KeywordsCount";
            public const string KeywordSelection_Search_KeywordsCountInvalid = "KeywordSelection_Search_KeywordsCountInvalid";
            public const string BackupColumn_AccountName = "BackupColumn_AccountName";
            public const string BackupColumn_CampaignName = "BackupColumn_CampaignName";
            public const string BackupColumn_AdgroupName = "BackupColumn_AdgroupName";
            public const string BackupColumn_KeywordName = "BackupColumn_KeywordName";
            public const string BackupColumn_OriginalBid = "BackupColumn_OriginalBid";
            public const string BackupColumn_CurrentBid = "BackupColumn_CurrentBid";
            public const string BackupColumn_MobileFactor = "BackupColumn_MobileFactor";
            public const string BackupColumn_MobileOriginalBid = "BackupColumn_MobileOriginalBid";
            public const string BackupColumn_MobileCurrentBid = "BackupColumn_MobileCurrentBid";
            public const string BackupColumn_BidStatus = "BackupColumn_BidStatus";
            public const string BackupColumn_MatchType = "BackupColumn_MatchType";
            public const string BackupColumn_QualityScore = "BackupColumn_QualityScore";
            public const string BackupColumn_MQualityScore = "BackupColumn_MQualityScore";
            public const string BackupColumn_PcCurrentPosition = "BackupColumn_PcCurrentPosition";
            public const string BackupColumn_PcOriginalPosition = "BackupColumn_PcOriginalPosition";
            public const string BackupColumn_MobileCurrentPosition = "BackupColumn_MobileCurrentPosition";
            public const string BackupColumn_MobileOriginalPosition = "BackupColumn_MobileOriginalPosition";
            public const string BackupColumn_CompetitorDomain_Up = "BackupColumn_CompetitorDomain_Up";
            public const string BackupColumn_CompetitorDomain_Below = "BackupColumn_CompetitorDomain_Below";
            public const string BackupColumn_KeywordStatus = "BackupColumn_KeywordStatus";
            public const string BackupColumn_KeywordPauseStatus = "BackupColumn_KeywordPauseStatus";
            public const string BackupColumn_DesiredPosition_Left = "BackupColumn_DesiredPosition_Left";
            public const string BackupColumn_DesiredPosition_Right = "BackupColumn_DesiredPosition_Right";
            public const string BackupColumn_DesiredPosition_Top = "BackupColumn_DesiredPosition_Top";
            public const string BackupColumn_DesiredPosition_Bottom = "BackupColumn_DesiredPosition_Bottom";
            public const string BackupColumn_MaxBid_Left = "BackupColumn_MaxBid_Left";
            public const string BackupColumn_MaxBid_Right = "BackupColumn_MaxBid_Right";
            public const string BackupColumn_MaxBid_Top = "BackupColumn_MaxBid_Top";
            public const string BackupColumn_MaxBid_Bottom = "BackupColumn_MaxBid_Bottom";
            public const string BackupColumn_MinBid = "BackupColumn_MinBid";
            /// <summary>
            /// The BackupColumn keys are not listed in the same order as the properties. Order has
            /// no effect, because every lookup goes by name.
            /// </summary>
            public const string BackupColumn_ReplaceKeyword = "BackupColumn_ReplaceKeyword";
            public const string Backup_QualityScore_11 = "Backup_QualityScore_11";
            public const string Backup_QualityScore_12 = "Backup_QualityScore_12";
            public const string Backup_QualityScore_13 = "Backup_QualityScore_13";
            public const string Backup_QualityScore_21 = "Backup_QualityScore_21";
            public const string Backup_QualityScore_22 = "Backup_QualityScore_22";
            public const string Backup_QualityScore_3 = "Backup_QualityScore_3";
            /// <summary>
            /// The only constant whose text differs from its identifier: the resource entry it
            /// looks up is named AdvertisementDistribution, without the BackupColumn_ prefix.
            /// </summary>
            public const string BackupColumn_AdvertisementDistribution = "AdvertisementDistribution";
            public const string BaiduWebLogin_Error_WrongProtectionAnswer = "BaiduWebLogin_Error_WrongProtectionAnswer";
            public const string BaiduWebLogin_LoginFailedMessage_InitializationError = "BaiduWebLogin_LoginFailedMessage_InitializationError";
            public const string BaiduWebLogin_LoginFailedMessage_GetVCodeTimeOutError = "BaiduWebLogin_LoginFailedMessage_GetVCodeTimeOutError";
            public const string BaiduWebLogin_LoginFailedMessage_GetVCodeExceptionError = "BaiduWebLogin_LoginFailedMessage_GetVCodeExceptionError";
            public const string BaiduWebLogin_LoginFailedMessage_GetVCodeFailsError = "BaiduWebLogin_LoginFailedMessage_GetVCodeFailsError";
            public const string BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationExceptionError = "BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationExceptionError";
            public const string BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationFailsError = "BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationFailsError";
            public const string BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationTimeOutError = "BaiduWebLogin_LoginFailedMessage_PasswordProtectionValidationTimeOutError";
            public const string BaiduWebLogin_LoginFailedMessage_LoginExceptionError = "BaiduWebLogin_LoginFailedMessage_LoginExceptionError";
            public const string BaiduWebLogin_LoginFailedMessage_LoginTimeOutError = "BaiduWebLogin_LoginFailedMessage_LoginTimeOutError";
            public const string BaiduWebLogin_LoginFailedMessage_LoginFailsError = "BaiduWebLogin_LoginFailedMessage_LoginFailsError";
            /// <summary>
            /// The key for a raw format template. Because its property returns the text
            /// unformatted, a placeholder in this entry is filled by the caller.
            /// </summary>
            public const string BaiduWebLogin_LoginFailedMessageFormat = "BaiduWebLogin_LoginFailedMessageFormat";
            public const string PositionType_Left = "PositionType_Left";
            public const string PositionType_Right = "PositionType_Right";
            public const string PositionType_None = "PositionType_None";
            public const string KeywordsEdit_DonnotChange = "KeywordsEdit_DonnotChange";
            public const string RankDescription = "RankDescription";
            public const string SpillModel_Keep = "SpillModel_Keep";
            public const string SpillModel_Rollback = "SpillModel_Rollback";
            public const string SpillModel_RollbackAndSuggestion = "SpillModel_RollbackAndSuggestion";
            public const string SpillModel_Optimal = "SpillModel_Optimal";
            public const string Epsilon_Exact = "Epsilon_Exact";
            public const string Epsilon_Normal = "Epsilon_Normal";
            public const string Epsilon_MaxError = "Epsilon_MaxError";
            public const string ReachedPositionHandleType_NoSkip = "ReachedPositionHandleType_NoSkip";
            public const string ReachedPositionHandleType_EqualRank = "ReachedPositionHandleType_EqualRank";
            public const string ReachedPositionHandleType_GreaterRank = "ReachedPositionHandleType_GreaterRank";
            public const string ReachedPositionHandleType_GreaterAndEqualRank = "ReachedPositionHandleType_GreaterAndEqualRank";
            public const string LocalBid_Enabled = "LocalBid_Enabled";
            public const string LocalBid_Disabled = "LocalBid_Disabled";
            public const string Corporate_Enabled = "Corporate_Enabled";
            public const string Corporate_Disabled = "Corporate_Disabled";
            public const string ReviewRanking_Enabled = "ReviewRanking_Enabled";
            public const string ReviewRanking_Disabled = "ReviewRanking_Disabled";
            public const string Device_Computer = "Device_Computer";
            public const string Device_Mobile = "Device_Mobile";
            public const string SyncFailed_ConfirmToContinue = "SyncFailed_ConfirmToContinue";
            public const string KeywordPauseStatus_Paused = "KeywordPauseStatus_Paused";
            public const string KeywordPauseStatus_Active = "KeywordPauseStatus_Active";
            public const string TaskSchedule_Enabled = "TaskSchedule_Enabled";
            public const string TaskSchedule_Disabled = "TaskSchedule_Disabled";
            public const string TaskSchedule_Unset = "TaskSchedule_Unset";
            public const string TaskStatus_Running = "TaskStatus_Running";
            public const string TaskStatus_Stopped = "TaskStatus_Stopped";
            public const string AutoBidSetting_Validation_MinBid_Null = "AutoBidSetting_Validation_MinBid_Null";
            public const string AutoBidSetting_Validation_MinBid_InputInvalid = "AutoBidSetting_Validation_MinBid_InputInvalid";
            public const string AutoBidSetting_Validation_InputFormatInvalid = "AutoBidSetting_Validation_InputFormatInvalid";
            public const string AutoBidSetting_Validation_MaxBid_InputInvalid = "AutoBidSetting_Validation_MaxBid_InputInvalid";
            public const string AutoBidSetting_Validation_MaxBid_LowerThanMinBid = "AutoBidSetting_Validation_MaxBid_LowerThanMinBid";
            public const string AutoBidSetting_Validation_TargetPosition_NoTarget = "AutoBidSetting_Validation_TargetPosition_NoTarget";
            public const string AutoBidSetting_Validation_CurrentBid_InputInvalid = "AutoBidSetting_Validation_CurrentBid_InputInvalid";
            public const string RunTask_CheckingCookie = "RunTask_CheckingCookie";
            public const string RunTask_Canceled = "RunTask_Canceled";
            public const string RunTask_CookieValid = "RunTask_CookieValid";
            public const string RunTask_Error_BaiduLoginFailed = "RunTask_Error_BaiduLoginFailed";
            public const string RunTask_Error_NetWorkFailed = "RunTask_Error_NetWorkFailed";
            public const string RunTask_Error_NetWorkBusy = "RunTask_Error_NetWorkBusy";
            public const string RunTask_Error_AutoLoginFailed = "RunTask_Error_AutoLoginFailed";
            public const string RunTask_Error_ManualLoginFailed = "RunTask_Error_ManualLoginFailed";
            public const string RunTask_Error_UnKnownError = "RunTask_Error_UnKnownError";
            public const string GetPosition_Error_NetWorkFailed = "GetPosition_Error_NetWorkFailed";
            public const string GetPosition_Error_NetWorkBusy = "GetPosition_Error_NetWorkBusy";
            public const string GetPosition_Error_UnKnownError = "GetPosition_Error_UnKnownError";
            public const string GetPosition_Error_BaiduLoginFailed = "GetPosition_Error_BaiduLoginFailed";
            public const string UploadMatchType_Error_UnKnownError = "UploadMatchType_Error_UnKnownError";
            public const string UploadMatchType_Error_NetWorkFailed = "UploadMatchType_Error_NetWorkFailed";
            public const string TaskPropertySetting_TaskName_Null = "TaskPropertySetting_TaskName_Null";
            public const string TaskPropertySetting_TaskName_Invalid = "TaskPropertySetting_TaskName_Invalid";
            public const string PhoenixUser_QA_Set = "PhoenixUser_QA_Set";
            public const string PhoenixUser_QA_UnSet = "PhoenixUser_QA_UnSet";
            public const string BaiduLogin_Mobile_GetCode = "BaiduLogin_Mobile_GetCode";
            public const string BaiduLogin_Mobile_GetCodeWithTimer = "BaiduLogin_Mobile_GetCodeWithTimer";
            public const string BaiduLogin_Mobile_GetMobileCodeTimeOut = "BaiduLogin_Mobile_GetMobileCodeTimeOut";
            public const string BaiduLogin_Mobile_GetMobileCodeFailsError = "BaiduLogin_Mobile_GetMobileCodeFailsError";
            public const string BaiduLogin_Mobile_GetMobileCodeExceptionError = "BaiduLogin_Mobile_GetMobileCodeExceptionError";
            public const string BaiduLogin_Mobile_PhoneNumberNull = "BaiduLogin_Mobile_PhoneNumberNull";
            public const string BaiduLogin_Mobile_PhoneNumberNotValid = "BaiduLogin_Mobile_PhoneNumberNotValid";
            public const string BaiduLogin_Mobile_MobileProtectionValidationFails = "BaiduLogin_Mobile_MobileProtectionValidationFails";
            public const string BaiduLogin_Mobile_MobileProtectionValidationTimeOut = "BaiduLogin_Mobile_MobileProtectionValidationTimeOut";
            public const string BaiduLogin_Mobile_LoginFails = "BaiduLogin_Mobile_LoginFails";
            public const string BaiduLogin_Mobile_CodeNull = "BaiduLogin_Mobile_CodeNull";
            public const string BaiduLogin_Mobile_CodeNotValid = "BaiduLogin_Mobile_CodeNotValid";
            public const string UserSetting_TimeToGetPerformance = "UserSetting_TimeToGetPerformance";
            /// <summary>
            /// The last key, used by a one-argument accessor. Adding a key means adding a constant
            /// here and a matching property or method in SR.
            /// </summary>
            public const string UserSetting_AccountToGetPosition = "UserSetting_AccountToGetPosition";


            /// <summary>
            /// The private constructor stops any code outside Keys from creating an instance. Every
            /// member is static, so an instance would serve no purpose.
            /// </summary>
            private Keys()
            {
            }

            // Provides access to the Culture used for the constant resource accessors
            public static CultureInfo Culture
            {
                // Returns the shared field as it is, which is null until someone assigns a culture
                // through SR or Keys.
                get { return _culture; }
                // Writes the field used by all three GetString overloads. No lock is taken, so a
                // thread that reads text while another thread assigns a culture may get either
                // culture's text.
                set { _culture = value; }
            }

            /// <summary>
            /// The base name is the full type name of SR, so the embedded resource must be named
            /// after this namespace and class, as in "veldaBex.Search.RankHelper.UI.SR.resources".
            /// Renaming or moving SR without renaming the resource makes every lookup fail. The
            /// same assembly also supplies the neutral resources, and satellite assemblies are
            /// probed from it for other cultures.
            /// </summary>
            private static ResourceManager resourceManager = new ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);

            /// <summary>
            /// The explicit null means lookups use each thread's CultureInfo.CurrentUICulture until
            /// a culture is assigned. Neither static initializer depends on the other, so their
            /// order has no effect.
            /// </summary>
            private static CultureInfo _culture = null;

            /// <summary>
            /// Plain lookup with no formatting. A null key makes ResourceManager.GetString throw
            /// ArgumentNullException. A key that has no entry in the fallback chain returns null,
            /// and an entry that is not a string throws InvalidOperationException.
            /// </summary>
            public static string GetString(string key)
            {
                // Passing _culture instead of omitting it is what makes an assigned Culture take
                // effect. When _culture is null, the manager falls back to the thread's current UI
                // culture on every call.
                return resourceManager.GetString(key, _culture);
            }

            /// <summary>
            /// Fetches the template under _culture, then formats it under
            /// CultureInfo.CurrentCulture. A null template throws ArgumentNullException. A null
            /// arg0 becomes empty text, and "{1}" in the template throws FormatException.
            /// </summary>
            public static string GetString(string key, object arg0)
            {
                // Example: with a template of "Done {0}" and an arg0 of 3, the result is "Done 3".
                // With a template that has no placeholder, arg0 is dropped and the template comes
                // back unchanged.
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0);
            }

            /// <summary>
            /// Same as the one-argument overload, with arg0 filling {0} and arg1 filling {1}.
            /// Literal braces in the template must be doubled as {{ and }}, or string.Format throws
            /// FormatException.
            /// </summary>
            public static string GetString(string key, object arg0, object arg1)
            {
                // Example: with a template of "{0}: {1}" and the arguments "a.csv" and "locked",
                // the result is "a.csv: locked". Swapping the arguments swaps their places in the
                // output, because placement depends only on the index.
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0, arg1);
            }
        }
    }
}
