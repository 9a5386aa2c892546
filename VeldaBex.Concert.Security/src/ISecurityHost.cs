/*
 * Contract for a Windows Forms host that lists advertisers as items, tracks the selected one and
 * reads or writes a Boolean per advertiser id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.Security
{
	public interface ISecurityHost
	{
		ISecurityItem AddAdvertiser(Int64 id, String name, Image image, String description);

		void RemoveAdvertiser(Int64 id);

		void Clear();

		/// <summary>
		/// Null can express that no advertiser is selected.
		/// </summary>
		Int64? SelectedAdvertiserId { get; set; }

		event EventHandler SelectedAdvertiserIdChanged;

		ISecurityItem GetSecurityItem(Int64 id);

		Boolean this[Int64 advertiserId] { get; set; }

		Form HostingForm { get; }
	}
}
