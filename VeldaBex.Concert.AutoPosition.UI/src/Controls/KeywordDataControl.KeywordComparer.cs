/*
 * Compares grid-bound keywords by their KeywordId alone, so two objects count as equal when those
 * numbers match. One shared comparer instance is created on first use and handed out through
 * Default.
 */
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;

using VeldaBex.Concert.AutoPosition.Business;
using VeldaBex.Concert.AutoPosition.Model;
using VeldaBex.Concert.AutoPosition.UI.Common;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public partial class KeywordDataControl : UserControl
    {
        #region 线程安全
        // 显示文本锁定对象
        private static readonly object DisplayTextSynchronzied = new object();
        #endregion

        /// <summary>绑定关键词用的比较器
        /// 
        /// 以关键词编号构造出的
        /// </summary>
        private sealed class GridBindKeywordCamparer : IEqualityComparer<GridBindKeyword>
        {
            public bool Equals(GridBindKeyword x, GridBindKeyword y)
            {
                // If either side is null the result is false, so even two nulls are not equal.
                if (x == null || y == null)
                {
                    return false;
                }

                return x.KeywordId == y.KeywordId;
            }

            public int GetHashCode(GridBindKeyword obj)
            {
                // The hash comes from KeywordId alone, matching Equals, so equal keywords share a
                // bucket; obj must not be null.
                return obj.KeywordId.GetHashCode();
            }

            /// <summary>
            /// 以内部类的形式加载单件
            /// </summary>
            public static GridBindKeywordCamparer Default
            {
                get
                {
                    return NestedSinglton.instance;
                }
            }

            /// <summary>
            /// The private constructor means the instance from Default is the only one.
            /// </summary>
            private GridBindKeywordCamparer()
            {
            }

            private static class NestedSinglton
            {
                internal static readonly GridBindKeywordCamparer instance;

                /// <summary>
                /// The runtime runs this static constructor once, on first access to Default, so
                /// the instance is built lazily and only once across threads.
                /// </summary>
                static NestedSinglton()
                {
                    instance = new GridBindKeywordCamparer();
                }
            }
        }
    }
}
