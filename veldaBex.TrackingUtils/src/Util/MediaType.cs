namespace veldaBex.TrackingUtils.Util
{
    /// <summary>
    /// The first letter of a name becomes the id prefix, so a new name should not reuse an existing
    /// first letter.
    /// </summary>
    public enum MediaType
    {
        Google,//Google
        Microsoft,//Microsoft
        Yahoo,//Yahoo
        Phoenix,//phoenix
        Facebook,//facebook
        Sina,//sina
        Tencent//tencent
    }
}
