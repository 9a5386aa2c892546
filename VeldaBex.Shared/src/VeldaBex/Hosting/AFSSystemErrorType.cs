using System;

namespace VeldaBex.Hosting
{
    /// <summary>
    /// Error type in system module
    /// </summary>
    public enum AFSSystemErrorType {
        #region error code

        /// <summary>
        /// Unknwon Error
        /// </summary>
        Error_Unknown = 30000000, 

        /// <summary>
        /// VersionCheck Unknown Error
        /// </summary>
        Error_Privilege_Version_Unknown = 30101000,

        /// <summary>
        /// 客户端版本太旧.
        /// </summary>
        Error_Privilege_Version_TooOld = 30101001,

        /// <summary>
        /// Login Unknown Error
        /// </summary>
        Error_Privilege_Login_Unknown = 30102000,

        /// <summary>
        /// 输入的密码无效.
        /// </summary>
        Error_Privilege_Login_InvalidPassword = 30102001,

        /// <summary>
        /// 输入的账号不存在
        /// </summary>
        Error_Privilege_Login_InvalidName = 30102002,

        /// <summary>
        /// System Manager.User Unknown Error.
        /// </summary>
        Error_SysMng_User_Unknown = 30201000,

        /// <summary>
        /// System Manager.Advertiser Unknown Error.
        /// </summary>
        Error_SysMng_Advertiser_Unknown = 30202000,

        /// <summary>
        /// System Manager.Account.Add GoogleUser Error.
        /// </summary>
        Error_SysMng_Account_AddGoogleUser = 30203001,

        /// <summary>
        /// System Manager.Account.Update GoogleUser Error.
        /// </summary>
        Error_SysMng_Account_UpdateGoogleUser = 30203002,

        /// <summary>
        /// System Manager.Account.Delete GoogleUser Error.
        /// </summary>
        Error_SysMng_Account_DeleteGoogleUser = 30203003,

        /// <summary>
        /// System Manager.Account.Add GoogleAccount Error.
        /// </summary>
        Error_SysMng_Account_AddGoogleAccount = 30203004,

        /// <summary>
        /// System Manager.Account.Update GoogleAccount Error.
        /// </summary>
        Error_SysMng_Account_UpdateGoogleAccount = 30203005,

        /// <summary>
        /// System Manager.Account.Delete GoogleAccount Error.
        /// </summary>
        Error_SysMng_Account_DeleteGoogleAccount = 30203006,

        /// <summary>
        /// System Manager.Account.GetLocal GoogleAccount Error.
        /// </summary>
        Error_SysMng_Account_GetLocalGoogleAccount = 30203007,

        /// <summary>
        /// Google服务端原始账户创建在缓存之前
        /// </summary>
        Error_SysMng_Account_AllGoogleAccountCreatedBefore = 30203008,

        /// <summary>
        /// System Manager.Account.Add Bing User Error.
        /// </summary>
        Error_SysMng_Account_AddBingUser = 30203011,

        /// <summary>
        /// System Manager.Account.Update Bing User Error.
        /// </summary>
        Error_SysMng_Account_UpdateBingUser = 30203012,

        /// <summary>
        /// System Manager.Account.Delete Bing User Error.
        /// </summary>
        Error_SysMng_Account_DeleteBingUser = 30203013,

        /// <summary>
        /// System Manager.Account.Add Bing Account Error.
        /// </summary>
        Error_SysMng_Account_AddBingAccount = 30203014,

        /// <summary>
        /// System Manager.Account.Update Bing Account Error.
        /// </summary>
        Error_SysMng_Account_UpdateBingAccount = 30203015,

        /// <summary>
        /// System Manager.Account.Delete Bing Account Error.
        /// </summary>
        Error_SysMng_Account_DeleteBingAccount = 30203016,

        /// <summary>
        /// System Manager.Account.GetLocal Bing Account Error.
        /// </summary>
        Error_SysMng_Account_GetLocalBingAccount = 30203017,

