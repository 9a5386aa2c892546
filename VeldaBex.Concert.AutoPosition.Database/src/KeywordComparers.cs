using System;
using System.Collections.Generic;
using VeldaBex.Concert.AutoPosition.Model;

namespace VeldaBex.Concert.AutoPosition.Database
{
    /// <summary>
    /// Keyword text compared ordinally, ignoring case; a null keyword never equals another.
    /// </summary>
    public sealed class KeywordNameComparer : IEqualityComparer<AutoPositionKeyword>
    {
        public static readonly KeywordNameComparer Default = new KeywordNameComparer();

        public bool Equals(AutoPositionKeyword x, AutoPositionKeyword y)
        {
            if (x == null || y == null) return false;
            return string.Compare(x.KeywordName, y.KeywordName, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public int GetHashCode(AutoPositionKeyword keyword)
        {
            if (keyword == null || keyword.KeywordName == null) return 0;
            return keyword.KeywordName.ToUpperInvariant().GetHashCode();
        }
    }

    /// <summary>
    /// Keywords compared by KeywordId.
    /// </summary>
    public sealed class KeywordIdComparer : IEqualityComparer<AutoPositionKeyword>
    {
        public static readonly KeywordIdComparer Default = new KeywordIdComparer();

        public bool Equals(AutoPositionKeyword x, AutoPositionKeyword y)
        {
            if (x == null || y == null) return false;
            return x.KeywordId == y.KeywordId;
        }

        public int GetHashCode(AutoPositionKeyword keyword)
        {
            return keyword == null ? 0 : keyword.KeywordId.GetHashCode();
        }
    }
}
