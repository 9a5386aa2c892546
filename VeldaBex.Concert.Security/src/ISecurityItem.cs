/*
 * Contract for one host entry with a read-only id and editable name, description, image and
 * permissive flag.
 */
using System;
using System.Drawing;

namespace VeldaBex.Concert.Security
{
	public interface ISecurityItem
	{
		Int64 Id { get; }

		String Name { get; set; }

		String Description { get; set; }

		Image Image { get; set; }

		Boolean Permissive { get; set; }

		void NotifyDefault(Boolean isDefault);
	}
}
