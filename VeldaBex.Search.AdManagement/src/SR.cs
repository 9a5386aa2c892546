/*
 * Serves localized display strings from an embedded resource set, looked up by string key through
 * one System.Resources.ResourceManager. Callers read a static property on SR for fixed text, or
 * call a static method on SR for text that has values filled in. Both forms pass a constant from
 * the nested Keys class to one of the Keys.GetString overloads. Those overloads share two pieces
 * of static state: the ResourceManager, built from SR's full type name and assembly, and a culture
 * field that SR.Culture and Keys.Culture both read and write. No call order is required, and a
 * culture assigned at any point takes effect on the next lookup.
 */
namespace VeldaBex.Search.AdManagement {
    using System.Resources;
    using System.Globalization;


    /// <summary>
    /// Static accessors over the resource table. Fixed strings are properties, strings that take
    /// arguments are methods near the end, and the key names and lookup code live in the nested
    /// Keys class. Nothing is cached at this level, so each read goes back to the ResourceManager
    /// with whatever culture is set at that moment.
    /// </summary>
    internal class SR {
        
        /// <summary>
        /// Protected rather than private, so only SR itself or a subclass can create an instance.
        /// No member needs one, because all of them are static.
        /// </summary>
        protected SR() {
        }
        
        /// <summary>
        /// Pass-through to Keys.Culture, so setting it here or there changes the same static field.
        /// The value is process-wide and shared by all threads. For example, assigning new
        /// CultureInfo("fr-FR") makes the next TitleError read ask for the French entry, falling
        /// back through parent cultures to the neutral resources when no French entry exists.
        /// Assigning null returns lookup to the calling thread's CurrentUICulture.
        /// </summary>
        public static CultureInfo Culture {
            get {
                return Keys.Culture;
            }
            set {
                // No check is made on the value: any CultureInfo, null included, is stored as
                // given and used by the next lookup.
                Keys.Culture = value;
            }
        }
                                                                        
        /// <summary>
        /// Fixed-text properties like this one use the single-argument GetString, which never runs
        /// string.Format. Braces in the stored text therefore come back unchanged: a stored "Error
        /// {0}" is returned as "Error {0}", not filled in. A key that is not in the resources
        /// yields null rather than an exception, so callers that concatenate or measure the result
        /// must allow for null.
        /// </summary>
        public static string TitleError {
            get {
                return Keys.GetString(Keys.TitleError);
            }
        }
                
        /// <summary>
        /// The getter repeats the lookup on every read. Text fetched before a culture change keeps
        /// its old language, and only later reads pick up the new one. A label assigned once is not
        /// refreshed just because Culture was set afterwards.
        /// </summary>
        public static string TitleWarning {
            get {
                return Keys.GetString(Keys.TitleWarning);
            }
        }
        
        /// <summary>
        /// Matching uses the exact string held in Keys.TitleMessage. ResourceManager compares names
        /// case-sensitively unless its IgnoreCase is turned on, and it is not turned on here, so an
        /// entry named differently only by letter case would not be found.
        /// </summary>
        public static string TitleMessage {
            get {
                return Keys.GetString(Keys.TitleMessage);
            }
        }
        
        /// <summary>
        /// The key is spelled TitleQuesion, and the resource entry must carry exactly that name.
        /// Renaming the property alone is harmless. Changing the constant's text without renaming
        /// the entry makes this getter return null.
        /// </summary>
        public static string TitleQuesion {
            get {
                return Keys.GetString(Keys.TitleQuesion);
            }
        }

        /// <summary>
        /// The AccountView keys are plain text with no placeholders. A message that had to include
        /// an account name would need a method and a formatting overload, as Download_AccountInfo
        /// does further down.
        /// </summary>
        public static string AccountView_Loading {
            get {
                return Keys.GetString(Keys.AccountView_Loading);
            }
        }

        public static string AccountView_NoAccount {
            get {
                return Keys.GetString(Keys.AccountView_NoAccount);
            }
        }
                
        /// <summary>
        /// These upload status strings take no arguments. By contrast, Upload_CheckMessage and the
        /// per-type publish counts are methods, because their keys are formatted with object names
        /// or counts.
        /// </summary>
        public static string Upload_CheckComplete {
            get {
                return Keys.GetString(Keys.Upload_CheckComplete);
            }
        }
        
        /// <summary>
        /// Check and publish outcomes have separate keys, so the text for one can be reworded in
        /// the resources without affecting the other.
        /// </summary>
        public static string Upload_PublishComplete {
            get {
                return Keys.GetString(Keys.Upload_PublishComplete);
            }
        }
        
        public static string Upload_CheckCanceled {
            get {
                return Keys.GetString(Keys.Upload_CheckCanceled);
            }
        }
        
        public static string Upload_PublishCanceled {
            get {
                return Keys.GetString(Keys.Upload_PublishCanceled);
            }
        }
        
        public static string Upload_CancelMessage {
            get {
                return Keys.GetString(Keys.Upload_CancelMessage);
            }
        }
        
        public static string Upload_CancelButtonText {
            get {
                return Keys.GetString(Keys.Upload_CancelButtonText);
            }
        }
        
        public static string Upload_DialogPublishText {
            get {
                return Keys.GetString(Keys.Upload_DialogPublishText);
            }
        }
        
        public static string Upload_ErrorInfoExportSuccess {
            get {
                return Keys.GetString(Keys.Upload_ErrorInfoExportSuccess);
            }
        }

        /// <summary>
        /// A translation is found only when the same entry name exists in the culture's satellite
        /// resources. If a culture lacks this one entry, ResourceManager falls back per entry to
        /// the parent or neutral culture, so a partly translated set shows mixed languages rather
        /// than failing.
        /// </summary>
        public static string Upload_AccountIsNotReviewedServerSideChange {
            get {
                return Keys.GetString(Keys.Upload_AccountIsNotReviewedServerSideChange);
            }
        }

        /// <summary>
        /// Success and failure texts for a download are two independent keys. Neither takes a count
        /// or a name, so any detail shown with them has to be added by the caller.
        /// </summary>
        public static string Download_SuccessInfo {
            get {
                return Keys.GetString(Keys.Download_SuccessInfo);
            }
        }
                
        public static string Download_FailedInfo {
            get {
                return Keys.GetString(Keys.Download_FailedInfo);
            }
        }
        
        public static string Download_Init_Account {
            get {
                return Keys.GetString(Keys.Download_Init_Account);
            }
        }

        /// <summary>
        /// Download_Recent_Chnaged_Init_Account and Download_Recent_Changed further down are
        /// different keys with their own entries. The spelling here is part of the key and must
        /// match the resource entry letter for letter.
        /// </summary>
        public static string Download_Recent_Chnaged_Init_Account {
            get {
                return Keys.GetString(Keys.Download_Recent_Chnaged_Init_Account);
            }
        }
                
        /// <summary>
        /// Download_Replace and Download_Overwrite are separate entries. This class does not choose
        /// between them; it only returns the stored text of whichever one is asked for.
        /// </summary>
        public static string Download_Replace {
            get {
                return Keys.GetString(Keys.Download_Replace);
            }
        }
        
        public static string Download_Overwrite {
            get {
                return Keys.GetString(Keys.Download_Overwrite);
            }
        }
        
        /// <summary>
        /// Returns the stored text as is. Unlike Download_IsInProcess, it inserts no value and so
        /// takes no argument.
        /// </summary>
        public static string Download_IsCanceling {
            get {
                return Keys.GetString(Keys.Download_IsCanceling);
            }
        }
        
        public static string Download_CancelWarning {
            get {
                return Keys.GetString(Keys.Download_CancelWarning);
            }
        }
        
        /// <summary>
        /// A single key is used for both the download and the upload wording, so editing this one
        /// resource entry changes the text everywhere it is read.
        /// </summary>
        public static string DownloadUpload_NoActivityIsInProgress {
            get {
                return Keys.GetString(Keys.DownloadUpload_NoActivityIsInProgress);
            }
        }
                        
        /// <summary>
        /// The Import_Process progress strings from here on are fixed text. The two steps that need
        /// values, OperationEnd and CreatingParent, exist only as methods at the end. As a result,
        /// the key list in Keys holds entries that have no property in this list.
        /// </summary>
        public static string Import_Process_GetTemplateEnd {
            get {
                return Keys.GetString(Keys.Import_Process_GetTemplateEnd);
            }
        }
        
        public static string Import_Process_PreScanStart {
            get {
                return Keys.GetString(Keys.Import_Process_PreScanStart);
            }
        }
        
        /// <summary>
        /// Despite its name, this is fixed text. Any count or percentage shown beside it must be
        /// appended by the caller, because this getter does no substitution.
        /// </summary>
        public static string Import_Process_PreScanProcess {
            get {
                return Keys.GetString(Keys.Import_Process_PreScanProcess);
            }
        }
        
        public static string Import_Process_ScanSheetStart {
            get {
                return Keys.GetString(Keys.Import_Process_ScanSheetStart);
            }
        }
        
        public static string Import_Process_ScanNameColumn {
            get {
                return Keys.GetString(Keys.Import_Process_ScanNameColumn);
            }
        }
        
        public static string Import_Process_ScanSheetEnd {
            get {
                return Keys.GetString(Keys.Import_Process_ScanSheetEnd);
            }
        }
        
        /// <summary>
        /// The PreScan start, process and end keys are looked up separately. Each read is an
        /// independent resource call, so a culture change between them makes successive progress
        /// lines appear in different languages.
        /// </summary>
        public static string Import_Process_PreScanEnd {
            get {
                return Keys.GetString(Keys.Import_Process_PreScanEnd);
            }
        }
        
