/*
 * Lets keyword grid rows be compared by KeywordId alone, so that collections or LINQ operations
 * that take an IEqualityComparer treat rows with the same KeywordId as equal. One shared comparer
 * instance is exposed through Default.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace veldaBex.Search.RankHelper.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        static List<string> DomainList = new List<string>();

        private sealed class GridBindKeywordCamparer :
            IEqualityComparer<veldaBex.Search.RankHelper.UI.Comm.GridBindKeyword>
        {
            public bool Equals(veldaBex.Search.RankHelper.UI.Comm.GridBindKeyword x, veldaBex.Search.RankHelper.UI.Comm.GridBindKeyword y)
            {
                // A null on either side counts as unequal, so even two nulls compare false.
                if (x == null || y == null)
                {
                    return false;
                }
                return x.KeywordId == y.KeywordId;
            }

            public int GetHashCode(veldaBex.Search.RankHelper.UI.Comm.GridBindKeyword obj)
            {
                return obj.KeywordId.GetHashCode();
            }

            #region Singleton
            public static GridBindKeywordCamparer Default
            {
                get
                {
                    return NestedSinglton.instance;
                }
            }

            GridBindKeywordCamparer() { }

            /// <summary>
            /// The nested class's static constructor runs on the first access to Default, so the
            /// instance is created lazily and only once.
            /// </summary>
            static class NestedSinglton
            {
                internal static readonly GridBindKeywordCamparer instance;

                static NestedSinglton()
                {
                    instance = new GridBindKeywordCamparer();
                }
            }
            #endregion
        }
    }
}
