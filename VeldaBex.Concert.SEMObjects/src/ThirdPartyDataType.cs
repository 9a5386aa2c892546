namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// The outside tool an imported account file comes from.
    /// </summary>
    public enum ThirdPartyDataType
    {
        BaiduCustomerManage = 0,
        VeldabexTuiguangzhushou = 1,
    }
}