        public static string Import_Process_ValidateStart {
            get {
                return Keys.GetString(Keys.Import_Process_ValidateStart);
            }
        }
        
        public static string Import_Process_ValidateProcess {
            get {
                return Keys.GetString(Keys.Import_Process_ValidateProcess);
            }
        }
        
        public static string Import_Process_ValidateEnd {
            get {
                return Keys.GetString(Keys.Import_Process_ValidateEnd);
            }
        }
        
        public static string Import_Process_OperationStart {
            get {
                return Keys.GetString(Keys.Import_Process_OperationStart);
            }
        }
        
        public static string Import_Process_DeleteEnd {
            get {
                return Keys.GetString(Keys.Import_Process_DeleteEnd);
            }
        }
        
        /// <summary>
        /// The three error keys for validate, pre-scan and operation return only the stored
        /// wording. Any exception detail has to be combined with the result by the caller, for
        /// example with string.Concat or its own string.Format.
        /// </summary>
        public static string Import_Process_ValidateError {
            get {
                return Keys.GetString(Keys.Import_Process_ValidateError);
            }
        }
        
        public static string Import_Process_PreScanError {
            get {
                return Keys.GetString(Keys.Import_Process_PreScanError);
            }
        }
        
        public static string Import_Process_OperationError {
            get {
                return Keys.GetString(Keys.Import_Process_OperationError);
            }
        }
        
        public static string Import_Process_NoMatchTemplate {
            get {
                return Keys.GetString(Keys.Import_Process_NoMatchTemplate);
            }
        }
        
        public static string Import_Process_UnrecognizeHeader {
            get {
                return Keys.GetString(Keys.Import_Process_UnrecognizeHeader);
            }
        }
        
        public static string Import_Process_InvalidNameColumn {
            get {
                return Keys.GetString(Keys.Import_Process_InvalidNameColumn);
            }
        }
        
        public static string Import_Process_InvalidSheet {
            get {
                return Keys.GetString(Keys.Import_Process_InvalidSheet);
            }
        }
        
        public static string Import_Process_NoDuplicates {
            get {
                return Keys.GetString(Keys.Import_Process_NoDuplicates);
            }
        }
        
        /// <summary>
        /// The key reads Import_Process_NoTabelInSheet, and the resource entry must carry that
        /// exact spelling, or the getter returns null.
        /// </summary>
        public static string Import_Process_NoTabelInSheet {
            get {
                return Keys.GetString(Keys.Import_Process_NoTabelInSheet);
            }
        }
        
        public static string Import_Process_UserCancel {
            get {
                return Keys.GetString(Keys.Import_Process_UserCancel);
            }
        }
        
        public static string Import_Process_Creating {
            get {
                return Keys.GetString(Keys.Import_Process_Creating);
            }
        }
        
        /// <summary>
        /// This property and the two-argument Import_Process_CreatingParent method use distinct
        /// keys, so the two texts are maintained as separate entries.
        /// </summary>
        public static string Import_Process_CreatingParent_Baidu {
            get {
                return Keys.GetString(Keys.Import_Process_CreatingParent_Baidu);
            }
        }
        
        public static string Import_Process_Deleting {
            get {
                return Keys.GetString(Keys.Import_Process_Deleting);
            }
        }
        
        public static string Import_Process_Updating {
            get {
                return Keys.GetString(Keys.Import_Process_Updating);
            }
        }
        
        /// <summary>
        /// The tag and tracking progress keys are plain entries. Adding a count to them would mean
        /// moving them to a method that uses a formatting overload, since properties cannot take
        /// arguments.
        /// </summary>
        public static string Import_Process_UpdatingTags {
            get {
                return Keys.GetString(Keys.Import_Process_UpdatingTags);
            }
        }
        
        public static string Import_Process_UpdatingTrackings {
            get {
                return Keys.GetString(Keys.Import_Process_UpdatingTrackings);
            }
        }
        
        public static string Import_Process_CreatingTagSets {
            get {
                return Keys.GetString(Keys.Import_Process_CreatingTagSets);
            }
        }
        
        public static string Import_Process_CreatingTags {
            get {
                return Keys.GetString(Keys.Import_Process_CreatingTags);
            }
        }
                
        /// <summary>
        /// Each Yes/No variant is its own key, so every wording can be translated on its own. None
        /// of them takes a count, whereas Import_NewKeywords and its siblings near the end are
        /// methods that insert one.
        /// </summary>
        public static string Import_NewKeywordsYes {
            get {
                return Keys.GetString(Keys.Import_NewKeywordsYes);
            }
        }
        
        public static string Import_NewKeywordsNo {
            get {
                return Keys.GetString(Keys.Import_NewKeywordsNo);
            }
        }
        
        public static string Import_UpdateKeywordsYes {
            get {
                return Keys.GetString(Keys.Import_UpdateKeywordsYes);
            }
        }
        
        public static string Import_UpdateKeywordsNo {
            get {
                return Keys.GetString(Keys.Import_UpdateKeywordsNo);
            }
        }
        
        public static string Import_DeleteKeywordsYes {
            get {
                return Keys.GetString(Keys.Import_DeleteKeywordsYes);
            }
        }
        
        public static string Import_DeleteKeywordsNo {
            get {
                return Keys.GetString(Keys.Import_DeleteKeywordsNo);
            }
        }
        
        /// <summary>
        /// The Idea Yes/No properties mirror the keyword set above. Each is a separate entry, so a
        /// missing translation for one does not affect its pair.
        /// </summary>
        public static string Import_NewIdeaYes {
            get {
                return Keys.GetString(Keys.Import_NewIdeaYes);
            }
        }
        
        public static string Import_NewIdeaNo {
            get {
                return Keys.GetString(Keys.Import_NewIdeaNo);
            }
        }
        
        public static string Import_UpdateIdeaYes {
            get {
                return Keys.GetString(Keys.Import_UpdateIdeaYes);
            }
        }
        
        public static string Import_UpdateIdeaNo {
            get {
                return Keys.GetString(Keys.Import_UpdateIdeaNo);
            }
        }
        
        public static string Import_DeleteIdeaYes {
            get {
                return Keys.GetString(Keys.Import_DeleteIdeaYes);
            }
        }
        
        public static string Import_DeleteIdeaNo {
            get {
                return Keys.GetString(Keys.Import_DeleteIdeaNo);
            }
        }
        
        /// <summary>
        /// Import_Delete_NoDuplicated and Import_Delete_NoDuplicated_Message are two keys with two
        /// entries; reading one never returns the other's text.
        /// </summary>
        public static string Import_Delete_NoDuplicated {
            get {
                return Keys.GetString(Keys.Import_Delete_NoDuplicated);
            }
        }
        
        /// <summary>
        /// The ad-group Yes/No keys follow the same per-action, per-answer layout as the keyword
        /// and idea sets, six keys in all.
        /// </summary>
        public static string Import_NewAdGroupYes {
            get {
                return Keys.GetString(Keys.Import_NewAdGroupYes);
            }
        }
        
        public static string Import_NewAdGroupNo {
            get {
                return Keys.GetString(Keys.Import_NewAdGroupNo);
            }
        }
        
        public static string Import_UpdateAdGroupYes {
            get {
                return Keys.GetString(Keys.Import_UpdateAdGroupYes);
            }
        }
        
        public static string Import_UpdateAdGroupNo {
            get {
                return Keys.GetString(Keys.Import_UpdateAdGroupNo);
            }
        }
                
        public static string Import_DeleteAdGroupYes {
            get {
                return Keys.GetString(Keys.Import_DeleteAdGroupYes);
            }
        }
        
        public static string Import_DeleteAdGroupNo {
            get {
                return Keys.GetString(Keys.Import_DeleteAdGroupNo);
            }
        }
        
        /// <summary>
        /// Import_Canceling and Import_CancelConvert are fixed strings. Nothing here blocks or
        /// cancels anything; the getters only return text.
        /// </summary>
        public static string Import_Canceling {
            get {
                return Keys.GetString(Keys.Import_Canceling);
            }
        }
        
        public static string Import_CancelConvert {
            get {
                return Keys.GetString(Keys.Import_CancelConvert);
            }
        }
                        
        /// <summary>
        /// Titles come in plain and _Phoenix_ variants held under separate keys. Nothing in this
        /// class picks between them.
        /// </summary>
        public static string Import_NewParent_Phoenix_Title {
            get {
                return Keys.GetString(Keys.Import_NewParent_Phoenix_Title);
            }
        }
        
        public static string Import_NewCampaigns_Title {
            get {
                return Keys.GetString(Keys.Import_NewCampaigns_Title);
            }
        }
        
        public static string Import_NewAdgroups_Title {
            get {
                return Keys.GetString(Keys.Import_NewAdgroups_Title);
            }
        }
        
        public static string Import_NewCampaigns_Phoenix_Title {
            get {
                return Keys.GetString(Keys.Import_NewCampaigns_Phoenix_Title);
            }
        }
        
        public static string Import_NewAdgroups_Phoenix_Title {
            get {
                return Keys.GetString(Keys.Import_NewAdgroups_Phoenix_Title);
            }
        }
        
		/// <summary>
		/// The Validate_Process key sits among the import titles but is looked up like any other
		/// fixed string.
		/// </summary>
		public static string Validate_Process {
            get {
                return Keys.GetString(Keys.Validate_Process);
            }
        }

        /// <summary>
        /// The in-sheet and in-local duplicate texts are separate keys, and
        /// Import_Duplicated_Message is a third. Their order of use is up to the caller.
        /// </summary>
        public static string Import_DuplicateInSheet {
            get {
                return Keys.GetString(Keys.Import_DuplicateInSheet);
            }
        }
        
        public static string Import_DuplicateInLocal {
            get {
                return Keys.GetString(Keys.Import_DuplicateInLocal);
            }
        }

