/*
 * Domain list kind, with White at 0 and Black at 1.
 */
namespace VeldaBex.Hosting.TrackingObjectModel
{
    public enum DomainType
    {
        White = 0,
        Black = 1
    }
}
