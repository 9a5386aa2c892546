namespace VeldaBex.Hosting
{
    /// <summary>
    /// Codes follow a 30_MMM_NNN layout: 30 marks this system, the middle three digits name the
    /// module and feature, and the last three name the case. For example, 30_203_014 is module 2
    /// (system management), feature 03 (accounts), case 014. A value ending in 000 is the catch-all
    /// for its feature. Keep new values unique, because a duplicate value would map back to only
    /// one name when the enum is formatted or parsed.
    /// </summary>
    public enum AFSSystemErrorType : int
    {
        /// <summary>
        /// AFS系统发生错误。
        /// </summary>
        Error_Unknown = 30_000_000,
        /// <summary>
        /// 检查AFS客户端版本是否符合的API发生系统错误。
        /// </summary>
        Error_Privilege_Version_Unknown = 30_101_000,
        /// <summary>
        /// 请使用最新版AFS客户端。
        /// </summary>
        Error_Privilege_Version_TooOld = 30_101_001,
        /// <summary>
        /// 登录系统的API发生系统错误。
        /// </summary>
        Error_Privilege_Login_Unknown = 30_102_000,
        /// <summary>
        /// 输入的登录名或密码不正确。
        /// </summary>
        Error_Privilege_Login_InvalidPassword = 30_102_001,
        /// <summary>
        /// 输入的登录名不正确。
        /// </summary>
        Error_Privilege_Login_InvalidName = 30_102_002,
        /// <summary>
        /// 查看与编辑用户的API发生系统错误。
        /// </summary>
        Error_SysMng_User_Unknown = 30_201_000,
        /// <summary>
        /// 查看与编辑广告客户的API发生系统错误。
        /// </summary>
        Error_SysMng_Advertiser_Unknown = 30_202_000,
        /// <summary>
        /// 创建搜索引擎调用账户 (WSDL)失败。
        /// </summary>
        Error_SysMng_Account_AddGoogleUser = 30_203_001,
        /// <summary>
        /// 编辑搜索引擎调用账户 (WSDL)失败。
        /// </summary>
        Error_SysMng_Account_UpdateGoogleUser = 30_203_002,
        /// <summary>
        /// 断开API上次调用的账户失败。
        /// </summary>
        Error_SysMng_Account_DeleteGoogleUser = 30_203_003,
        /// <summary>
        /// 添加Google账户 (Google Adwords账户)至搜索引擎客户端账户表失败。
        /// </summary>
        Error_SysMng_Account_AddGoogleAccount = 30_203_004,
        /// <summary>
        /// 更新Google账户 (Google Adwords账户)至搜索引擎客户端账户表失败。
        /// </summary>
        Error_SysMng_Account_UpdateGoogleAccount = 30_203_005,
        /// <summary>
        /// 断开API上次调用的Google账户失败。
        /// </summary>
        Error_SysMng_Account_DeleteGoogleAccount = 30_203_006,
        /// <summary>
        /// 删除搜索引擎客户端账户失败。
        /// </summary>
        Error_SysMng_Account_GetLocalGoogleAccount = 30_203_007,
        /// <summary>
        /// 搜索引擎客户端账户在编辑状态中。无法删除已经被编辑的搜索引擎账户。
        /// </summary>
        Error_SysMng_Account_AllGoogleAccountCreatedBefore = 30_203_008,
        /// <summary>
        /// 创建搜索引擎调用账户 (WSDL)失败。
        /// </summary>
        Error_SysMng_Account_AddBingUser = 30_203_011,
        /// <summary>
        /// 编辑搜索引擎调用账户 (WSDL)失败。
        /// </summary>
        Error_SysMng_Account_UpdateBingUser = 30_203_012,
        /// <summary>
        /// 断开API上次调用的账户失败。
        /// </summary>
        Error_SysMng_Account_DeleteBingUser = 30_203_013,
        /// <summary>
        /// 添加Bing账户 (Bing Adwords账户)至搜索引擎客户端账户表失败。
        /// </summary>
        Error_SysMng_Account_AddBingAccount = 30_203_014,
        /// <summary>
        /// 更新Bing账户 (Bing Adwords账户)至搜索引擎客户端账户表失败。
        /// </summary>
        Error_SysMng_Account_UpdateBingAccount = 30_203_015,
        /// <summary>
        /// 断开API上次调用的Bing账户失败。
        /// </summary>
        Error_SysMng_Account_DeleteBingAccount = 30_203_016,
        /// <summary>
        /// 删除搜索引擎客户端账户失败。
        /// </summary>
        Error_SysMng_Account_GetLocalBingAccount = 30_203_017,
        /// <summary>
        /// 搜索引擎客户端账户在编辑状态中。无法删除已经被编辑的搜索引擎账户。
        /// </summary>
        Error_SysMng_Account_AllBingAccountCreatedBefore = 30_203_018,
        /// <summary>
        /// 创建搜索引擎调用账户 (ApiKey)失败。
        /// </summary>
        Error_SysMng_Account_AddBaiduUser = 30_203_041,
        /// <summary>
        /// 编辑搜索引擎调用账户 (ApiKey)失败。
        /// </summary>
        Error_SysMng_Account_UpdateBaiduUser = 30_203_042,
        /// <summary>
        /// 断开API上次调用的账户失败。
        /// </summary>
        Error_SysMng_Account_DeleteBaiduUser = 30_203_043,
        /// <summary>
        /// 添加Baidu账户(Baidu Adwords账户)至搜索引擎客户端账户表失败。
        /// </summary>
        Error_SysMng_Account_AddBaiduAccount = 30_203_044,
        /// <summary>
        /// 更新Baidu账户(Baidu Adwords账户)至搜索引擎客户端账户表失败。
        /// </summary>
        Error_SysMng_Account_UpdateBaiduAccount = 30_203_045,
        /// <summary>
        /// 断开API上次调用的Baidu账户失败。
        /// </summary>
        Error_SysMng_Account_DeleteBaiduAccount = 30_203_046,
        /// <summary>
        /// 删除搜索引擎客户端账户失败。
        /// </summary>
        Error_SysMng_Account_GetLocalBaiduAccount = 30_203_047,
        /// <summary>
        /// 搜索引擎客户端账户在编辑状态中。无法删除已经被编辑的搜索引擎账户。
        /// </summary>
        Error_SysMng_Account_AllBaiduAccountCreatedBefore = 30_203_048,
        /// <summary>
        /// 读取广告系统账户发生未知错误。
        /// </summary>
        Error_SysMng_Account_GetLocalAccountCommon = 30_203_090,
        /// <summary>
        /// 更新AFS数据库中广告系统账户发生未知错误。
        /// </summary>
        Error_SysMng_Account_RefreshAccountInfoCommon = 30_203_091,
        /// <summary>
        /// 账户删除失败。
        /// </summary>
        Error_SysMng_Account_DeleteAccountCommon = 30_203_092,
        /// <summary>
        /// 您不能操作其它广告客户的账户。
        /// </summary>
        Error_SysMng_Account_PermissionError = 30_203_093,
        /// <summary>
        /// 读取编辑记录的API发生系统错误。
        /// </summary>
        Error_SysMng_Log_GetLog = 30_204_001,
        /// <summary>
        /// 添加编辑记录的API发生系统错误。
        /// </summary>
        Error_SysMng_Log_AddLog = 30_204_002,
        /// <summary>
        /// 删除编辑记录的API发生系统错误。
        /// </summary>
        Error_SysMng_Log_DeleteLog = 30_204_003,
        /// <summary>
        /// 下载全量广告对象数据的API发生系统错误。
        /// </summary>
        Error_SysMng_ObjDownload_DownloadEntireObject = 30_303_001,
        /// <summary>
        /// 重新下载全量广告对象数据的API发生系统错误。
        /// </summary>
        Error_SysMng_ObjDownload_ReDownloadEntireObject = 30_303_002,
        /// <summary>
        /// 读取编辑权限的API发生系统错误。
        /// </summary>
        Error_SysMng_Log_UpdateLogPemission = 30_204_004,
        /// <summary>
        /// 读取转化率维护数据的API发生系统错误。
        /// </summary>
        Error_SysMng_Conversion_GetConversion = 30_205_001,
        /// <summary>
        /// 写入转化率维护数据的API发生系统错误。
        /// </summary>
        Error_SysMng_Conversion_UpdateConversion = 30_205_002,
        /// <summary>
        /// 删除转化率维护数据的API发生系统错误。
        /// </summary>
        Error_SysMng_Conversion_DeleteConversion = 30_205_003,
        /// <summary>
        /// 读取权限设置数据的API发生系统错误。
        /// </summary>
        Error_SysMng_Permission_GetPermission = 30_206_000,
        /// <summary>
        /// 添加权限设置数据的API发生系统错误。
        /// </summary>
        Error_SysMng_Permission_GrantPermission = 30_206_001,
        /// <summary>
        /// 更新权限设置数据的API发生系统错误。
        /// </summary>
        Error_SysMng_Permission_RevokePermission = 30_206_002,
        /// <summary>
        /// 您设置的权限有误，请刷新界面后重试。
        /// </summary>
        Error_SysMng_Permission_PermissionError = 30_206_003,
        /// <summary>
        /// 上传优化效果发生系统错误。
        /// </summary>
        Error_SysMng_Upload_BaiduAccount = 30_301_420,
        /// <summary>
        /// The last three digits of the upload codes encode the engine and object level. Baidu uses
        /// 420 to 460 in steps of ten: account, campaign, ad group, ad, keyword.
        /// </summary>
        Error_SysMng_Upload_BaiduCampaign = 30_301_430,
        Error_SysMng_Upload_BaiduAdGroup = 30_301_440,
        Error_SysMng_Upload_BaiduAd = 30_301_450,
        Error_SysMng_Upload_BaiduKeyword = 30_301_460,
        /// <summary>
        /// Google uses 020 to 090 in steps of ten, with negative keyword 070, website 080 and
        /// negative website 090. This lets the same offset name the same object level across
        /// features.
        /// </summary>
        Error_SysMng_Upload_GoogleAccount = 30_301_020,
        Error_SysMng_Upload_GoogleCampaign = 30_301_030,
        Error_SysMng_Upload_GoogleAdGroup = 30_301_040,
        Error_SysMng_Upload_GoogleAd = 30_301_050,
        Error_SysMng_Upload_GoogleKeyword = 30_301_060,
        Error_SysMng_Upload_GoogleNegativeKeyword = 30_301_070,
        Error_SysMng_Upload_GoogleWebsite = 30_301_080,
        Error_SysMng_Upload_GoogleNegativeWebsite = 30_301_090,
        /// <summary>
        /// 900 is the shared code for an upload failure not tied to one engine or object level.
        /// </summary>
        Error_SysMng_Upload_Common = 30_301_900,
        /// <summary>
        /// 下载广告系统账户下的优化对象的数据发生系统错误。
        /// </summary>
        Error_SysMng_ObjDownload_BaiduAccount = 30_302_420,
        /// <summary>
        /// Uses the same Baidu offsets as the upload codes, under feature 302 for object download.
        /// </summary>
        Error_SysMng_ObjDownload_BaiduCampaign = 30_302_430,
        Error_SysMng_ObjDownload_BaiduAdGroup = 30_302_440,
        Error_SysMng_ObjDownload_BaiduAd = 30_302_450,
        Error_SysMng_ObjDownload_BaiduKeyword = 30_302_460,
        // 下载广告系统单账户优化对象的API错误。
        Error_SysMng_ObjDownload_GoogleAccount = 30_302_020,
        /// <summary>
        /// Uses the same Google offsets as the upload codes, under feature 302.
        /// </summary>
        Error_SysMng_ObjDownload_GoogleCampaign = 30_302_030,
        Error_SysMng_ObjDownload_GoogleAdGroup = 30_302_040,
        Error_SysMng_ObjDownload_GoogleAd = 30_302_050,
        Error_SysMng_ObjDownload_GoogleKeyword = 30_302_060,
        Error_SysMng_ObjDownload_GoogleNegativeKeyword = 30_302_070,
        Error_SysMng_ObjDownload_GoogleWebsite = 30_302_080,
        Error_SysMng_ObjDownload_GoogleNegativeWebsite = 30_302_090,
        /// <summary>
        /// 900 is the object download failure that is not specific to one engine or level.
        /// </summary>
        Error_SysMng_ObjDownload_Common = 30_302_900,
        /// <summary>
        /// Feature 303 is performance download, with the same engine and level offsets as 301 and
        /// 302. The Google list here stops at website 080.
        /// </summary>
        Error_SysMng_PerfDownload_BaiduAccount = 30_303_420,
        Error_SysMng_PerfDownload_BaiduCampaign = 30_303_430,
        Error_SysMng_PerfDownload_BaiduAdGroup = 30_303_440,
        Error_SysMng_PerfDownload_BaiduAd = 30_303_450,
        Error_SysMng_PerfDownload_BaiduKeyword = 30_303_460,
        Error_SysMng_PerfDownload_GoogleAccount = 30_303_020,
        Error_SysMng_PerfDownload_GoogleCampaign = 30_303_030,
        Error_SysMng_PerfDownload_GoogleAdGroup = 30_303_040,
        Error_SysMng_PerfDownload_GoogleAd = 30_303_050,
        Error_SysMng_PerfDownload_GoogleKeyword = 30_303_060,
        Error_SysMng_PerfDownload_GoogleNegativeKeyword = 30_303_070,
        Error_SysMng_PerfDownload_GoogleWebsite = 30_303_080,
        /// <summary>
        /// 900 is the shared performance download failure.
        /// </summary>
        Error_SysMng_PerfDownload_Common = 30_303_900,
        /// <summary>
        /// 调用三方接口发生系统错误。
        /// </summary>
        Error_SysMng_3rd_Unknown = 30_304_000,
        /// <summary>
        /// Quick功能API预留错误码。
        /// </summary>
        Error_SEMObject_Quick_Unknown = 30_401_000,
        /// <summary>
        /// Bulk功能API预留错误码。
        /// </summary>
        Error_SEMObject_Bulk_Unknown = 30_402_000,
        /// <summary>
        /// 读取系统中全部Google账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_GoogleAccount = 30_403_020,
        /// <summary>
        /// 读取系统中全部广告系列(Campaign)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_GoogleCampaign = 30_403_030,
        /// <summary>
        /// 读取系统中全部推广组(AdGroup)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_GoogleAdGroup = 30_403_040,
        /// <summary>
        /// 读取系统中全部创意(Ad)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_GoogleAd = 30_403_050,
        /// <summary>
        /// 读取系统中全部关键字(Keyword)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_GoogleKeyword = 30_403_060,
        /// <summary>
        /// 读取系统中全部排除关键字(Negative Keyword)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_GoogleNegativeKeyword = 30_403_070,
        /// <summary>
        /// 读取系统中全部投放网站(Website)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_GoogleWebsite = 30_403_080,
        /// <summary>
        /// 读取系统中全部排除网站(Negative Website)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_GoogleNegativeWebsite = 30_403_090,
        /// <summary>
        /// 读取系统中全部Baidu账户(Baidu Account)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_BaiduAccount = 30_403_420,
        /// <summary>
        /// 读取系统中全部Baidu广告系列(Baidu Campaign)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_BaiduCampaign = 30_403_430,
        /// <summary>
        /// 读取系统中全部Baidu推广组(Baidu AdGroup)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_BaiduAdGroup = 30_403_440,
        /// <summary>
        /// 读取系统中全部Baidu创意(Baidu Ad)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_BaiduAd = 30_403_450,
        /// <summary>
        /// 读取系统中全部Baidu关键字(Keyword)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_GetObjects_BaiduKeyword = 30_403_460,
        /// <summary>
        /// Cases from 901 upward in the 403 and 404 ranges are non-engine conditions, such as
        /// permission errors. Keep them above 900 so they never collide with per-engine offsets.
        /// </summary>
        Error_SEMObject_GetObjects_PermissionError = 30_403_903,
        /// <summary>
        /// 写入系统中全部Google账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleAccount = 30_404_020,
        /// <summary>
        /// 写入系统中全部广告系列(Campaign)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleCampaign = 30_404_030,
        /// <summary>
        /// 写入系统中全部推广组(AdGroup)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleAdGroup = 30_404_040,
        /// <summary>
        /// 写入系统中全部创意(Ad)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleAd = 30_404_050,
        /// <summary>
        /// 写入系统中全部关键字(Keyword)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleKeyword = 30_404_060,
        /// <summary>
        /// 写入系统中全部排除关键字(Negative Keyword)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleNegativeKeyword = 30_404_070,
        /// <summary>
        /// 写入系统中全部投放网站(Website)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleWebsite = 30_404_080,
        /// <summary>
        /// 写入系统中全部排除网站(Negative Website)数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_GoogleNegativeWebsite = 30_404_090,
        /// <summary>
        /// 写入系统中全部BaiduAccount账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduAccount = 30_404_420,
        /// <summary>
        /// 写入系统中全部BaiduCampaign账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduCampaign = 30_404_430,
        /// <summary>
        /// 写入系统中全部BaiduAdGroup账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduAdGroup = 30_404_440,
        /// <summary>
        /// 写入系统中全部BaiduAd账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduAd = 30_404_450,
        /// <summary>
        /// 写入系统中全部BaiduKeyword账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_BaiduKeyword = 30_404_460,
        /// <summary>
        /// 有一个或多个广告系统发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_Unknown = 30_404_900,
        /// <summary>
        /// 您的权限不正确，无法操作您所选择的账户
        /// </summary>
        Error_SEMObject_SaveObjects_PermissionError = 30_404_901,
        /// <summary>
        /// Raised on save when the data's time stamp is no longer current, so the caller should
        /// reload before saving again.
        /// </summary>
        Error_SEMObject_SaveObjects_TimpStampExpired = 30_404_902,
        /// <summary>
        /// Raised on save when the target objects are locked.
        /// </summary>
        Error_SEMObject_SaveObjects_LockedError = 30_404_903,

        /// <summary>
        /// 报表模块其他部分的API发生系统错误。
        /// </summary>
        Error_Report_Preparation_Unknown = 30_604_000,
        /// <summary>
        /// Dashboard模块各部分API发生系统错误。
        /// </summary>
        Error_Report_Dashboard_Unknown = 30_605_000,
        /// <summary>
        /// 添加定制报表的API发生系统错误。
        /// </summary>
        Error_Report_Custom_CreateReport = 30_606_001,
        /// <summary>
        /// 新建自定义报表的API报表名称重复。
        /// </summary>
        Error_Report_Custom_DuplicateName = 30_606_002,
        /// <summary>
        /// 读取定制报表的API发生系统错误。
        /// </summary>
        Error_Report_Custom_GetReport = 30_606_003,
        /// <summary>
        /// 删除定制报表的API发生系统错误。
        /// </summary>
        Error_Report_Custom_DeleteReport = 30_606_004,
        /// <summary>
        /// Tools模块自动标注的API发生系统错误。
        /// </summary>
        Error_Tools_Automation_Unknown = 30_701_000,
        /// <summary>
        /// Tools模块关键字研究的API发生系统错误。
        /// </summary>
        Error_Tools_KeywordResearch_Unknown = 30_702_000,
        /// <summary>
        /// Tools模块关键字查询的API发生系统错误。
        /// </summary>
        Error_Tools_ACI_Unknown = 30_703_000,
        /// <summary>
        /// 删除Tools模块网址占位置工具中无效的广告对象发生错误
        /// </summary>
        Error_Tools_WebFavorite_DeleteInvalidObject = 30_704_000,
        /// <summary>
        /// Tools模块网址占位置工具广告对象命名重复。
        /// </summary>
        Error_Tools_WebFavorite_RepeatedObjectName = 30_704_001,
        /// <summary>
        /// 删除Tools模块网址占位置工具中无效的文件夹发生错误
        /// </summary>
        Error_Tools_WebFavorite_DeleteInvalidFolder = 30_704_002,
        /// <summary>
        /// Tools模块网址占位置工具文件夹命名重复。
        /// </summary>
        Error_Tools_WebFavorite_RepeatedFolderName = 30_704_003,

        /// <summary>
        /// 上传优化效果发生系统错误。
        /// </summary>
        Error_SysMng_Upload_AdCenterAccount = 30_301_120,
        /// <summary>
        /// AdCenter uses offsets 120 to 180 under feature 301: account, campaign, ad group, ad,
        /// keyword, then site placement at 180. 170 is not used.
        /// </summary>
        Error_SysMng_Upload_AdCenterCampaign = 30_301_130,
        Error_SysMng_Upload_AdCenterAdGroup = 30_301_140,
        Error_SysMng_Upload_AdCenterAd = 30_301_150,
        Error_SysMng_Upload_AdCenterKeyword = 30_301_160,
        Error_SysMng_Upload_AdCenterSitePlacement = 30_301_180,

        /// <summary>
        /// 下载广告系统单账户优化对象(AdCenterAccount)的API错误。
        /// </summary>
        Error_SysMng_ObjDownload_AdCenterAccount = 30_302_120,
        /// <summary>
        /// Uses the same AdCenter offsets under feature 302 for object download.
        /// </summary>
        Error_SysMng_ObjDownload_AdCenterCampaign = 30_302_130,
        Error_SysMng_ObjDownload_AdCenterAdGroup = 30_302_140,
        Error_SysMng_ObjDownload_AdCenterAd = 30_302_150,
        Error_SysMng_ObjDownload_AdCenterKeyword = 30_302_160,
        Error_SysMng_ObjDownload_AdCenterSitePlacement = 30_302_180,

        /// <summary>
        /// 写入系统中全部AdCenterAccount账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_AdCenterAccount = 30_404_120,
        /// <summary>
        /// 写入系统中全部AdCenterCampaign账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_AdCenterCampaign = 30_404_130,
        /// <summary>
        /// 写入系统中全部AdCenterAdGroup账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_AdCenterAdGroup = 30_404_140,
        /// <summary>
        /// 写入系统中全部AdCenterAd账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_AdCenterAd = 30_404_150,


        /// <summary>
        /// The enum value, not the declaration order, identifies the code, so the position of this
        /// member has no effect.
        /// </summary>
        Error_SEMObject_SaveObjects_AdCenterSitePlacement = 30_404_180,

        /// <summary>
        /// 写入系统中全部AdCenterKeyword账户数据的API发生系统错误。
        /// </summary>
        Error_SEMObject_SaveObjects_AdCenterKeyword = 30_404_160,
    }
}