        public static string Import_Duplicated_Message {
            get {
                return Keys.GetString(Keys.Import_Duplicated_Message);
            }
        }
        
        /// <summary>
        /// Import_Cannot_Identify and Import_All_Cannot_Identify are independent entries; neither
        /// is derived from the other.
        /// </summary>
        public static string Import_Cannot_Identify {
            get {
                return Keys.GetString(Keys.Import_Cannot_Identify);
            }
        }
        
        public static string Import_All_Cannot_Identify {
            get {
                return Keys.GetString(Keys.Import_All_Cannot_Identify);
            }
        }
        
        public static string Import_Delete_NoDuplicated_Message {
            get {
                return Keys.GetString(Keys.Import_Delete_NoDuplicated_Message);
            }
        }

        /// <summary>
        /// The button keys for the import, delete and replace forms all end in _Import, and that
        /// suffix is part of each key. The Import_Form and Delete_Form keys themselves are reached
        /// only through one-argument methods near the end.
        /// </summary>
        public static string Import_Form_Button_Import {
            get {
                return Keys.GetString(Keys.Import_Form_Button_Import);
            }
        }
        
        public static string Delete_Form_Button_Import {
            get {
                return Keys.GetString(Keys.Delete_Form_Button_Import);
            }
        }
        
        public static string Replace_Form_Button_Import {
            get {
                return Keys.GetString(Keys.Replace_Form_Button_Import);
            }
        }
        
        /// <summary>
        /// TaskRunner_Start and TaskRunner_End are plain text. The only TaskRunner key that differs
        /// in kind, TaskRunner_MoveingObjects, is also fixed text and sits among the bulk-update
        /// properties.
        /// </summary>
        public static string TaskRunner_Start {
            get {
                return Keys.GetString(Keys.TaskRunner_Start);
            }
        }
        
        public static string TaskRunner_End {
            get {
                return Keys.GetString(Keys.TaskRunner_End);
            }
        }
        
        public static string QuickEdit_EditorPane_InvalidPage {
            get {
                return Keys.GetString(Keys.QuickEdit_EditorPane_InvalidPage);
            }
        }

        /// <summary>
        /// These caption keys sit alongside the Title keys at the top. Both sets are looked up
        /// independently, so they can hold different wording for what looks like the same purpose.
        /// </summary>
        public static string MessageBox_Caption_Warning {
            get {
                return Keys.GetString(Keys.MessageBox_Caption_Warning);
            }
        }
        
        public static string MessageBox_Caption_Error {
            get {
                return Keys.GetString(Keys.MessageBox_Caption_Error);
            }
        }
        
        public static string MessageBox_Caption_Question {
            get {
                return Keys.GetString(Keys.MessageBox_Caption_Question);
            }
        }
        
        public static string MessageBox_Caption_Information {
            get {
                return Keys.GetString(Keys.MessageBox_Caption_Information);
            }
        }
 
        /// <summary>
        /// Account-management texts here are fixed. The one that includes an account name,
        /// AccountManagement_CurrentAccountTitle, is a method near the end.
        /// </summary>
        public static string AccountManagement_NoCurrentAccount {
            get {
                return Keys.GetString(Keys.AccountManagement_NoCurrentAccount);
            }
        }
        
        public static string AccountManagement_UserNameIsEmpty {
            get {
                return Keys.GetString(Keys.AccountManagement_UserNameIsEmpty);
            }
        }
        
        public static string AccountManagement_PasswordIsEmpty {
            get {
                return Keys.GetString(Keys.AccountManagement_PasswordIsEmpty);
            }
        }
        
        public static string AccountManagement_DeleteAccountWarning {
            get {
                return Keys.GetString(Keys.AccountManagement_DeleteAccountWarning);
            }
        }
        
        /// <summary>
        /// AccountManagement_HasAdded is a different key from AccountManagement_AccountHasAdded.
        /// The latter takes an account name and is reached only through its method.
        /// </summary>
        public static string AccountManagement_HasAdded {
            get {
                return Keys.GetString(Keys.AccountManagement_HasAdded);
            }
        }
        
        public static string AccountManagement_NoAdded {
            get {
                return Keys.GetString(Keys.AccountManagement_NoAdded);
            }
        }

        /// <summary>
        /// Menu-item captions are returned exactly as stored. Any access-key marker or shortcut
        /// text has to be in the resource entry itself, because nothing here adds or strips
        /// characters.
        /// </summary>
        public static string QuickEditorTaskPanel_MenuItem_AddCampaign {
            get {
                return Keys.GetString(Keys.QuickEditorTaskPanel_MenuItem_AddCampaign);
            }
        }
        
        public static string QuickEditorTaskPanel_MenuItem_AddAdGroup {
            get {
                return Keys.GetString(Keys.QuickEditorTaskPanel_MenuItem_AddAdGroup);
            }
        }
        
        public static string QuickEditorTaskPanel_MenuItem_AddKeyword {
            get {
                return Keys.GetString(Keys.QuickEditorTaskPanel_MenuItem_AddKeyword);
            }
        }
        
        public static string QuickEditorTaskPanel_MenuItem_AddAd {
            get {
                return Keys.GetString(Keys.QuickEditorTaskPanel_MenuItem_AddAd);
            }
        }
        
        public static string QuickEditorTaskPanel_MenuItem_Copy {
            get {
                return Keys.GetString(Keys.QuickEditorTaskPanel_MenuItem_Copy);
            }
        }
        
        public static string QuickEditorTaskPanel_MenuItem_Paste {
            get {
                return Keys.GetString(Keys.QuickEditorTaskPanel_MenuItem_Paste);
            }
        }
        
        public static string QuickEditorTaskPanel_MenuItem_Cut {
            get {
                return Keys.GetString(Keys.QuickEditorTaskPanel_MenuItem_Cut);
            }
        }
        
        public static string QuickEditorTaskPanel_MenuItem_Download {
            get {
                return Keys.GetString(Keys.QuickEditorTaskPanel_MenuItem_Download);
            }
        }
        
        public static string QuickEditorTaskPanel_MenuItem_Upload {
            get {
                return Keys.GetString(Keys.QuickEditorTaskPanel_MenuItem_Upload);
            }
        }

        /// <summary>
        /// The three availability filter labels are separate fixed entries; their order in a list
        /// is set by the caller, not here.
        /// </summary>
        public static string Filter_SEMSearchPane_AllAvailability {
            get {
                return Keys.GetString(Keys.Filter_SEMSearchPane_AllAvailability);
            }
        }
        
        public static string Filter_SEMSearchPane_NoAvailability {
            get {
                return Keys.GetString(Keys.Filter_SEMSearchPane_NoAvailability);
            }
        }
        
        public static string Filter_SEMSearchPane_FewAvailability {
            get {
                return Keys.GetString(Keys.Filter_SEMSearchPane_FewAvailability);
            }
        }
        
        public static string Filter_QuickEditor_SearchGridView {
            get {
                return Keys.GetString(Keys.Filter_QuickEditor_SearchGridView);
            }
        }
        
        /// <summary>
        /// FilterNameIsEmpty is fixed text, while the related FilterCountIsInvalid key takes the
        /// filter name and is reached through a method near the end.
        /// </summary>
        public static string Filter_AdvancedFilter_FilterNameIsEmpty {
            get {
                return Keys.GetString(Keys.Filter_AdvancedFilter_FilterNameIsEmpty);
            }
        }

        public static string Bulk_Update_Description {
            get {
                return Keys.GetString(Keys.Bulk_Update_Description);
            }
        }
        
        public static string Bulk_Update_Replace {
            get {
                return Keys.GetString(Keys.Bulk_Update_Replace);
            }
        }
        
        /// <summary>
        /// Each object type has a plain sample message and a _FullParent variant under its own key.
        /// The properties do not combine them; the caller picks one.
        /// </summary>
        public static string Bulk_Update_Sample_Message_AdGroup {
            get {
                return Keys.GetString(Keys.Bulk_Update_Sample_Message_AdGroup);
            }
        }
        
        public static string Bulk_Update_Sample_Message_AdGroup_FullParent {
            get {
                return Keys.GetString(Keys.Bulk_Update_Sample_Message_AdGroup_FullParent);
            }
        }
        
        public static string Bulk_Update_Sample_Message_Keyword {
            get {
                return Keys.GetString(Keys.Bulk_Update_Sample_Message_Keyword);
            }
        }
        
        public static string Bulk_Update_Sample_Message_Keyword_FullParent {
            get {
                return Keys.GetString(Keys.Bulk_Update_Sample_Message_Keyword_FullParent);
            }
        }
        
        public static string Bulk_Update_Sample_Message_Ad {
            get {
                return Keys.GetString(Keys.Bulk_Update_Sample_Message_Ad);
            }
        }
        
        public static string Bulk_Update_Sample_Message_Ad_FullParent {
            get {
                return Keys.GetString(Keys.Bulk_Update_Sample_Message_Ad_FullParent);
            }
        }
        
        /// <summary>
        /// The spelling TaskRunner_MoveingObjects is part of the key and must match its resource
        /// entry exactly.
        /// </summary>
        public static string TaskRunner_MoveingObjects {
            get {
                return Keys.GetString(Keys.TaskRunner_MoveingObjects);
            }
        }
        
        public static string Bulk_Delete_Sample_Message_Keyword {
            get {
                return Keys.GetString(Keys.Bulk_Delete_Sample_Message_Keyword);
            }
        }
        
        public static string Bulk_Delete_Sample_Message_Keyword_FullParent {
            get {
                return Keys.GetString(Keys.Bulk_Delete_Sample_Message_Keyword_FullParent);
            }
        }
        
