/*
 * Maps an advertiser to Int64 ids grouped under Int32 keys, the shape GetCampaignPermission takes.
 */
using System;
using System.Collections.Generic;
using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.Concert.Security
{
	public interface ISyncAccountProvider
	{
		IDictionary<Int32, IEnumerable<Int64>> SyncAccounts(AdvertiserDefinition advertiser);
	}
}