        /// <summary>
        /// Bing服务端原始账户创建在缓存之前
        /// </summary>
        Error_SysMng_Account_AllBingAccountCreatedBefore = 30203018,

        /// <summary>
        /// System Manager.Account.Add Baidu User Error.
        /// </summary>
        Error_SysMng_Account_AddBaiduUser = 30203041,

        /// <summary>
        /// System Manager.Account.Update Baidu User Error.
        /// </summary>
        Error_SysMng_Account_UpdateBaiduUser = 30203042,

        /// <summary>
        /// System Manager.Account.Delete Baidu User Error.
        /// </summary>
        Error_SysMng_Account_DeleteBaiduUser = 30203043,

        /// <summary>
        /// System Manager.Account.Add Baidu Account Error.
        /// </summary>
        Error_SysMng_Account_AddBaiduAccount = 30203044,

        /// <summary>
        /// System Manager.Account.Update Baidu Account Error.
        /// </summary>
        Error_SysMng_Account_UpdateBaiduAccount = 30203045,

        /// <summary>
        /// System Manager.Account.Delete Baidu Account Error.
        /// </summary>
        Error_SysMng_Account_DeleteBaiduAccount = 30203046,

        /// <summary>
        /// System Manager.Account.GetLocal Baidu Account Error.
        /// </summary>
        Error_SysMng_Account_GetLocalBaiduAccount = 30203047,

        /// <summary>
        /// Baidu服务端原始账户创建在缓存之前
        /// </summary>
        Error_SysMng_Account_AllBaiduAccountCreatedBefore = 30203048,

        /// <summary>
        /// System Manager.Account.GetLocal Account Common Error.
        /// </summary>
        Error_SysMng_Account_GetLocalAccountCommon = 30203090,

        /// <summary>
        /// System Manager.Account.Refresh Account Common Error.
        /// </summary>
        Error_SysMng_Account_RefreshAccountInfoCommon = 30203091,

        /// <summary>
        /// System Manager.Account.Delete Account Common Error.
        /// </summary>
        Error_SysMng_Account_DeleteAccountCommon = 30203092,

        /// <summary>
        /// System Manager.Account.Permission Error.
        /// </summary>
        Error_SysMng_Account_PermissionError = 30203093,

        /// <summary>
        /// System Manager.Log.Get Log Error.
        /// </summary>
        Error_SysMng_Log_GetLog = 30204001,

        /// <summary>
        /// System Manager.Log.Add Log Error.
        /// </summary>
        Error_SysMng_Log_AddLog = 30204002,

        /// <summary>
        /// System Manager.Log.Delete Log Error.
        /// </summary>
        Error_SysMng_Log_DeleteLog = 30204003,

        /// <summary>
        /// System Manager.ObjDownload.Download Entire Object Error.
        /// </summary>
        Error_SysMng_ObjDownload_DownloadEntireObject = 30303001,

        /// <summary>
        /// SysMng_ObjDownload_ReDownloadEntireObject
        /// </summary>
        Error_SysMng_ObjDownload_ReDownloadEntireObject = 30303002,

        /// <summary>
        /// System Manager.Log.update Log Pemission Error.
        /// </summary>
        Error_SysMng_Log_UpdateLogPemission = 30204004,

        /// <summary>
        /// System Manager.Conversion.
        /// </summary>
        Error_SysMng_Conversion_GetConversion = 30205001,

        /// <summary>
        /// System Manager.Conversion.
        /// </summary>
        Error_SysMng_Conversion_UpdateConversion = 30205002,

        /// <summary>
        /// System Manager.Conversion.
        /// </summary>
        Error_SysMng_Conversion_DeleteConversion = 30205003,

        /// <summary>
        /// System Manager.Permission.Get Permission Error.
        /// </summary>
        Error_SysMng_Permission_GetPermission = 30206000,

        /// <summary>
        /// System Manager.Permission.Grant Permission Error.
        /// </summary>
        Error_SysMng_Permission_GrantPermission = 30206001,