        /// <summary>
        /// _FullParent2 is a third, distinct keyword key next to the plain and _FullParent ones.
        /// Reading it never falls back to the other two.
        /// </summary>
        public static string Bulk_Delete_Sample_Message_Keyword_FullParent2 {
            get {
                return Keys.GetString(Keys.Bulk_Delete_Sample_Message_Keyword_FullParent2);
            }
        }
        
        public static string About_Product_Name {
            get {
                return Keys.GetString(Keys.About_Product_Name);
            }
        }

        public static string About_Copyright {
            get {
                return Keys.GetString(Keys.About_Copyright);
            }
        }
        
        public static string About_Description {
            get {
                return Keys.GetString(Keys.About_Description);
            }
        }
        
        public static string Invalid_User_Name_Password {
            get {
                return Keys.GetString(Keys.Invalid_User_Name_Password);
            }
        }

        /// <summary>
        /// Returned unformatted. If the question needs a day count, that is what
        /// Download_Long_Time, which takes days, is for.
        /// </summary>
        public static string Question_Adjust_Download {
            get {
                return Keys.GetString(Keys.Question_Adjust_Download);
            }
        }
        
        public static string Import_Info_Include_Campaign_AdGroup {
            get {
                return Keys.GetString(Keys.Import_Info_Include_Campaign_AdGroup);
            }
        }
        
        public static string Import_Info_Include_Campaign {
            get {
                return Keys.GetString(Keys.Import_Info_Include_Campaign);
            }
        }
        
        /// <summary>
        /// Inside SR the bare identifier Download refers to this property, so the getter qualifies
        /// the constant as Keys.Download to reach the key string rather than calling itself.
        /// </summary>
        public static string Download {
            get {
                return Keys.GetString(Keys.Download);
            }
        }
        
        /// <summary>
        /// Same qualification as Download: without the Keys prefix, Upload here would name this
        /// property and the getter would recurse.
        /// </summary>
        public static string Upload {
            get {
                return Keys.GetString(Keys.Upload);
            }
        }
        
        public static string Download_Recent_Changed {
            get {
                return Keys.GetString(Keys.Download_Recent_Changed);
            }
        }

        /// <summary>
        /// Download_Recent_Changed_Null_Result has its own entry apart from
        /// Download_Recent_Changed, so each can be translated separately.
        /// </summary>
        public static string Download_Recent_Changed_Null_Result {
            get {
                return Keys.GetString(Keys.Download_Recent_Changed_Null_Result);
            }
        }

        /// <summary>
        /// The four CampaignSelect labels cover download and upload, each with an all and a select
        /// variant, as four separate keys.
        /// </summary>
        public static string CampaignSelect_Download_All_Label {
            get {
                return Keys.GetString(Keys.CampaignSelect_Download_All_Label);
            }
        }
        public static string CampaignSelect_Download_Select_Label {
            get {
                return Keys.GetString(Keys.CampaignSelect_Download_Select_Label);
            }
        }
        public static string CampaignSelect_Upload_All_Label {
            get {
                return Keys.GetString(Keys.CampaignSelect_Upload_All_Label);
            }
        }
        public static string CampaignSelect_Upload_Select_Label {
            get {
                return Keys.GetString(Keys.CampaignSelect_Upload_Select_Label);
            }
        }

        /// <summary>
        /// Returned exactly as stored. If it is assigned to FileDialog.Filter, that property needs
        /// the pipe-separated description|pattern form and throws ArgumentException otherwise, so
        /// every culture's text has to keep that shape.
        /// </summary>
        public static string ExportSaveFileDialogFilter {
            get {
                return Keys.GetString(Keys.ExportSaveFileDialogFilter);
            }
        }
        
        /// <summary>
        /// ExportTitle and ExportTitle_All are separate entries. Which one applies is not decided
        /// in this class.
        /// </summary>
        public static string ExportTitle {
            get {
                return Keys.GetString(Keys.ExportTitle);
            }
        }
        
        public static string ExportTitle_All {
            get {
                return Keys.GetString(Keys.ExportTitle_All);
            }
        }
        
        /// <summary>
        /// Each object type has an ExportXTemplate key and a matching _All key, eight in total from
        /// here to ExportAdTemplate_All.
        /// </summary>
        public static string ExportCampaignTemplate {
            get {
                return Keys.GetString(Keys.ExportCampaignTemplate);
            }
        }
        
        public static string ExportAdGroupTemplate {
            get {
                return Keys.GetString(Keys.ExportAdGroupTemplate);
            }
        }
        
        public static string ExportKeywordTemplate {
            get {
                return Keys.GetString(Keys.ExportKeywordTemplate);
            }
        }
        
        public static string ExportAdTemplate {
            get {
                return Keys.GetString(Keys.ExportAdTemplate);
            }
        }
        
        public static string ExportCampaignTemplate_All {
            get {
                return Keys.GetString(Keys.ExportCampaignTemplate_All);
            }
        }
        
        public static string ExportAdGroupTemplate_All {
            get {
                return Keys.GetString(Keys.ExportAdGroupTemplate_All);
            }
        }
        
        public static string ExportKeywordTemplate_All {
            get {
                return Keys.GetString(Keys.ExportKeywordTemplate_All);
            }
        }
        
        public static string ExportAdTemplate_All {
            get {
                return Keys.GetString(Keys.ExportAdTemplate_All);
            }
        }
        
        /// <summary>
        /// Empty-template keys exist for ad groups, keywords and ads. Keys holds no campaign
        /// counterpart.
        /// </summary>
        public static string ExportAdGroupEmptyTemplate {
            get {
                return Keys.GetString(Keys.ExportAdGroupEmptyTemplate);
            }
        }
        
        public static string ExportKeywordEmptyTemplate {
            get {
                return Keys.GetString(Keys.ExportKeywordEmptyTemplate);
            }
        }
        
        public static string ExportAdEmptyTemplate {
            get {
                return Keys.GetString(Keys.ExportAdEmptyTemplate);
            }
        }
        
        /// <summary>
        /// ExportMsg and ExportFinishMsg are fixed text. Progress numbers, if shown, are not
        /// inserted by these getters.
        /// </summary>
        public static string ExportMsg {
            get {
                return Keys.GetString(Keys.ExportMsg);
            }
        }
        
        public static string ExportFinishMsg {
            get {
                return Keys.GetString(Keys.ExportFinishMsg);
            }
        }

        public static string ExportNotSelectAnything {
            get {
                return Keys.GetString(Keys.ExportNotSelectAnything);
            }
        }
        
        /// <summary>
        /// Fixed text with no object name. Per-object failure wording comes from
        /// Download_ObjectErrorMessage, which takes type, name and message.
        /// </summary>
        public static string IgnoreDownloadErrorObject {
            get {
                return Keys.GetString(Keys.IgnoreDownloadErrorObject);
            }
        }
        
        /// <summary>
        /// Last of the fixed-text properties. Keys that need values continue after the Keys class
        /// as methods.
        /// </summary>
        public static string UIText_Close {
            get {
                return Keys.GetString(Keys.UIText_Close);
            }
        }

        /// <summary>
        /// Holds the key names, the ResourceManager and the selected culture. It is declared
        /// public, but it is nested in the internal SR, so it is not reachable from outside the
        /// assembly. The private constructor leaves it usable only through its static members.
        /// </summary>
        public class Keys {
            
