/*
 * Contract for a wizard page that reacts to cancellation through OnCancel.
 */
using System.Windows.Forms;

namespace VeldaBex.Shared.WizardFramework
{
	public interface ICancelablePage
	{
		void OnCancel();
	}
}
