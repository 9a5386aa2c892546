/*
 * Contract for user login, the advertisers a user may access, per-account campaign permissions and
 * the server clock.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.Concert.Security
{
	public interface IPermissionProvider
	{
		UserDefinition Login(string userName, string password);

		IEnumerable<AdvertiserDefinition> GetPermissions(Int64 userId);

		/// <summary>
		/// The dictionary has the same type that ISyncAccountProvider.SyncAccounts returns.
		/// </summary>
		IEnumerable<SEMAccountInfo> GetCampaignPermission(Int64 userId, IDictionary<int, IEnumerable<Int64>> searchEngineAccountIds);

		/// <summary>
		/// Nullable, so an implementation can report no time.
		/// </summary>
		DateTime? GetServerTime();
	}
}
