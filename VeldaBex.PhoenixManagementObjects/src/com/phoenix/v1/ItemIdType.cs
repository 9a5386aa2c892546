namespace com.phoenix.v1
{
    /// <summary>
    /// The ids of one batch of changed items: ideas (ads) and keywords.
    /// </summary>
    public class ItemIdType
    {
        public ChangedIdType[] IdeaIds { get; set; }

        public ChangedIdType[] KeywordIds { get; set; }
    }

    /// <summary>
    /// One changed item: its id, the plan (campaign) and unit (ad group) it belongs to, and the
    /// operation done on it ("add", "update" or "delete").
    /// </summary>
    public class ChangedIdType
    {
        public int id { get; set; }

        public int planid { get; set; }

        public int unitid { get; set; }

        public string @operator { get; set; }
    }
}
