namespace VeldaBex.Concert.Phoenix.PhoenixManagementObjects
{
    /// <summary>
    /// Text mode passed to PhoenixObjectValidationUtility.ValidationEnterChar.
    /// </summary>
    public enum SEMObjectModeType
    {
        特殊表情 = 1
    }
}
