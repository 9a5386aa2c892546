namespace VeldaBex.Concert.PermissionManagement.SEMUserManagement
{
    using VeldaBex.Hosting.MembershipModel;

    /// <summary>
    /// One advertiser as a row of the advertiser tree: ID is the key, ParentID the parent row
    /// (0 for a top row), DisplayName the shown and searched text.
    /// </summary>
    public class AdvertiserInfoData
    {
        public AdvertiserInfoData(AdvertiserDefinition advertiser, long parentId)
        {
            this.Advertiser = advertiser;
            this.ParentID = parentId;
        }

        public AdvertiserDefinition Advertiser { get; private set; }

        public long ID
        {
            get { return this.Advertiser.Id; }
        }

        public long ParentID { get; private set; }

        public string DisplayName
        {
            get { return this.Advertiser.Name; }
        }
    }
}