        /// <summary>
        /// System Manager.Permission.Revoke Permission Error.
        /// </summary>
        Error_SysMng_Permission_RevokePermission = 30206002,

        /// <summary>
        /// System Manager.Permission.Permission Error.
        /// </summary>
        Error_SysMng_Permission_PermissionError = 30206003,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload baidu account.
        /// </summary>
        Error_SysMng_Upload_BaiduAccount = 30301420,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload baidu campaign.
        /// </summary>
        Error_SysMng_Upload_BaiduCampaign = 30301430,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload baidu adgroup.
        /// </summary>
        Error_SysMng_Upload_BaiduAdGroup = 30301440,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload baidu ad.
        /// </summary>
        Error_SysMng_Upload_BaiduAd = 30301450,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload baidu keyword.
        /// </summary>
        Error_SysMng_Upload_BaiduKeyword = 30301460,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload google account.
        /// </summary>
        Error_SysMng_Upload_GoogleAccount = 30301020,

        /// <summary>
        /// SEM Object Server System Manager.Update.Upload google campaign.
        /// </summary>
        Error_SysMng_Upload_GoogleCampaign = 30301030,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload google adgroup.
        /// </summary>
        Error_SysMng_Upload_GoogleAdGroup = 30301040,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload google ad.
        /// </summary>
        Error_SysMng_Upload_GoogleAd = 30301050,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload google keyword.
        /// </summary>
        Error_SysMng_Upload_GoogleKeyword = 30301060,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload google NegativeKeyword.
        /// </summary>
        Error_SysMng_Upload_GoogleNegativeKeyword = 30301070,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload google Managedplacements.
        /// </summary>
        Error_SysMng_Upload_GoogleWebsite = 30301080,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload google NegativeManagedplacements.
        /// </summary>
        Error_SysMng_Upload_GoogleNegativeWebsite = 30301090,

        /// <summary>
        /// SEM Object Server System Manager.Upload.Upload common Object.
        /// </summary>
        Error_SysMng_Upload_Common = 30301900,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu account.
        /// </summary>
        Error_SysMng_ObjDownload_BaiduAccount = 30302420,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu campaign.
        /// </summary>
        Error_SysMng_ObjDownload_BaiduCampaign = 30302430,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu adgroup.
        /// </summary>
        Error_SysMng_ObjDownload_BaiduAdGroup = 30302440,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu ad.
        /// </summary>
        Error_SysMng_ObjDownload_BaiduAd = 30302450,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu keyword.
        /// </summary>
        Error_SysMng_ObjDownload_BaiduKeyword = 30302460,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google account.
        /// </summary>
        Error_SysMng_ObjDownload_GoogleAccount = 30302020,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google campaign.
        /// </summary>
        Error_SysMng_ObjDownload_GoogleCampaign = 30302030,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google addgroup.
        /// </summary>
        Error_SysMng_ObjDownload_GoogleAdGroup = 30302040,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google ad.
        /// </summary>
        Error_SysMng_ObjDownload_GoogleAd = 30302050,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google keyword.
        /// </summary>
        Error_SysMng_ObjDownload_GoogleKeyword = 30302060,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google negativekeyword.
        /// </summary>
        Error_SysMng_ObjDownload_GoogleNegativeKeyword = 30302070,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google Managedplacements.
        /// </summary>
        Error_SysMng_ObjDownload_GoogleWebsite = 30302080,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google NegativeManagedplacements.
        /// </summary>
        Error_SysMng_ObjDownload_GoogleNegativeWebsite = 30302090,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download common Object.
        /// </summary>
        Error_SysMng_ObjDownload_Common = 30302900,
        
        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu account.
        /// </summary>
        Error_SysMng_PerfDownload_BaiduAccount = 30303420,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu campaign.
        /// </summary>
        Error_SysMng_PerfDownload_BaiduCampaign = 30303430,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu adgroup.
        /// </summary>
        Error_SysMng_PerfDownload_BaiduAdGroup = 30303440,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu ad.
        /// </summary>
        Error_SysMng_PerfDownload_BaiduAd = 30303450,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download baidu keyword.
        /// </summary>
        Error_SysMng_PerfDownload_BaiduKeyword = 30303460,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google account.
        /// </summary>
        Error_SysMng_PerfDownload_GoogleAccount = 30303020,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google campaign.
        /// </summary>
        Error_SysMng_PerfDownload_GoogleCampaign = 30303030,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google addgroup.
        /// </summary>
        Error_SysMng_PerfDownload_GoogleAdGroup = 30303040,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google ad.
        /// </summary>
        Error_SysMng_PerfDownload_GoogleAd = 30303050,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google keyword.
        /// </summary>
        Error_SysMng_PerfDownload_GoogleKeyword = 30303060,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google negativekeyword.
        /// </summary>
        Error_SysMng_PerfDownload_GoogleNegativeKeyword = 30303070,

