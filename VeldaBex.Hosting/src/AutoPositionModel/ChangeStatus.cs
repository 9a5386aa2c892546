/*
 * Change marker for an item: new, delete, update or unchanged, 0 to 3.
 */
namespace VeldaBex.Hosting.AutoPositionModel
{
    public enum ChangeStatus
    {
        New = 0,
        Delete = 1,
        Update = 2,
        UnChange = 3

    }
}
