/*
 * Event arguments and a delegate for a pending change of current advertiser that handlers can
 * veto, plus a delegate for user property changes.
 */
using System.ComponentModel;
using VeldaBex.Hosting.MembershipModel;

namespace VeldaBex.Concert.Security
{
	public delegate void CurrentAdvertiserChangingEventHandler(object sender, CurrentAdvertiserChangingEventArgs e);

	/// <summary>
	/// Inherits a Cancel flag from CancelEventArgs, false at first, which a handler sets to true to
	/// request a veto.
	/// </summary>
	public class CurrentAdvertiserChangingEventArgs : CancelEventArgs
	{
		public CurrentAdvertiserChangingEventArgs(AdvertiserDefinition advertiser)
		{
			Advertiser = advertiser;
		}

		public AdvertiserDefinition Advertiser { get; private set; }
	}

	public delegate void ApplicationUserPropertyChangedEventHandler(object sender, ApplicationUserPropertyChangedEventArgs e);
}