        /// <summary>
        /// SEM Object Server System Manager.Download.Download google Managedplacements.
        /// </summary>
        Error_SysMng_PerfDownload_GoogleWebsite = 30303080,

       
        /// <summary>
        /// SEM Object Server System Manager.Download.Download common Object.
        /// </summary>
        Error_SysMng_PerfDownload_Common = 30303900,

        /// <summary>
        /// System Manager.3rd Unknown Error.
        /// </summary>
        Error_SysMng_3rd_Unknown = 30304000,

        /// <summary>
        /// Quick Unknown Error.
        /// </summary>
        Error_SEMObject_Quick_Unknown = 30401000,

        /// <summary>
        /// Get And Set Unknown Error.
        /// </summary>
        Error_SEMObject_Bulk_Unknown = 30402000,

        /// <summary>
        /// Get Object Error.
        /// </summary>
        Error_SEMObject_GetObjects_GoogleAccount = 30403020,

        /// <summary>
        /// Get Object Error.
        /// </summary>
        Error_SEMObject_GetObjects_GoogleCampaign = 30403030,

        /// <summary>
        /// Get Object Error.
        /// </summary>
        Error_SEMObject_GetObjects_GoogleAdGroup = 30403040,

        /// <summary>
        /// Get Object Error.
        /// </summary>
        Error_SEMObject_GetObjects_GoogleAd = 30403050,

        /// <summary>
        /// Get Object Error.
        /// </summary>
        Error_SEMObject_GetObjects_GoogleKeyword = 30403060,

        /// <summary>
        /// Get Object Error.
        /// </summary>
        Error_SEMObject_GetObjects_GoogleNegativeKeyword = 30403070,

        /// <summary>
        /// Get Object Error.
        /// </summary>
        Error_SEMObject_GetObjects_GoogleWebsite = 30403080,

        /// <summary>
        /// Get Object Error.
        /// </summary>
        Error_SEMObject_GetObjects_GoogleNegativeWebsite = 30403090,

        /// <summary>
        /// Get Baidu Account. Error Code=30403420-30403429. 
        /// </summary>
        Error_SEMObject_GetObjects_BaiduAccount = 30403420,

        /// <summary>
        /// Get Baidu Campaign. Error Code=30403430-30403439. 
        /// </summary>
        Error_SEMObject_GetObjects_BaiduCampaign = 30403430,

        /// <summary>
        /// Get Baidu AdGroup. Error Code=30403440-30403449. 
        /// </summary>
        Error_SEMObject_GetObjects_BaiduAdGroup = 30403440,

        /// <summary>
        /// Get Baidu Ad. Error Code=30403450-30403459. 
        /// </summary>
        Error_SEMObject_GetObjects_BaiduAd = 30403450,

        /// <summary>
        /// Get Baidu Keyword. Error Code=30403460-30403469. 
        /// </summary>
        Error_SEMObject_GetObjects_BaiduKeyword = 30403460,
        
        /// <summary>
        /// Get Object.PermissionError.
        /// </summary>
        Error_SEMObject_GetObjects_PermissionError = 30403903,

