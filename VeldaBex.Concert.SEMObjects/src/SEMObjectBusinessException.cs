using System;
using System.Collections.Generic;

namespace VeldaBex.Concert.SEMObjects
{
	/// <summary>
	/// Raised when a business rule rejects a change; it can carry the offending objects and a
	/// numeric code.
	/// </summary>
	public class SEMObjectBusinessException : ApplicationException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectBusinessException"/> class
		/// </summary>
		public SEMObjectBusinessException()
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectBusinessException"/> class
		/// with a specified error message
		/// </summary>
		public SEMObjectBusinessException(string message)
			: base(message)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectBusinessException"/> class
		/// with a specified error message and a reference to the inner exception that
		/// is the cause of this exception
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception</param>
		/// <param name="inner">The exception that is the cause of the current exception</param>
		public SEMObjectBusinessException(string message, Exception inner)
			: base(message, inner)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectBusinessException"/> class
		/// </summary>
		public SEMObjectBusinessException(IEnumerable<SEMObjectBase> errorObjects, string message, Exception inner)
			: base(message, inner)
		{
			// Only this constructor fills ErrorObjects here; the setter stays public so callers
			// can attach objects later.
			this.ErrorObjects = errorObjects;
		}

		/// <summary>
		/// Stays 0 unless the thrower sets it; no constructor assigns it.
		/// </summary>
		public int ErrorCode { get; set; }

		public IEnumerable<SEMObjectBase> ErrorObjects { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectBusinessException"/> class with serialized data
		/// </summary>
		protected SEMObjectBusinessException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{ }
	}
}
