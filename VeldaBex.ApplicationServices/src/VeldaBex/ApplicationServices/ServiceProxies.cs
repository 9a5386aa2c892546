namespace VeldaBex.ApplicationServices {
    
    
    /// <summary>
    /// A permission-denied exception encapsulating the exception returned by the server
    /// </summary>
    public class PermissionDeniedException : System.ApplicationException {
		/// <summary>
		/// Initializes a new instance of <see cref="PermissionDeniedException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
        public PermissionDeniedException(string message) : 
                base(message) {
        }
        
		/// <summary>
		/// Initializes a new instance of the <see cref="PermissionDeniedException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="innerEx">The inner ex.</param>
		public PermissionDeniedException(string message, System.Exception innerEx) : base(message, innerEx) { }
    }

	/// <summary>
	/// The wrapper exception for any operation abort exception.
	/// </summary>
	public class OperationAbortException : System.ApplicationException {

		/// <summary>
		/// Initializes a new instance of the <see cref="OperationAbortException"/> class.
		/// </summary>
		/// <param name="innerEx">The inner ex.</param>
		public OperationAbortException(System.Exception innerEx)
			: base(innerEx.Message, innerEx) {
			// innerEx must not be null, because its Message becomes this exception's message. A
			// new instance always starts unsuppressed, and callers may set Suppressed afterwards
			// to mark the abort as handled.
			Suppressed = false;
		}

		/// <summary>Gets or sets a value indicating whether the exception is suppressed.</summary>
		/// <value><c>true</c> if suppressed; otherwise, <c>false</c>.</value>
		public bool Suppressed { get; set; }

	}
}