            /// <summary>
            /// Each constant's value is the same as its identifier, and that value is the resource
            /// entry name. These are const, so the C# compiler copies the value into every caller.
            /// Changing a value here therefore reaches other assemblies only after they are
            /// recompiled.
            /// </summary>
            public const string TitleError = "TitleError";
            public const string TitleWarning = "TitleWarning";
            public const string TitleMessage = "TitleMessage";
            public const string TitleQuesion = "TitleQuesion";
            public const string AccountView_Loading = "AccountView_Loading";
            public const string AccountView_NoAccount = "AccountView_NoAccount";
            /// <summary>
            /// Keys from here that have no property above, such as Upload_ValidateFailedInfo, are
            /// read through the formatting methods after this class. Their stored text goes through
            /// string.Format, so a literal brace must be written doubled ({{ or }}), or formatting
            /// throws FormatException.
            /// </summary>
            public const string Upload_ValidateFailedInfo = "Upload_ValidateFailedInfo";
            public const string Upload_ParentValidateFailedInfo = "Upload_ParentValidateFailedInfo";
            public const string Upload_AccountValidateInfo = "Upload_AccountValidateInfo";
            public const string Upload_CampaignValidateInfo = "Upload_CampaignValidateInfo";
            public const string Upload_AdGroupValidateInfo = "Upload_AdGroupValidateInfo";
            public const string Upload_KeywordValidateInfo = "Upload_KeywordValidateInfo";
            public const string Upload_TextAdValidateInfo = "Upload_TextAdValidateInfo";
            public const string Upload_CheckMessage = "Upload_CheckMessage";
            public const string Upload_AccountPublishInfo = "Upload_AccountPublishInfo";
            public const string Upload_CampaignPublishInfo = "Upload_CampaignPublishInfo";
            public const string Upload_AdGroupPublishInfo = "Upload_AdGroupPublishInfo";
            public const string Upload_KeywordPublishInfo = "Upload_KeywordPublishInfo";
            public const string Upload_TextAdPublishInfo = "Upload_TextAdPublishInfo";
            public const string Upload_TotalPublishInfo = "Upload_TotalPublishInfo";
            public const string Upload_ErrorMessage = "Upload_ErrorMessage";
            public const string Upload_CheckComplete = "Upload_CheckComplete";
            public const string Upload_PublishComplete = "Upload_PublishComplete";
            public const string Upload_CheckCanceled = "Upload_CheckCanceled";
            public const string Upload_PublishCanceled = "Upload_PublishCanceled";
            public const string Upload_CancelMessage = "Upload_CancelMessage";
            public const string Upload_CancelButtonText = "Upload_CancelButtonText";
            public const string Upload_DialogPublishText = "Upload_DialogPublishText";
            public const string Upload_ErrorInfoExportSuccess = "Upload_ErrorInfoExportSuccess";
            public const string Upload_PublishMessage = "Upload_PublishMessage";
            public const string Upload_IsInProcess = "Upload_IsInProcess";
            public const string Upload_AccountIsNotReviewedServerSideChange = "Upload_AccountIsNotReviewedServerSideChange";
            public const string Upload_IsInProcessByAccount = "Upload_IsInProcessByAccount";
            public const string Download_AccountInfo = "Download_AccountInfo";
            public const string Download_PlanSummary = "Download_PlanSummary";
            public const string Download_AdGroupSummary = "Download_AdGroupSummary";
            public const string Download_PlanInfo = "Download_PlanInfo";
            public const string Download_AdGroupInfo = "Download_AdGroupInfo";
            public const string Download_KeywordInfo = "Download_KeywordInfo";
            public const string Download_IdeaInfo = "Download_IdeaInfo";
            public const string Download_TextAdInfo = "Download_TextAdInfo";
            public const string Download_CampaignSummary = "Download_CampaignSummary";
            public const string Campaign_SelectNone = "Campaign_SelectNone";
            public const string Download_ObjectErrorMessage = "Download_ObjectErrorMessage";
            public const string Download_SuccessInfo = "Download_SuccessInfo";
            public const string Download_FailedInfo = "Download_FailedInfo";
            public const string Download_Init_Account = "Download_Init_Account";
            public const string Download_Recent_Chnaged_Init_Account = "Download_Recent_Chnaged_Init_Account";
            public const string Download_Replace = "Download_Replace";
            public const string Download_Overwrite = "Download_Overwrite";
            public const string Download_IsInProcess = "Download_IsInProcess";
            public const string Download_IsInProcessByAccount = "Download_IsInProcessByAccount";
            public const string Download_IsCanceling = "Download_IsCanceling";
            public const string Download_CancelWarning = "Download_CancelWarning";
            public const string DownloadUpload_NoActivityIsInProgress = "DownloadUpload_NoActivityIsInProgress";
            public const string Import_Process_GetTemplateEnd = "Import_Process_GetTemplateEnd";
            public const string Import_Process_PreScanStart = "Import_Process_PreScanStart";
            public const string Import_Process_PreScanProcess = "Import_Process_PreScanProcess";
            public const string Import_Process_ScanSheetStart = "Import_Process_ScanSheetStart";
            public const string Import_Process_ScanNameColumn = "Import_Process_ScanNameColumn";
            public const string Import_Process_ScanSheetEnd = "Import_Process_ScanSheetEnd";
            public const string Import_Process_PreScanEnd = "Import_Process_PreScanEnd";
            public const string Import_Process_ValidateStart = "Import_Process_ValidateStart";
            public const string Import_Process_ValidateProcess = "Import_Process_ValidateProcess";
            public const string Import_Process_ValidateEnd = "Import_Process_ValidateEnd";
            public const string Import_Process_OperationStart = "Import_Process_OperationStart";
            public const string Import_Process_OperationEnd = "Import_Process_OperationEnd";
            public const string Import_Process_DeleteEnd = "Import_Process_DeleteEnd";
            public const string Import_Process_ValidateError = "Import_Process_ValidateError";
            public const string Import_Process_PreScanError = "Import_Process_PreScanError";
            public const string Import_Process_OperationError = "Import_Process_OperationError";
            public const string Import_Process_NoMatchTemplate = "Import_Process_NoMatchTemplate";
            public const string Import_Process_UnrecognizeHeader = "Import_Process_UnrecognizeHeader";
            public const string Import_Process_InvalidNameColumn = "Import_Process_InvalidNameColumn";
            public const string Import_Process_InvalidSheet = "Import_Process_InvalidSheet";
            public const string Import_Process_NoDuplicates = "Import_Process_NoDuplicates";
            public const string Import_Process_NoTabelInSheet = "Import_Process_NoTabelInSheet";
            public const string Import_Process_UserCancel = "Import_Process_UserCancel";
            public const string Import_Process_Creating = "Import_Process_Creating";
            public const string Import_Process_CreatingParent = "Import_Process_CreatingParent";
            public const string Import_Process_CreatingParent_Baidu = "Import_Process_CreatingParent_Baidu";
            public const string Import_Process_Deleting = "Import_Process_Deleting";
            public const string Import_Process_Updating = "Import_Process_Updating";
            public const string Import_Process_UpdatingTags = "Import_Process_UpdatingTags";
            public const string Import_Process_UpdatingTrackings = "Import_Process_UpdatingTrackings";
            public const string Import_Process_CreatingTagSets = "Import_Process_CreatingTagSets";
            public const string Import_Process_CreatingTags = "Import_Process_CreatingTags";
            public const string Import_NewKeywords = "Import_NewKeywords";
            public const string Import_UpdateKeywords = "Import_UpdateKeywords";
            public const string Import_DeletedKeywords = "Import_DeletedKeywords";
            public const string Import_IgnoredKeywords = "Import_IgnoredKeywords";
            public const string Import_IgnoredDeleteKeywords = "Import_IgnoredDeleteKeywords";
            /// <summary>
            /// The Unrecoganized and Recoganized spellings in these keys must be reproduced exactly
            /// in the resource files, or the matching methods receive a null template.
            /// </summary>
            public const string Import_UnrecoganizedKeywords = "Import_UnrecoganizedKeywords";
            public const string Import_RecoganizedKeywords = "Import_RecoganizedKeywords";
            public const string Import_NewKeywordsYes = "Import_NewKeywordsYes";
            public const string Import_NewKeywordsNo = "Import_NewKeywordsNo";
            public const string Import_UpdateKeywordsYes = "Import_UpdateKeywordsYes";
            public const string Import_UpdateKeywordsNo = "Import_UpdateKeywordsNo";
            public const string Import_DeleteKeywordsYes = "Import_DeleteKeywordsYes";
            public const string Import_DeleteKeywordsNo = "Import_DeleteKeywordsNo";
            public const string Import_NewIdea = "Import_NewIdea";
            public const string Import_UpdateIdea = "Import_UpdateIdea";
            public const string Import_DeletedIdea = "Import_DeletedIdea";
            public const string Import_IgnoredIdea = "Import_IgnoredIdea";
            public const string Import_UnrecoganizedIdea = "Import_UnrecoganizedIdea";
            public const string Import_RecoganizedIdea = "Import_RecoganizedIdea";
            public const string Import_NewIdeaYes = "Import_NewIdeaYes";
            public const string Import_NewIdeaNo = "Import_NewIdeaNo";
            public const string Import_UpdateIdeaYes = "Import_UpdateIdeaYes";
            public const string Import_UpdateIdeaNo = "Import_UpdateIdeaNo";
            public const string Import_DeleteIdeaYes = "Import_DeleteIdeaYes";
            public const string Import_DeleteIdeaNo = "Import_DeleteIdeaNo";
            public const string Import_Delete_NoDuplicated = "Import_Delete_NoDuplicated";
            public const string Import_NewAdGroup = "Import_NewAdGroup";
            public const string Import_UpdateAdGroup = "Import_UpdateAdGroup";
            public const string Import_DeletedAdGroup = "Import_DeletedAdGroup";
            public const string Import_IgnoredAdGroup = "Import_IgnoredAdGroup";
            public const string Import_UnrecoganizedAdGroup = "Import_UnrecoganizedAdGroup";
            public const string Import_RecoganizedAdGroup = "Import_RecoganizedAdGroup";
            public const string Import_NewAdGroupYes = "Import_NewAdGroupYes";
            public const string Import_NewAdGroupNo = "Import_NewAdGroupNo";
            public const string Import_UpdateAdGroupYes = "Import_UpdateAdGroupYes";
            public const string Import_UpdateAdGroupNo = "Import_UpdateAdGroupNo";
            public const string Import_DeleteAdGroupYes = "Import_DeleteAdGroupYes";
            public const string Import_DeleteAdGroupNo = "Import_DeleteAdGroupNo";
            public const string Import_PreView_Data = "Import_PreView_Data";
            public const string Import_Canceling = "Import_Canceling";
            public const string Import_CancelConvert = "Import_CancelConvert";
            public const string Import_NewParent_Phoenix_Title = "Import_NewParent_Phoenix_Title";
            public const string Import_NewCampaigns_Title = "Import_NewCampaigns_Title";
            public const string Import_NewAdgroups_Title = "Import_NewAdgroups_Title";
            public const string Import_NewCampaigns_Phoenix_Title = "Import_NewCampaigns_Phoenix_Title";
            public const string Import_NewAdgroups_Phoenix_Title = "Import_NewAdgroups_Phoenix_Title";
            /// <summary>
            /// Validate_Process is used through a property, so its stored text is never formatted.
            /// Braces in it are returned literally, unlike the method-backed keys around it.
            /// </summary>
            public const string Validate_Process = "Validate_Process";
            public const string Import_Form = "Import_Form";
            public const string Delete_Form = "Delete_Form";
            public const string Import_DuplicateInSheet = "Import_DuplicateInSheet";
            public const string Import_DuplicateInLocal = "Import_DuplicateInLocal";
            public const string Import_Duplicated_Message = "Import_Duplicated_Message";
            public const string Import_Cannot_Identify = "Import_Cannot_Identify";
            public const string Import_All_Cannot_Identify = "Import_All_Cannot_Identify";
            public const string Import_Delete_NoDuplicated_Message = "Import_Delete_NoDuplicated_Message";
            public const string Import_ValidatePageTitle = "Import_ValidatePageTitle";
            public const string Import_Form_Button_Import = "Import_Form_Button_Import";
            public const string Delete_Form_Button_Import = "Delete_Form_Button_Import";
            public const string Replace_Form_Button_Import = "Replace_Form_Button_Import";
            public const string TaskRunner_Start = "TaskRunner_Start";
            public const string TaskRunner_End = "TaskRunner_End";
            public const string QuickEdit_StatusStrip_SelectedCount = "QuickEdit_StatusStrip_SelectedCount";
            public const string QuickEdit_EditorPane_InvalidPage = "QuickEdit_EditorPane_InvalidPage";
            public const string QuickEdit_Paste_NullParentMessage = "QuickEdit_Paste_NullParentMessage";
            public const string MessageBox_Caption_Warning = "MessageBox_Caption_Warning";
            public const string MessageBox_Caption_Error = "MessageBox_Caption_Error";
            public const string MessageBox_Caption_Question = "MessageBox_Caption_Question";
            public const string MessageBox_Caption_Information = "MessageBox_Caption_Information";
            public const string AccountManagement_CurrentAccountTitle = "AccountManagement_CurrentAccountTitle";
            public const string AccountManagement_NoCurrentAccount = "AccountManagement_NoCurrentAccount";
            public const string AccountManagement_UserNameIsEmpty = "AccountManagement_UserNameIsEmpty";
            public const string AccountManagement_PasswordIsEmpty = "AccountManagement_PasswordIsEmpty";
            public const string AccountManagement_DeleteAccountWarning = "AccountManagement_DeleteAccountWarning";
            public const string AccountManagement_AccountHasAdded = "AccountManagement_AccountHasAdded";
            public const string AccountManagement_HasAdded = "AccountManagement_HasAdded";
            public const string AccountManagement_NoAdded = "AccountManagement_NoAdded";
            public const string QuickEditorTaskPanel_MenuItem_AddCampaign = "QuickEditorTaskPanel_MenuItem_AddCampaign";
            public const string QuickEditorTaskPanel_MenuItem_AddAdGroup = "QuickEditorTaskPanel_MenuItem_AddAdGroup";
            public const string QuickEditorTaskPanel_MenuItem_AddKeyword = "QuickEditorTaskPanel_MenuItem_AddKeyword";
            public const string QuickEditorTaskPanel_MenuItem_AddAd = "QuickEditorTaskPanel_MenuItem_AddAd";
            public const string QuickEditorTaskPanel_MenuItem_Copy = "QuickEditorTaskPanel_MenuItem_Copy";
            public const string QuickEditorTaskPanel_MenuItem_Paste = "QuickEditorTaskPanel_MenuItem_Paste";
            public const string QuickEditorTaskPanel_MenuItem_Cut = "QuickEditorTaskPanel_MenuItem_Cut";
            public const string QuickEditorTaskPanel_MenuItem_Download = "QuickEditorTaskPanel_MenuItem_Download";
            public const string QuickEditorTaskPanel_MenuItem_Upload = "QuickEditorTaskPanel_MenuItem_Upload";
            public const string Filter_SEMSearchPane_AllAvailability = "Filter_SEMSearchPane_AllAvailability";
            public const string Filter_SEMSearchPane_NoAvailability = "Filter_SEMSearchPane_NoAvailability";
            public const string Filter_SEMSearchPane_FewAvailability = "Filter_SEMSearchPane_FewAvailability";
            public const string Filter_QuickEditor_SearchGridView = "Filter_QuickEditor_SearchGridView";
            public const string Filter_AdvancedFilter_FilterNameIsEmpty = "Filter_AdvancedFilter_FilterNameIsEmpty";
            public const string Filter_AdvancedFilter_FilterCountIsInvalid = "Filter_AdvancedFilter_FilterCountIsInvalid";
            public const string Bulk_Update_Description = "Bulk_Update_Description";
            public const string Bulk_Update_Replace = "Bulk_Update_Replace";
            public const string Bulk_Update_Sample_Message_AdGroup = "Bulk_Update_Sample_Message_AdGroup";
            public const string Bulk_Update_Sample_Message_AdGroup_FullParent = "Bulk_Update_Sample_Message_AdGroup_FullParent";
            public const string Bulk_Update_Sample_Message_Keyword = "Bulk_Update_Sample_Message_Keyword";
            public const string Bulk_Update_Sample_Message_Keyword_FullParent = "Bulk_Update_Sample_Message_Keyword_FullParent";
            public const string Bulk_Update_Sample_Message_Ad = "Bulk_Update_Sample_Message_Ad";
            public const string Bulk_Update_Sample_Message_Ad_FullParent = "Bulk_Update_Sample_Message_Ad_FullParent";
            public const string TaskRunner_MoveingObjects = "TaskRunner_MoveingObjects";
            public const string Bulk_Delete_Form_Title = "Bulk_Delete_Form_Title";
            public const string Bulk_Delete_Input_Title = "Bulk_Delete_Input_Title";
            public const string Bulk_Delete_Sample_Message_Keyword = "Bulk_Delete_Sample_Message_Keyword";
            public const string Bulk_Delete_Sample_Message_Keyword_FullParent = "Bulk_Delete_Sample_Message_Keyword_FullParent";
            public const string Bulk_Delete_Sample_Message_Keyword_FullParent2 = "Bulk_Delete_Sample_Message_Keyword_FullParent2";
            public const string Bulk_Replace_Form_Title = "Bulk_Replace_Form_Title";
            public const string About_Product_Name = "About_Product_Name";
            public const string About_Box_Version = "About_Box_Version";
            public const string About_Copyright = "About_Copyright";
            public const string About_Description = "About_Description";
            public const string Invalid_User_Name_Password = "Invalid_User_Name_Password";
            public const string Question_Adjust_Download = "Question_Adjust_Download";
            public const string Import_Info_Include_Campaign_AdGroup = "Import_Info_Include_Campaign_AdGroup";
            public const string Import_Info_Include_Campaign = "Import_Info_Include_Campaign";
            /// <summary>
            /// The key strings Download and Upload are short and generic. They are still looked up
            /// exactly as written, with no prefix added.
            /// </summary>
            public const string Download = "Download";
            public const string Upload = "Upload";
            public const string Download_Long_Time = "Download_Long_Time";
            public const string Delete_Server_Sync_Account = "Delete_Server_Sync_Account";
            public const string Application_Close_But_Server_Sync = "Application_Close_But_Server_Sync";
            public const string CheckUpdate_But_Server_Sync = "CheckUpdate_But_Server_Sync";
            public const string Download_Recent_Changed = "Download_Recent_Changed";
            public const string Download_Recent_Changed_Null_Result = "Download_Recent_Changed_Null_Result";            
            /// <summary>
            /// BulkInputExceedSize has no property; it is reachable only through the method that
            /// supplies a line count.
            /// </summary>
            public const string BulkInputExceedSize = "BulkInputExceedSize";
            public const string CampaignSelect_Download_All_Label = "CampaignSelect_Download_All_Label";
            public const string CampaignSelect_Download_Select_Label = "CampaignSelect_Download_Select_Label";
            public const string CampaignSelect_Upload_All_Label = "CampaignSelect_Upload_All_Label";
            public const string CampaignSelect_Upload_Select_Label = "CampaignSelect_Upload_Select_Label";
            /// <summary>
            /// The two Filter_Condition keys are the only ones formatted with int arguments rather
            /// than strings. See their methods near the end.
            /// </summary>
            public const string Filter_Condition_Length_More_Message = "Filter_Condition_Length_More_Message";
            public const string Filter_Condition_Count_More_Message = "Filter_Condition_Count_More_Message";
            public const string ExportSaveFileDialogFilter = "ExportSaveFileDialogFilter";
            public const string ExportTitle = "ExportTitle";
            public const string ExportTitle_All = "ExportTitle_All";
            public const string ExportCampaignTemplate = "ExportCampaignTemplate";
            public const string ExportAdGroupTemplate = "ExportAdGroupTemplate";
            public const string ExportKeywordTemplate = "ExportKeywordTemplate";
            public const string ExportAdTemplate = "ExportAdTemplate";
            public const string ExportCampaignTemplate_All = "ExportCampaignTemplate_All";
            public const string ExportAdGroupTemplate_All = "ExportAdGroupTemplate_All";
            public const string ExportKeywordTemplate_All = "ExportKeywordTemplate_All";
            public const string ExportAdTemplate_All = "ExportAdTemplate_All";
            public const string ExportAdGroupEmptyTemplate = "ExportAdGroupEmptyTemplate";
            public const string ExportKeywordEmptyTemplate = "ExportKeywordEmptyTemplate";
            public const string ExportAdEmptyTemplate = "ExportAdEmptyTemplate";
            public const string ExportMsg = "ExportMsg";
            public const string ExportFinishMsg = "ExportFinishMsg";
            public const string ExportNotSelectAnything = "ExportNotSelectAnything";
            /// <summary>
            /// CreateFileError is the last key and, like several above, is reached only through a
            /// method, here one taking a file name.
            /// </summary>
            public const string CreateFileError = "CreateFileError";
            public const string IgnoreDownloadErrorObject = "IgnoreDownloadErrorObject";
            public const string UIText_Close = "UIText_Close";

