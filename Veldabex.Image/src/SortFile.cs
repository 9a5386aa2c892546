/*
 * Compares FileInfo objects for sorting by name, extension or creation time, with the choice fixed
 * at construction.
 */
using System;
using System.Collections;
using System.IO;
namespace Veldabex.Image
{
    public class SortFile : IComparer
    {
        private readonly SortOption sortOption;
        public SortFile(SortOption option)
        {
            sortOption = option;
        }
        int IComparer.Compare(object x, object y)
        {
            // Both arguments must be FileInfo, or the casts throw InvalidCastException.
            FileInfo first = (FileInfo)x;
            FileInfo second = (FileInfo)y;
            switch (sortOption)
            {
                case SortOption.FileName:
                    // The length difference times 10000000 outweighs the case-insensitive result,
                    // so shorter names sort first: a.txt precedes ab.txt.
                    return string.Compare(first.Name, second.Name, true) + (first.Name.Length - second.Name.Length) * 10000000;
                case SortOption.Extension:
                    return string.Compare(Path.GetExtension(first.Name), Path.GetExtension(second.Name), true);
                case SortOption.CreationTime:
                    return DateTime.Compare(first.CreationTime, second.CreationTime);
                default:
                    // Any other option treats every pair as equal.
                    return 0;
            }
        }
    }
}
