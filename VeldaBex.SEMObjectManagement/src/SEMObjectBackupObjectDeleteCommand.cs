namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// A command to delete backup objects.
    /// </summary>
    internal class SEMObjectBackupObjectDeleteCommand : SEMObjectCommand
    {
        /// <summary>
        /// Holds no data; the command type itself names the operation.
        /// </summary>
        public SEMObjectBackupObjectDeleteCommand()
        {
        }
    }
}
