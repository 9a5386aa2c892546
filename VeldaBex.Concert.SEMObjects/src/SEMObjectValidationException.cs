using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace VeldaBex.Concert.SEMObjects
{
	/// <summary>
	/// Raised when objects fail validation; the failing results can travel with the exception.
	/// </summary>
	[Serializable]
	[ComVisible(true)]
	public partial class SEMObjectValidationException : ApplicationException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class
		/// </summary>
		public SEMObjectValidationException()
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class with 
		/// a specified error message
		/// </summary>
		public SEMObjectValidationException(string message)
			: base(message)
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class from
		/// a specified inner exception
		/// </summary>
		public SEMObjectValidationException(string message, Exception inner)
			: base (message, inner)
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class from
		/// a specified inner exception
		/// </summary>
		public SEMObjectValidationException(IEnumerable<SEMObjectValidationResult> validationErrors, string message)
			: this(validationErrors, message, null)
		{
		}

		public SEMObjectValidationException(IEnumerable<SEMObjectValidationResult> validationErrors, string message, Exception inner)
			: base(message, inner)
		{
			ValidationErrors = validationErrors;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class with serialized data
		/// </summary>
		protected SEMObjectValidationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

        /// <summary>
        /// Set only by the constructor that takes the result list; null after every other
        /// constructor, including the serialization one.
        /// </summary>
        public IEnumerable<SEMObjectValidationResult> ValidationErrors { get; private set; }
	}
}
