namespace VeldaBex.Search.AdManagement
{
    /// <summary>
    /// The kinds of rows an import preview lists.
    /// </summary>
    public enum ImportPreviewType
    {
        PreScanData,
        Converted,
        New,
        Updated,
        Deleted,
        Ignored,
        Unrecoganized
    }

    /// <summary>
    /// What an import does with the rows it reads.
    /// </summary>
    public enum DestinationType
    {
        Import,
        Update,
        Both,
        Replace,
        Delete
    }

    /// <summary>
    /// The steps and outcomes an import reports while it runs.
    /// </summary>
    public enum ImportProcess
    {
        OperationStart,
        PreScanStart,
        PreScanProcess,
        PreScanEnd,
        PreScanError,
        GetTemplateEnd,
        NoMatchTemplate,
        InvalidSheet,
        NoTabelInSheet,
        ScanSheetStart,
        ScanNameColumn,
        InvalidNameColumn,
        UnrecognizeHeader,
        ScanSheetEnd,
        ValidateStart,
        ValidateProcess,
        ValidateEnd,
        ValidateError,
        NoDuplicates,
        CreatingParent,
        Creating,
        Updating,
        Deleting,
        CreatingTagSets,
        CreatingTags,
        UpdatingTags,
        UpdatingTrackings,
        OperationEnd,
        OperationError
    }

    /// <summary>
    /// How a tree node is ticked: itself, partly through its children, or with all its children.
    /// </summary>
    public enum CheckType
    {
        Checked,
        HalfChecked,
        Cascading
    }

    /// <summary>
    /// Whether the editor is exchanging objects with the server, and which way.
    /// </summary>
    public enum SyncStatus
    {
        Normal,
        Download,
        Upload
    }

    /// <summary>
    /// The states an object tree shows with their own image.
    /// </summary>
    public enum SEMObjectImageStatus
    {
        PhoenixAccountError,
        PhoenixAccountWarning,
        CampaignError,
        CampaignWarning,
        AdGroupError,
        AdGroupWarning,
        Locked,
        Download,
        DownloadError,
        Upload,
        UploadError
    }

    /// <summary>
    /// An object and how it is ticked in the tree it was picked from.
    /// </summary>
    public class SEMObjectCheckTypePair<TObject, TCheck>
    {
        public SEMObjectCheckTypePair(TObject semObject, TCheck checkType)
        {
            this.SEMObject = semObject;
            this.CheckType = checkType;
        }

        public TObject SEMObject { get; private set; }

        public TCheck CheckType { get; private set; }
    }
}
