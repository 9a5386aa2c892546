namespace VeldaBex.Hosting.MembershipModel
{
    /// <summary>
    /// The values start at 1, so 0 is not a valid version.
    /// </summary>
    public enum AdvertiserVersionType
    {
       /// <summary>
       /// 免费版
       /// </summary>
       Free = 1,
       /// <summary>
       /// 标准版
       /// </summary>
       Standard = 2,
       /// <summary>
       /// 企业版
       /// </summary>
       Enterprise =3
    }
}
