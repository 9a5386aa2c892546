namespace VeldaBex.SEMObjects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// Raised when the value of an search marketing object( macro, keyword etc ) is invalid
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    public class SEMObjectValidationException : ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class.
        /// </summary>
        public SEMObjectValidationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class.
        /// </summary>
        public SEMObjectValidationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class.
        /// </summary>
        public SEMObjectValidationException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class.
        /// </summary>
        /// <param name="validationErrors">错误的校验结果</param>
        /// <param name="message">消息.</param>
        /// <param name="inner">导致此异常的内部异常.</param>
        public SEMObjectValidationException(IEnumerable<SEMObjectValidationResult> validationErrors, string message, Exception inner)
            : base(message, inner)
        {
            // The validation results are kept only in memory. They are not written by
            // serialization, so they are lost if the exception is serialized.
            this.ValidationErrors = validationErrors;
        }

        /// <summary>
        /// 引起该异常的验证结果
        /// </summary>
        public IEnumerable<SEMObjectValidationResult> ValidationErrors { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SEMObjectValidationException"/> class.
        /// </summary>
        protected SEMObjectValidationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