            /// <summary>
            /// The base name is typeof(SR).FullName, which is "VeldaBex.Search.AdManagement.SR",
            /// and the resources are searched in SR's own assembly and its satellites. Moving SR to
            /// another namespace or renaming it changes this base name. If no neutral resources
            /// match, lookups throw MissingManifestResourceException. The manager is built once,
            /// when Keys is first initialized, and reused by every GetString call.
            /// </summary>
            private static ResourceManager resourceManager = new ResourceManager(typeof(SR).FullName, typeof(SR).Module.Assembly);

            /// <summary>
            /// Null by default. A null culture passed to ResourceManager.GetString means the
            /// calling thread's CurrentUICulture is used, so until something assigns a value the
            /// language follows each thread's UI culture.
            /// </summary>
            private static CultureInfo _culture = null;
            
            /// <summary>
            /// Private, so Keys cannot be instantiated; all of its state is static.
            /// </summary>
            private Keys() {
            }

            /// <summary>
            /// Plain static field access with no locking. A write from one thread is seen by later
            /// lookups on any thread, and nothing stops a concurrent lookup from using the old
            /// value.
            /// </summary>
            public static CultureInfo Culture {
                get {
                    return _culture;
                }
                set {
                    _culture = value;
                }
            }
            
            /// <summary>
            /// Returns the raw resource text for the current culture setting, without any
            /// formatting. Returns null when the key is absent from both the chosen culture and the
            /// neutral resources.
            /// </summary>
            public static string GetString(string key) {
                return resourceManager.GetString(key, _culture);
            }

