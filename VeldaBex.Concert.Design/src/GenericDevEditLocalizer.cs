/*
 * Overrides the DevExpress editor localizer so the date editor's clear button reads "None"; every
 * other string id uses the base text.
 */
using DevExpress.XtraEditors.Controls;

namespace VeldaBex.Concert.Design
{
	public class GenericDevEditLocalizer : Localizer
	{
		public override string GetLocalizedString(StringId id)
		{
            switch (id)
			{
				case StringId.DateEditClear:
					return "None";
			}
			return base.GetLocalizedString(id);
		}
	}
}
