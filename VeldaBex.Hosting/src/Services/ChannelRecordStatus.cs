/*
 * Assembly-internal state of a channel record: ready, in use or removed.
 */
namespace VeldaBex.Hosting.Services
{
    internal enum ChannelRecordStatus
    {
        Ready = 0,
        BeingUsed = 1,
        Removed = 2
    }
}
