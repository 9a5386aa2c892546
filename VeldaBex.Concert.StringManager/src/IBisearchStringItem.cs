/*
 * Supplies the string key by which a BisearchStringCollection sorts and finds its items.
 */
namespace VeldaBex.Concert.StringManager
{
	public interface IBisearchStringItem
	{
		string Key { get; }
	}
}
