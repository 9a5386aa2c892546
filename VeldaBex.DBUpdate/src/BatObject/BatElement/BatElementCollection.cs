/*
 * An ordered list of batch elements. ToString joins each element's command text with no separator,
 * so every element must carry its own line break; an empty list gives an empty string.
 */
using System.Collections.Generic;
using System.Linq;

namespace VeldaBex.DBUpdate.BatObject.BatElement
{
	public class BatElementCollection : List<BatElementBase>
	{
		public BatElementCollection()
		{
		}

		public BatElementCollection(int capacity)
			: base(capacity)
		{
		}

		public BatElementCollection(IEnumerable<BatElementBase> collection)
			: base(collection)
		{
		}


		public override string ToString()
		{
			if (this.Count == 0)
			{
				return string.Empty;
			}
			return string.Join(string.Empty, this.ConvertAll(item => item.ToBatCommand()).ToArray());
		}
	}

}
