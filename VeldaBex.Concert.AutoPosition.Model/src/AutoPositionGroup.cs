namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 集团竞价设置（表 tblGroupBidding）
    /// </summary>
    public class AutoPositionGroup
    {
        public bool IsEnable { get; set; }

        public string[] GroupDomain { get; set; }

        public string MainAccount { get; set; }

        public string ChildAccount { get; set; }
    }
}
