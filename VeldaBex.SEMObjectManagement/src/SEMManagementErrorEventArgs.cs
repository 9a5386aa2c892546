namespace VeldaBex.SEMObjectManagement
{
    using System;
    using System.Collections.Generic;
    using VeldaBex.SEMObjects;

    /// <summary>
    /// Data required to execute error event on SEM management.
    /// </summary>
    public sealed class SEMManagementErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the SEMManagementErrorEventArgs class.
        /// </summary>
        public SEMManagementErrorEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SEMManagementErrorEventArgs class.
        /// </summary>
        /// <param name="errorObject">error object</param>
        /// <param name="message">error message</param>
        public SEMManagementErrorEventArgs(SEMObjectBase errorObject, string message)
            : this(errorObject, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the SEMManagementErrorEventArgs class.
        /// </summary>
        /// <param name="errorObject">erorr object</param>
        /// <param name="message">error message</param>
        /// <param name="error">error info</param>
        public SEMManagementErrorEventArgs(SEMObjectBase errorObject, string message, Exception error)
        {
            ErrorObject = errorObject;
            Message = message;
            Error = error;
        }

        /// <summary>
        /// Initializes a new instance of the SEMManagementErrorEventArgs class.
        /// </summary>
        /// <param name="errorObjects">error objects</param>
        /// <param name="message">error message</param>
        public SEMManagementErrorEventArgs(IEnumerable<SEMObjectBase> errorObjects, string message)
            : this(errorObjects, message, null)
        {
        }
        /// <summary>
        /// Initializes a new instance of the SEMManagementErrorEventArgs class.
        /// </summary>
        /// <param name="errorObjects">error objects</param>
        /// <param name="message">error message</param>
        /// <param name="error">error info</param>
        public SEMManagementErrorEventArgs(IEnumerable<SEMObjectBase> errorObjects, string message, Exception error)
        {
            ErrorObjects = errorObjects;
            Message = message;
            Error = error;
        }

        /// <summary>
        /// Initializes a new instance of the SEMManagementErrorEventArgs class.
        /// </summary>
        /// <param name="errorObject">error object</param>
        /// <param name="errorObjects">error objects</param>
        /// <param name="message">error message</param>
        /// <param name="error">error info</param>
        public SEMManagementErrorEventArgs(SEMObjectBase errorObject, IEnumerable<SEMObjectBase> errorObjects, string message, Exception error)
        {
            ErrorObject = errorObject;
            ErrorObjects = errorObjects;
            Message = message;
            Error = error;
        }

        /// <summary>
        /// Gets error object
        /// </summary>
        public SEMObjectBase ErrorObject { get; private set; }

        /// <summary>
        /// Gets error objects
        /// </summary>
        public IEnumerable<SEMObjectBase> ErrorObjects { get; private set; }
        
        /// <summary>
        /// Gets error message.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Gets erorr raised
        /// </summary>
        public Exception Error { get; private set; }
    }
}
