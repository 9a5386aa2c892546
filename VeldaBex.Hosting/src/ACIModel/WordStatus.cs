/*
 * Edit state of a word: unchanged, added, deleted or modified, from 0.
 */
namespace VeldaBex.Hosting.ACIModel
{

    public enum WordStatus
    {
        Normal = 0,
        Added = 1,
        Deleted = 2,
        Modified = 3
    }
}
