/*
 * Selects between two date regions, US and CN.
 */
namespace VeldaBex.Search.Presentation.Controls
{
	public enum DateArea
	{
		US,
		CN,
	}
}
