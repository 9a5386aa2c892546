namespace VeldaBex.Concert.Fenvitor.FenvitorManagementObjects
{
    /// <summary>
    /// One day of a campaign schedule: week is 1 (Monday) to 7 (Sunday); hour holds 24 flags, one
    /// for each hour. Serialized as {"week":1,"hour":[1,1,...]}.
    /// </summary>
    public class Schedule
    {
        public int week { get; set; }

        public int[] hour { get; set; }
    }
}
