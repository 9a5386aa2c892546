/*
 * Enums with explicit numeric codes for kinds of operation and for features.
 */
namespace VeldaBex.Concert.Static {
    /// <summary>
    /// SignUp is 1 and the rest count up, so Download is 9 and the default value 0 has no name.
    /// </summary>
    public enum OperationType { SignUp = 1, Login, Logout, Add, Edit, Delete, Select, Search, Download }

	public enum FeatureType {
		VeldaBexLogin = 10001,
		VeldaBexLogout = 10002,

		UserManager = 10100,
		UserManager_Add = 10101,
		UserManager_Modify = 10102,
		UserManager_Delete = 10103,

		Download = 10200,
		Download_Materail = 10201,
		Download_Quality = 10202,
		Download_Performance = 10203,
		Download_Conversion = 10204,

		Upload = 10300,
		/// <summary>
		/// Has the same value as Upload, so 10300 maps back to either name, and ToString on it may
		/// give either.
		/// </summary>
		Upload_Account = 10300,
		Upload_Campaign = 10301,
		Upload_Adgroup = 10302,
		Upload_Keyword = 10303,
		Upload_Ad = 10304,
		Upload_SublinkAd = 10305,
		Upload_Folder = 10306,
		Upload_Monitor = 10307,

		Import = 10400,
		Import_Account = 10401,
		Import_Keyword = 10402,
		Import_Ad = 10403,
		Import_SublinkAd = 10404,

		Export = 10500,
		Export_Account = 10501,
		Export_Keyword = 10502,
		Export_Ad = 10503,
		Export_KeyowrdPerformance = 10504,
		Export_AdPerformance = 10505,
		Conversion = 10600,
	}
}
