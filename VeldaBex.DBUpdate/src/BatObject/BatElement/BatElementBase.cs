/*
 * One line of batch text, returned ready to concatenate.
 */
namespace VeldaBex.DBUpdate.BatObject.BatElement
{
	public abstract class BatElementBase
	{
		public abstract string ToBatCommand();
	}
}
