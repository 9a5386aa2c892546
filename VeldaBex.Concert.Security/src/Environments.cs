/*
 * Enumerations for account-edit and login fault reasons, application user properties, and
 * advertiser-level and account-level permissions.
 */
namespace VeldaBex.Concert.Security
{
	#region EditAccountFaultReasons

	public enum EditAccountFaultReasons
	{
		/// <summary>
		/// As the first member, None has value 0, so it is what an uninitialized field of this type
		/// holds.
		/// </summary>
		None,

		NoAdvertiserPermission,

		AddingAccountExist,

		DeletingAccountNotExist
	}

	#endregion

	#region LoginFaultType

	public enum LoginFaultType
	{
		/// <summary>
		/// With no None member, a default-initialized LoginFaultType reads as this first value.
		/// </summary>
		UnmatchedUserNameAndPassword,

		UnpermissiveLogin,

		NoAuthorization,

		NoManagedAdvertiser
	}

	#endregion

	#region ApplicationUserProperties

	public enum ApplicationUserProperties
	{
		Id,
		UserType,
		UserName,
		Password,
		Email,
		RealName,
		UserLevel,
		SuperiorUser
	}

	#endregion

	#region AdvertiserFunctionalPermission

	/// <summary>
	/// Members take consecutive values from 0 with no Flags attribute, so each value names one
	/// permission, not a combination.
	/// </summary>
	public enum AdvertiserFunctionalPermission
	{
		Common,
		Editing,
		ACI,
		AutoPosition,
		ManageConversion,
		AddAccount,
		EditAccount,
		AttributionUpdate_ReportingReportPage,
		QueryCollection
	}

	#endregion

	#region AccountFunctionalPermission

	public enum AccountFunctionalPermission
	{
		Common,
		AddCampaign
	}

	#endregion
}
