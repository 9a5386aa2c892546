/*
 * Lets an object write itself to, and read itself back from, a binary stream.
 */
using System.IO;

namespace VeldaBex.Concert.StringManager
{
	public interface ILocalizable
	{
		void Save(Stream stream);
		void Load(Stream stream);
	}
}
