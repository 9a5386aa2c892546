namespace VeldaBex.SEMObjectManagement
{
    /// <summary>
    /// An error the server reported while the object was being uploaded; stored with the object's
    /// other validation results.
    /// </summary>
    public class UploadError : SEMObjectValidationResult
    {
        public UploadError()
        {
        }

        public UploadError(string message)
            : base(null, null, message)
        {
        }

        public override ValidationResultType ResultType
        {
            get { return ValidationResultType.UploadError; }
        }
    }

    /// <summary>
    /// An error the server reported while the object was being downloaded.
    /// </summary>
    public class DownloadError : SEMObjectValidationResult
    {
        public DownloadError()
        {
        }

        public DownloadError(string message)
            : base(null, null, message)
        {
        }

        public override ValidationResultType ResultType
        {
            get { return ValidationResultType.DownloadError; }
        }
    }
}
