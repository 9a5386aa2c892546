namespace VeldaBex.Search.AdManagement.Controls
{
    /// <summary>
    /// The local-state flags the account trees test to pick a node's image and whether it can be
    /// expanded.
    /// </summary>
    public static class ObjectState
    {
        public const SEMObjectState Locked = SEMObjectState.Locked;
        public const SEMObjectState DownLoadError = SEMObjectState.DownloadError;
        public const SEMObjectState DownErrorState = SEMObjectState.DescendentDownloadError;
        public const SEMObjectState UploadError = SEMObjectState.UploadError;
        public const SEMObjectState UpErrorState = SEMObjectState.DescendentUploadError;
        public const SEMObjectState ContainError = SEMObjectState.ValidationError;
        public const SEMObjectState ContainErrorState = SEMObjectState.DescendentError;
        public const SEMObjectState Warning = SEMObjectState.ValidationWarning;
        public const SEMObjectState WarnState = SEMObjectState.DescendentWarning;
    }
}
