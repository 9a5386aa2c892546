/*
 * A sealed Hashtable that holds wizard inputs as untyped key-value pairs, with no members of its
 * own.
 */
#region Using Directives

using System.Collections;
using System.Windows.Forms;

#endregion

namespace VeldaBex.Shared.WizardFramework
{
	public sealed class WizardInputs:Hashtable
	{
		public WizardInputs()
		{
		}
	}
}
