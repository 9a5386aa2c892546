/*
 * Comparer that sorts nulls first, uses IComparable where x implements it and otherwise compares
 * ToString text; IsDescending flips every result by multiplying it by -1.
 */
using System;
using System.Collections.Generic;


namespace VeldaBex.Search.Presentation.Controls
{
	/// <summary>
	/// Delegates comparison to IComparable, if available
	/// </summary>
	class GenericComparer< T > : IComparer< T >
	{
		private int factor = 1;
		public bool IsDescending
		{
			get { return factor < 0; }
			set { factor = ( value ? -1 : 1 ); }
		}

		private int CompareInternal( T x, T y ) {
			if ( x == null || y == null )
				return ( x == null ? ( y == null ? 0 : -1 ) : 1 );
			if ( x is IComparable )
				return ((IComparable)x).CompareTo( y );
			else
				return String.Compare( x.ToString(), y.ToString() );
		}

		public int Compare( T x, T y ) {
			// E.g. descending, null against a value gives -1 * -1 = 1, so nulls end last.
			return factor * CompareInternal( x, y );
		}

	}
}