        /// <summary>
        /// Save Object Error.
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleAccount = 30404020,

        /// <summary>
        /// Save Object Error.
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleCampaign = 30404030,

        /// <summary>
        /// Save Object Error.
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleAdGroup = 30404040,

        /// <summary>
        /// Save Object Error.
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleAd = 30404050,

        /// <summary>
        /// Save Object Error.
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleKeyword = 30404060,

        /// <summary>
        /// Save Object Error.
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleNegativeKeyword = 30404070,

        /// <summary>
        /// Save Object Error.
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleWebsite = 30404080,

        /// <summary>
        /// Save Object Error.
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleNegativeWebsite = 30404090,

        /// <summary>
        /// Save Baidu Account. Error Code=30404420-30404429. 
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduAccount = 30404420,

        /// <summary>
        /// Save Baidu Campaign. Error Code=30404430-30404439. 
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduCampaign = 30404430,

        /// <summary>
        /// Save Baidu AdGroup. Error Code=30404440-30404449. 
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduAdGroup = 30404440,

        /// <summary>
        /// Save Baidu Ad. Error Code=30404450-30404459. 
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduAd = 30404450,

        /// <summary>
        /// Save Baidu Keyword. Error Code=30404460-30404469. 
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduKeyword = 30404460,

        /// <summary>
        /// Save Unknown Error.
        /// </summary>
        Error_SEMObject_SaveObjects_Unknown = 30404900,

        /// <summary>
        /// Save Error.The Privilege is not allow.
        /// </summary>
        Error_SEMObject_SaveObjects_PermissionError = 30404901,

        /// <summary>
        /// Account Timestamp Error appears when User modify the Account at the same time.
        /// </summary>
        Error_SEMObject_SaveObjects_TimpStampExpired = 30404902,

        /// <summary>
        /// LockedError appears When the User Lock the obj
        /// </summary>
        Error_SEMObject_SaveObjects_LockedError = 30404903,

        /// <summary>
        /// Preparation Unknown Error.
        /// </summary>
        Error_Report_Preparation_Unknown = 30604000,
        
        /// <summary>
        /// Dashboard Unknown Error.
        /// </summary>
        Error_Report_Dashboard_Unknown =30605000,


        /// <summary>
        /// Custom Report CreateReport Error.
        /// </summary>
        Error_Report_Custom_CreateReport = 30606001,

        /// <summary>
        /// Custom Report DuplicateName Error.
        /// </summary>
        Error_Report_Custom_DuplicateName = 30606002,

        /// <summary>
        /// Custom Report GetReport Error.
        /// </summary>
        Error_Report_Custom_GetReport = 30606003,

        /// <summary>
        /// Custom Report DeleteReport Error.
        /// </summary>
        Error_Report_Custom_DeleteReport = 30606004,

        /// <summary>
        /// Automated Unknown Error.
        /// </summary>
        Error_Tools_Automation_Unknown = 30701000,

        /// <summary>
        /// keyword Unknown Error.
        /// </summary>
        Error_Tools_KeywordResearch_Unknown = 30702000,

        /// <summary>
        /// Ad Text Generator Unknown Error.
        /// </summary>
        Error_Tools_ACI_Unknown = 30703000,
        
        /// <summary>
        /// WebFavorite DeleteInvalidObject Error.
        /// </summary>
        Error_Tools_WebFavorite_DeleteInvalidObject = 30704000,

        /// <summary>
        /// WebFavorite RepeatedObjectName Error.
        /// </summary>
        Error_Tools_WebFavorite_RepeatedObjectName = 30704001,

        /// <summary>
        /// WebFavorite DeleteInvalidFolder Error.
        /// </summary>
        Error_Tools_WebFavorite_DeleteInvalidFolder = 30704002,

        /// <summary>
        /// WebFavorite RepeatedFolderName Error.
        /// </summary>
        Error_Tools_WebFavorite_RepeatedFolderName = 30704003

        #endregion error code
    }
}
