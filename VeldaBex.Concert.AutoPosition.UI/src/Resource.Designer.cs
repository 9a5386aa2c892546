namespace VeldaBex.Concert.AutoPosition.UI
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resource
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("VeldaBex.Concert.AutoPosition.UI.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static System.Drawing.Bitmap GetBitmap(string name)
        {
            object obj = ResourceManager.GetObject(name, resourceCulture);
            return (System.Drawing.Bitmap)obj;
        }

        internal static System.Drawing.Bitmap Accelerate { get { return GetBitmap("Accelerate"); } }
        internal static System.Drawing.Bitmap Accelerate_32 { get { return GetBitmap("Accelerate_32"); } }
        internal static System.Drawing.Bitmap Account_32 { get { return GetBitmap("Account_32"); } }
        internal static System.Drawing.Bitmap AccountManagement_16 { get { return GetBitmap("AccountManagement_16"); } }
        internal static System.Drawing.Bitmap AccountSetting_Group_32 { get { return GetBitmap("AccountSetting_Group_32"); } }
        internal static System.Drawing.Bitmap activate_16 { get { return GetBitmap("activate_16"); } }
        internal static System.Drawing.Bitmap Active_16 { get { return GetBitmap("Active_16"); } }
        internal static System.Drawing.Bitmap AdDomainSettings_16 { get { return GetBitmap("AdDomainSettings_16"); } }
        internal static System.Drawing.Bitmap addTask_48 { get { return GetBitmap("addTask_48"); } }
        internal static System.Drawing.Bitmap AdGroup_16 { get { return GetBitmap("AdGroup_16"); } }
        internal static System.Drawing.Bitmap AFS_leader_16 { get { return GetBitmap("AFS_leader_16"); } }
        internal static System.Drawing.Bitmap AFS_sysAdmin_16 { get { return GetBitmap("AFS_sysAdmin_16"); } }
        internal static System.Drawing.Bitmap Alert_32 { get { return GetBitmap("Alert_32"); } }
        internal static System.Drawing.Bitmap AutoBid_32 { get { return GetBitmap("AutoBid_32"); } }
        internal static System.Drawing.Bitmap AutoBid_48 { get { return GetBitmap("AutoBid_48"); } }
        internal static System.Drawing.Bitmap AutoBidDeviceSettings_16 { get { return GetBitmap("AutoBidDeviceSettings_16"); } }
        internal static System.Drawing.Bitmap badge_square_cross { get { return GetBitmap("badge_square_cross"); } }
        internal static System.Drawing.Bitmap Calendar_16 { get { return GetBitmap("Calendar_16"); } }
        internal static System.Drawing.Bitmap Campaign_16 { get { return GetBitmap("Campaign_16"); } }
        internal static System.Drawing.Bitmap Collaboration_32 { get { return GetBitmap("Collaboration_32"); } }
        internal static System.Drawing.Bitmap CopyKeywords_16 { get { return GetBitmap("CopyKeywords_16"); } }
        internal static System.Drawing.Bitmap Deactive_16 { get { return GetBitmap("Deactive_16"); } }
        internal static System.Drawing.Bitmap DeleteTask_16 { get { return GetBitmap("DeleteTask_16"); } }
        internal static System.Drawing.Bitmap down_16 { get { return GetBitmap("down_16"); } }
        internal static System.Drawing.Bitmap DownloadAccounts_32 { get { return GetBitmap("DownloadAccounts_32"); } }
        internal static System.Drawing.Bitmap DownloadPerformance_32 { get { return GetBitmap("DownloadPerformance_32"); } }
        internal static System.Drawing.Bitmap EditAutoBid_16 { get { return GetBitmap("EditAutoBid_16"); } }
        internal static System.Drawing.Bitmap EditKeyowrds_16 { get { return GetBitmap("EditKeyowrds_16"); } }
        internal static System.Drawing.Bitmap Error_16 { get { return GetBitmap("Error_16"); } }
        internal static System.Drawing.Bitmap ExportKeywords_16 { get { return GetBitmap("ExportKeywords_16"); } }
        internal static System.Drawing.Bitmap GetPosition_16 { get { return GetBitmap("GetPosition_16"); } }
        internal static System.Drawing.Bitmap GettingVCode { get { return GetBitmap("GettingVCode"); } }
        internal static System.Drawing.Bitmap GettingVCodeFailed { get { return GetBitmap("GettingVCodeFailed"); } }
        internal static System.Drawing.Bitmap Information_16 { get { return GetBitmap("Information_16"); } }
        internal static System.Drawing.Bitmap KeywordSearchPreview_16 { get { return GetBitmap("KeywordSearchPreview_16"); } }
        internal static System.Drawing.Bitmap Loading { get { return GetBitmap("Loading"); } }
        internal static System.Drawing.Bitmap LocationKeyword_16 { get { return GetBitmap("LocationKeyword_16"); } }
        internal static System.Drawing.Bitmap LoopTask_16 { get { return GetBitmap("LoopTask_16"); } }
        internal static System.Drawing.Bitmap Message_Help_16 { get { return GetBitmap("Message_Help_16"); } }
        internal static System.Drawing.Bitmap Message_Info { get { return GetBitmap("Message_Info"); } }
        internal static System.Drawing.Bitmap MessageBox_Question { get { return GetBitmap("MessageBox_Question"); } }
        internal static System.Drawing.Bitmap NagetiveKeywords_48 { get { return GetBitmap("NagetiveKeywords_48"); } }
        internal static System.Drawing.Bitmap NegativeKeywords_16 { get { return GetBitmap("NegativeKeywords_16"); } }
        internal static System.Drawing.Bitmap NewTask_16 { get { return GetBitmap("NewTask_16"); } }
        internal static System.Drawing.Bitmap Open { get { return GetBitmap("Open"); } }
        internal static System.Drawing.Bitmap pause_16 { get { return GetBitmap("pause_16"); } }
        internal static System.Drawing.Bitmap Phoenix_AdGroup_Paused_16 { get { return GetBitmap("Phoenix_AdGroup_Paused_16"); } }
        internal static System.Drawing.Bitmap Phoenix_Campaign_Paused_16 { get { return GetBitmap("Phoenix_Campaign_Paused_16"); } }
        internal static System.Drawing.Bitmap PhoenixMonitorFolder_16 { get { return GetBitmap("PhoenixMonitorFolder_16"); } }
        internal static System.Drawing.Bitmap PhoenixQualityScoreStar_Gold { get { return GetBitmap("PhoenixQualityScoreStar_Gold"); } }
        internal static System.Drawing.Bitmap PhoenixQualityScoreStar_Gray { get { return GetBitmap("PhoenixQualityScoreStar_Gray"); } }
        internal static System.Drawing.Bitmap PhoenixQualityScoreStar_Half { get { return GetBitmap("PhoenixQualityScoreStar_Half"); } }
        internal static System.Drawing.Bitmap PriceChange_Down { get { return GetBitmap("PriceChange_Down"); } }
        internal static System.Drawing.Bitmap PriceChange_Upper_16 { get { return GetBitmap("PriceChange_Upper_16"); } }
        internal static System.Drawing.Bitmap Fenvitor_Account_Normal_16 { get { return GetBitmap("Fenvitor_Account_Normal_16"); } }
        internal static System.Drawing.Bitmap Refresh_16 { get { return GetBitmap("Refresh_16"); } }
        internal static System.Drawing.Bitmap Refresh_32 { get { return GetBitmap("Refresh_32"); } }
        internal static System.Drawing.Bitmap Remove_16 { get { return GetBitmap("Remove_16"); } }
        internal static System.Drawing.Bitmap RemoveKeywords_16 { get { return GetBitmap("RemoveKeywords_16"); } }
        internal static System.Drawing.Bitmap Rename_16 { get { return GetBitmap("Rename_16"); } }
        internal static System.Drawing.Bitmap RevertTask_16 { get { return GetBitmap("RevertTask_16"); } }
        internal static System.Drawing.Bitmap Ribbon_ActiveTask { get { return GetBitmap("Ribbon_ActiveTask"); } }
        internal static System.Drawing.Bitmap Ribbon_Close { get { return GetBitmap("Ribbon_Close"); } }
        internal static System.Drawing.Bitmap Ribbon_DeactiveTask { get { return GetBitmap("Ribbon_DeactiveTask"); } }
        internal static System.Drawing.Bitmap Ribbon_EditTask { get { return GetBitmap("Ribbon_EditTask"); } }
        internal static System.Drawing.Bitmap Ribbon_Large_Account { get { return GetBitmap("Ribbon_Large_Account"); } }
        internal static System.Drawing.Bitmap Ribbon_NewTask { get { return GetBitmap("Ribbon_NewTask"); } }
        internal static System.Drawing.Bitmap Ribbon_RemoveTask { get { return GetBitmap("Ribbon_RemoveTask"); } }
        internal static System.Drawing.Bitmap Ribbon_StartTask { get { return GetBitmap("Ribbon_StartTask"); } }
        internal static System.Drawing.Bitmap Ribbon_StopTask { get { return GetBitmap("Ribbon_StopTask"); } }
        internal static System.Drawing.Bitmap Rule_Remove_16 { get { return GetBitmap("Rule_Remove_16"); } }
        internal static System.Drawing.Bitmap SaveTask_16 { get { return GetBitmap("SaveTask_16"); } }
        internal static System.Drawing.Bitmap Schedule_16 { get { return GetBitmap("Schedule_16"); } }
        internal static System.Drawing.Bitmap Search_16 { get { return GetBitmap("Search_16"); } }
        internal static System.Drawing.Bitmap Search_clearup_16 { get { return GetBitmap("Search_clearup_16"); } }
        internal static System.Drawing.Bitmap Settings_16 { get { return GetBitmap("Settings_16"); } }
        internal static System.Drawing.Bitmap Sort_16 { get { return GetBitmap("Sort_16"); } }
        internal static System.Drawing.Bitmap StartSchedule_16 { get { return GetBitmap("StartSchedule_16"); } }
        internal static System.Drawing.Bitmap StartTask_16 { get { return GetBitmap("StartTask_16"); } }
        internal static System.Drawing.Bitmap StartTask_32 { get { return GetBitmap("StartTask_32"); } }
        internal static System.Drawing.Bitmap Stop_16 { get { return GetBitmap("Stop_16"); } }
        internal static System.Drawing.Bitmap StopSchedule_16 { get { return GetBitmap("StopSchedule_16"); } }
        internal static System.Drawing.Bitmap StopTask_16 { get { return GetBitmap("StopTask_16"); } }
        internal static System.Drawing.Bitmap StopTask_32 { get { return GetBitmap("StopTask_32"); } }
        internal static System.Drawing.Bitmap SyncAccount { get { return GetBitmap("SyncAccount"); } }
        internal static System.Drawing.Bitmap TaskRunInfo_Finished { get { return GetBitmap("TaskRunInfo_Finished"); } }
        internal static System.Drawing.Bitmap TaskRunInfo_Paused { get { return GetBitmap("TaskRunInfo_Paused"); } }
        internal static System.Drawing.Bitmap TaskRunInfo_Running { get { return GetBitmap("TaskRunInfo_Running"); } }
        internal static System.Drawing.Bitmap TaskStatus_New_16 { get { return GetBitmap("TaskStatus_New_16"); } }
        internal static System.Drawing.Bitmap TaskStatus_Normal_16 { get { return GetBitmap("TaskStatus_Normal_16"); } }
        internal static System.Drawing.Bitmap TaskStatus_Run_16 { get { return GetBitmap("TaskStatus_Run_16"); } }
        internal static System.Drawing.Bitmap TaskStatus_Schedule_16 { get { return GetBitmap("TaskStatus_Schedule_16"); } }
        internal static System.Drawing.Bitmap up_16 { get { return GetBitmap("up_16"); } }
        internal static System.Drawing.Bitmap UserPasswordEdit_32 { get { return GetBitmap("UserPasswordEdit_32"); } }
        internal static System.Drawing.Bitmap Wait_16 { get { return GetBitmap("Wait_16"); } }
        internal static System.Drawing.Bitmap Warning_16 { get { return GetBitmap("Warning_16"); } }
        internal static System.Drawing.Bitmap Warning_24 { get { return GetBitmap("Warning_24"); } }
        internal static System.Drawing.Bitmap WizardIcon { get { return GetBitmap("WizardIcon"); } }
    }
}
