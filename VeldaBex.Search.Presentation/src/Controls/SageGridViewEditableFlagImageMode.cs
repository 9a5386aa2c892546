/*
 * Chooses where the editable-flag image applies: nowhere, current cell, selected rows or
 * everywhere.
 */
namespace VeldaBex.Search.Presentation.Controls
{
	public enum SageGridViewEditableFlagImageMode
	{
		None,
		CurrentCell,
		SelectedRows,
		All,
	}
}
