namespace VeldaBex.Logging
{
    /// <summary>
    /// Specifies the logging priority. The higher the priority the more significant the logged message or execption.
    /// </summary>
    public enum Level
    {
        /// <summary>
        /// Represents the highest priority possible. Used to turn off logging if combined with appropriate configuration.
        /// </summary>
        None,

        /// <summary>
        /// Intended for debugging as the name suggests.
        /// </summary>
        Debug,

        /// <summary>
        /// Intended to convey mildly significant information to the logged context.
        /// </summary>
        Information,

        /// <summary>
        /// Originally intended the convey the significance of true exceptions, but users are free to use it to
        /// indicate the importance of any event (usually business logic exceptions, etc).
        /// </summary>
        Warning,

        /// <summary>
        /// Used to indicate the occurrence of a technical recoverable error, usually true exceptions.
        /// </summary>
        Error,

        /// <summary>
        /// Used to indicate the occurrence of a technical error that is not one of the other defined priorities.
        /// </summary>
        Critical,

        /// <summary>
        /// Used for fatal errors.
        /// </summary>
        Fatal,
   }
}