            /// <summary>
            /// The template is found with _culture, but format items are rendered with
            /// CultureInfo.CurrentCulture, so language and number or date format can differ. If the
            /// key is missing, the null template makes string.Format throw ArgumentNullException. A
            /// null arg0 is rendered as an empty string.
            /// </summary>
            public static string GetString(string key, object arg0) {
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0);
            }

            /// <summary>
            /// Arguments are placed by position: arg0 fills {0} and arg1 fills {1}. With arg0
            /// "Campaign" and arg1 "Spring", the template "{0}: {1}" gives "Campaign: Spring". A
            /// template that refers to {2} throws FormatException here, because only two values are
            /// supplied.
            /// </summary>
            public static string GetString(string key, object arg0, object arg1) {
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0, arg1);
            }

            /// <summary>
            /// The three-argument form is the widest overload. A key whose text needs a fourth
            /// value would need a new overload, since the others cannot fill {3}.
            /// </summary>
            public static string GetString(string key, object arg0, object arg1, object arg2) {
                return string.Format(CultureInfo.CurrentCulture, resourceManager.GetString(key, _culture), arg0, arg1, arg2);
            }

        }

        /// <summary>
        /// Forwards type, name and reason as {0}, {1} and {2}. For example, "Keyword", "shoes" and
        /// "too long" with a template "{0} {1}: {2}" give "Keyword shoes: too long".
        /// </summary>
        public static string Upload_ValidateFailedInfo(string type, string name, string reason) {
            return Keys.GetString(Keys.Upload_ValidateFailedInfo, type, name, reason);
        }

        /// <summary>
        /// Two values go to the two-argument overload: type as {0}, name as {1}.
        /// </summary>
        public static string Upload_ParentValidateFailedInfo(string type, string name) {
            return Keys.GetString(Keys.Upload_ParentValidateFailedInfo, type, name);
        }

        /// <summary>
        /// The single account value becomes {0}. A null account is rendered as empty text, not an
        /// error.
        /// </summary>
        public static string Upload_AccountValidateInfo(string account) {
            return Keys.GetString(Keys.Upload_AccountValidateInfo, account);
        }

        /// <summary>
        /// The parameter is called account here and in the three validate methods that follow,
        /// whatever the object type in the key name. It is simply passed on as {0}.
        /// </summary>
        public static string Upload_CampaignValidateInfo(string account) {
            return Keys.GetString(Keys.Upload_CampaignValidateInfo, account);
        }

        public static string Upload_AdGroupValidateInfo(string account) {
            return Keys.GetString(Keys.Upload_AdGroupValidateInfo, account);
        }

        public static string Upload_KeywordValidateInfo(string account) {
            return Keys.GetString(Keys.Upload_KeywordValidateInfo, account);
        }

        public static string Upload_TextAdValidateInfo(string account) {
            return Keys.GetString(Keys.Upload_TextAdValidateInfo, account);
        }

        /// <summary>
        /// objectType and objectName become {0} and {1}. Their order is fixed by this call, so a
        /// translation that needs the name first must write {1} before {0} in its text.
        /// </summary>
        public static string Upload_CheckMessage(string objectType, string objectName) {
            return Keys.GetString(Keys.Upload_CheckMessage, objectType, objectName);
        }

        /// <summary>
        /// Counts arrive as strings already formatted by the caller, so the CurrentCulture used by
        /// string.Format has no effect on them. For example, "12" and "3" fill {0} and {1} as
        /// given.
        /// </summary>
        public static string Upload_AccountPublishInfo(string finishedCount, string failedCount) {
            return Keys.GetString(Keys.Upload_AccountPublishInfo, finishedCount, failedCount);
        }

        public static string Upload_CampaignPublishInfo(string finishedCount, string failedCount) {
            return Keys.GetString(Keys.Upload_CampaignPublishInfo, finishedCount, failedCount);
        }

        public static string Upload_AdGroupPublishInfo(string finishedCount, string failedCount) {
            return Keys.GetString(Keys.Upload_AdGroupPublishInfo, finishedCount, failedCount);
        }

        public static string Upload_KeywordPublishInfo(string finishedCount, string failedCount) {
            return Keys.GetString(Keys.Upload_KeywordPublishInfo, finishedCount, failedCount);
        }
                
        public static string Upload_TextAdPublishInfo(string finishedCount, string failedCount) {
            return Keys.GetString(Keys.Upload_TextAdPublishInfo, finishedCount, failedCount);
        }
        
        /// <summary>
        /// Here finishedCount is {0} and TotalCount is {1}. With "40" and "50", a template
        /// "{0}/{1}" yields "40/50".
        /// </summary>
        public static string Upload_TotalPublishInfo(string finishedCount, string TotalCount) {
            return Keys.GetString(Keys.Upload_TotalPublishInfo, finishedCount, TotalCount);
        }

        /// <summary>
        /// The three values map to {0} type, {1} name and {2} errorMessage. An error message
        /// containing braces is safe here, because only the template is parsed for format items.
        /// </summary>
        public static string Upload_ErrorMessage(string objectType, string objectName, string errorMessage) {
            return Keys.GetString(Keys.Upload_ErrorMessage, objectType, objectName, errorMessage);
        }

        public static string Upload_PublishMessage(string objectType, string objectName) {
            return Keys.GetString(Keys.Upload_PublishMessage, objectType, objectName);
        }

        /// <summary>
        /// action fills {0}. A missing template throws ArgumentNullException instead of returning
        /// null, unlike the properties.
        /// </summary>
        public static string Upload_IsInProcess(string action) {
            return Keys.GetString(Keys.Upload_IsInProcess, action);
        }

        public static string Upload_IsInProcessByAccount(string accountName) {
            return Keys.GetString(Keys.Upload_IsInProcessByAccount, accountName);
        }

        /// <summary>
        /// accountname becomes {0} in the Download_AccountInfo text.
        /// </summary>
        public static string Download_AccountInfo(string accountname)
        {
            return Keys.GetString(Keys.Download_AccountInfo, accountname);
        }

        /// <summary>
        /// Takes a campaignName for a key named Plan. The value simply fills {0}.
        /// </summary>
        public static string Download_PlanSummary(string campaignName) {
            return Keys.GetString(Keys.Download_PlanSummary, campaignName);
        }

        public static string Download_AdGroupSummary(string adGroupName) {
            return Keys.GetString(Keys.Download_AdGroupSummary, adGroupName);
        }
        
        /// <summary>
        /// The order is the reverse of the upload counts: totalCount is {0} and finishedCount is
        /// {1}. With totalCount "50" and finishedCount "20", a template "{1} of {0}" gives "20 of
        /// 50".
        /// </summary>
        public static string Download_PlanInfo(string totalCount, string finishedCount) {
            return Keys.GetString(Keys.Download_PlanInfo, totalCount, finishedCount);
        }
        
        public static string Download_AdGroupInfo(string totalCount, string finishedCount) {
            return Keys.GetString(Keys.Download_AdGroupInfo, totalCount, finishedCount);
        }
                
        /// <summary>
        /// A single finished count fills {0}. No total is passed, so the text can only report
        /// progress so far.
        /// </summary>
        public static string Download_KeywordInfo(string finishedCount) {
            return Keys.GetString(Keys.Download_KeywordInfo, finishedCount);
        }                

        public static string Download_IdeaInfo(string finishedCount) {
            return Keys.GetString(Keys.Download_IdeaInfo, finishedCount);
        }

        public static string Download_TextAdInfo(string finishedCount) {
            return Keys.GetString(Keys.Download_TextAdInfo, finishedCount);
        }

        public static string Download_CampaignSummary(string finishedCount) {
            return Keys.GetString(Keys.Download_CampaignSummary, finishedCount);
        }

        /// <summary>
        /// actionName fills {0}. Any localized action word passed in is inserted as given, without
        /// a second lookup.
        /// </summary>
        public static string Campaign_SelectNone(string actionName) {
            return Keys.GetString(Keys.Campaign_SelectNone, actionName);
        }
        
        /// <summary>
        /// Same argument layout as Upload_ErrorMessage, but with its own key, so download and
        /// upload errors can be worded differently.
        /// </summary>
        public static string Download_ObjectErrorMessage(string objectType, string objectName, string errorMessage) {
            return Keys.GetString(Keys.Download_ObjectErrorMessage, objectType, objectName, errorMessage);
        }

        /// <summary>
        /// Download_IsInProcess takes an action while Download_IsInProcessByAccount takes an
        /// account name. Both are single-value formats under separate keys.
        /// </summary>
        public static string Download_IsInProcess(string action) {
            return Keys.GetString(Keys.Download_IsInProcess, action);
        }
        
        public static string Download_IsInProcessByAccount(string accountName) {
            return Keys.GetString(Keys.Download_IsInProcessByAccount, accountName);
        }
        
        /// <summary>
        /// type fills {0}. This is the only form of the OperationEnd key; Keys has no property for
        /// it.
        /// </summary>
        public static string Import_Process_OperationEnd(string type) {
            return Keys.GetString(Keys.Import_Process_OperationEnd, type);
        }

        /// <summary>
        /// adGroup is {0} and campaigns is {1}. Both are strings, so any list of campaign names
        /// must be joined by the caller before the call.
        /// </summary>
        public static string Import_Process_CreatingParent(string adGroup, string campaigns) {
            return Keys.GetString(Keys.Import_Process_CreatingParent, adGroup, campaigns);
        }
        
        /// <summary>
        /// Each count method from here passes one string as {0}. A count of "7" with a template
        /// "{0} new" gives "7 new".
        /// </summary>
        public static string Import_NewKeywords(string count) {
            return Keys.GetString(Keys.Import_NewKeywords, count);
        }
        
        public static string Import_UpdateKeywords(string count) {
            return Keys.GetString(Keys.Import_UpdateKeywords, count);
        }
        
        public static string Import_DeletedKeywords(string count) {
            return Keys.GetString(Keys.Import_DeletedKeywords, count);
        }
        
        public static string Import_IgnoredKeywords(string count) {
            return Keys.GetString(Keys.Import_IgnoredKeywords, count);
        }
        
        /// <summary>
        /// Import_IgnoredDeleteKeywords exists only for keywords. The idea and ad-group sets below
        /// have no ignored-delete key.
        /// </summary>
        public static string Import_IgnoredDeleteKeywords(string count) {
            return Keys.GetString(Keys.Import_IgnoredDeleteKeywords, count);
        }
        
        public static string Import_UnrecoganizedKeywords(string count) {
            return Keys.GetString(Keys.Import_UnrecoganizedKeywords, count);
        }
        
        public static string Import_RecoganizedKeywords(string count) {
            return Keys.GetString(Keys.Import_RecoganizedKeywords, count);
        }
                
        /// <summary>
        /// The idea count methods mirror the keyword ones, each with its own key, so the two sets
        /// can be worded differently.
        /// </summary>
        public static string Import_NewIdea(string count) {
            return Keys.GetString(Keys.Import_NewIdea, count);
        }
        
        public static string Import_UpdateIdea(string count) {
            return Keys.GetString(Keys.Import_UpdateIdea, count);
        }
        
        public static string Import_DeletedIdea(string count) {
            return Keys.GetString(Keys.Import_DeletedIdea, count);
        }
        
        public static string Import_IgnoredIdea(string count) {
            return Keys.GetString(Keys.Import_IgnoredIdea, count);
        }
        
        public static string Import_UnrecoganizedIdea(string count) {
            return Keys.GetString(Keys.Import_UnrecoganizedIdea, count);
        }
        
        public static string Import_RecoganizedIdea(string count) {
            return Keys.GetString(Keys.Import_RecoganizedIdea, count);
        }
                
        /// <summary>
        /// The ad-group count methods follow the same one-string pattern, six keys from New to
        /// Recoganized.
        /// </summary>
        public static string Import_NewAdGroup(string count) {
            return Keys.GetString(Keys.Import_NewAdGroup, count);
        }
        
        public static string Import_UpdateAdGroup(string count) {
            return Keys.GetString(Keys.Import_UpdateAdGroup, count);
        }
                        
        public static string Import_DeletedAdGroup(string count) {
            return Keys.GetString(Keys.Import_DeletedAdGroup, count);
        }
        
        public static string Import_IgnoredAdGroup(string count) {
            return Keys.GetString(Keys.Import_IgnoredAdGroup, count);
        }
        
        public static string Import_UnrecoganizedAdGroup(string count) {
            return Keys.GetString(Keys.Import_UnrecoganizedAdGroup, count);
        }
        
        public static string Import_RecoganizedAdGroup(string count) {
            return Keys.GetString(Keys.Import_RecoganizedAdGroup, count);
        }
                
        /// <summary>
        /// count fills {0} for the preview line; it is formatted as given.
        /// </summary>
        public static string Import_PreView_Data(string count) {
            return Keys.GetString(Keys.Import_PreView_Data, count);
        }
        
        /// <summary>
        /// Import_Form and Delete_Form each take one string as {0}. There is no property for either
        /// key, so the text is always formatted.
        /// </summary>
        public static string Import_Form(string str) {
            return Keys.GetString(Keys.Import_Form, str);
        }
        
        public static string Delete_Form(string str) {
            return Keys.GetString(Keys.Delete_Form, str);
        }
        
        /// <summary>
        /// objectType fills {0} of the validate page title.
        /// </summary>
        public static string Import_ValidatePageTitle(string objectType) {
            return Keys.GetString(Keys.Import_ValidatePageTitle, objectType);
        }

        /// <summary>
        /// semObjectType, selectedCount and totalCount become {0}, {1} and {2}. With "Keyword", "3"
        /// and "10", a template "{1}/{2} {0}" gives "3/10 Keyword".
        /// </summary>
        public static string QuickEdit_StatusStrip_SelectedCount(string semObjectType, string selectedCount, string totalCount) {
            return Keys.GetString(Keys.QuickEdit_StatusStrip_SelectedCount, semObjectType, selectedCount, totalCount);
        }
        
        /// <summary>
        /// parentTypeName fills {0}; the text is formatted even when the name is empty.
        /// </summary>
        public static string QuickEdit_Paste_NullParentMessage(string parentTypeName) {
            return Keys.GetString(Keys.QuickEdit_Paste_NullParentMessage, parentTypeName);
        }

        /// <summary>
        /// account fills {0} in the current-account title. Calling this while no account is
        /// selected passes whatever string the caller has, including null, which renders as empty.
        /// </summary>
        public static string AccountManagement_CurrentAccountTitle(string account) {
            return Keys.GetString(Keys.AccountManagement_CurrentAccountTitle, account);
        }

        public static string AccountManagement_AccountHasAdded(string accountName) {
            return Keys.GetString(Keys.AccountManagement_AccountHasAdded, accountName);
        }

        /// <summary>
        /// filterName fills {0}. The name is inserted verbatim, so braces in a filter name do not
        /// disturb formatting.
        /// </summary>
        public static string Filter_AdvancedFilter_FilterCountIsInvalid(string filterName) {
            return Keys.GetString(Keys.Filter_AdvancedFilter_FilterCountIsInvalid, filterName);
        }

        /// <summary>
        /// The bulk delete form title, bulk delete input title and bulk replace form title each
        /// take a typeName as {0}, under three separate keys.
        /// </summary>
        public static string Bulk_Delete_Form_Title(string typeName) {
            return Keys.GetString(Keys.Bulk_Delete_Form_Title, typeName);
        }

        public static string Bulk_Delete_Input_Title(string typeName) {
            return Keys.GetString(Keys.Bulk_Delete_Input_Title, typeName);
        }

        public static string Bulk_Replace_Form_Title(string typeName) {
            return Keys.GetString(Keys.Bulk_Replace_Form_Title, typeName);
        }

        /// <summary>
        /// number is passed as a string, so version formatting is the caller's choice;
        /// string.Format inserts it unchanged.
        /// </summary>
        public static string About_Box_Version(string number) {
            return Keys.GetString(Keys.About_Box_Version, number);
        }

        /// <summary>
        /// days arrives as a string. No pluralization is applied here, so any singular and plural
        /// wording has to be handled in the resource text or by the caller.
        /// </summary>
        public static string Download_Long_Time(string days) {
            return Keys.GetString(Keys.Download_Long_Time, days);
        }

        /// <summary>
        /// syncStatus fills {0}. The same single-argument shape is used by the close and
        /// check-update variants below, each with its own key.
        /// </summary>
        public static string Delete_Server_Sync_Account(string syncStatus) {
            return Keys.GetString(Keys.Delete_Server_Sync_Account, syncStatus);
        }

        public static string Application_Close_But_Server_Sync(string syncStatus) {
            return Keys.GetString(Keys.Application_Close_But_Server_Sync, syncStatus);
        }

        public static string CheckUpdate_But_Server_Sync(string syncStatus) {
            return Keys.GetString(Keys.CheckUpdate_But_Server_Sync, syncStatus);
        }
                
        /// <summary>
        /// lineCount is already a string, so it is inserted as given.
        /// </summary>
        public static string BulkInputExceedSize(string lineCount) {
            return Keys.GetString(Keys.BulkInputExceedSize, lineCount);
        }
        
        /// <summary>
        /// length is an int, boxed to object and rendered with CultureInfo.CurrentCulture. A plain
        /// {0} prints 1234 as "1234"; a format item such as {0:N0} would print "1,234" under en-US
        /// and "1.234" under de-DE.
        /// </summary>
        public static string Filter_Condition_Length_More_Message(int length) {
            return Keys.GetString(Keys.Filter_Condition_Length_More_Message, length);		
        }

        /// <summary>
        /// Like the length message, count is formatted by string.Format under CurrentCulture, not
        /// under the lookup culture held in Keys.
        /// </summary>
        public static string Filter_Condition_Count_More_Message(int count) {
            return Keys.GetString(Keys.Filter_Condition_Count_More_Message, count);
        }

        /// <summary>
        /// fileName fills {0}. A path containing braces is safe, because only the template is
        /// parsed for format items.
        /// </summary>
        public static string CreateFileError(string fileName) {
            return Keys.GetString(Keys.CreateFileError, fileName);
        }
    }

}
