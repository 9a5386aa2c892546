namespace VeldaBex.Hosting.TrackingObjectModel
{
    /// <summary>
    /// 步骤检查结果
    /// </summary>
    public enum StepVerified
    {
        /// <summary>
        /// 未检查
        /// </summary>
        Unverified = 0,
        /// <summary>
        /// 检查通过
        /// </summary>
        VerifiedPass = 1,
        /// <summary>
        /// 检查没有通过
        /// </summary>
        VerifiedError = 2,
    }
}
