/*
 * Holds a character's features as sorted histograms, one per measure, with each measured value as
 * the key and how often it occurred as the value. VectorProvider.Create fills one histogram per
 * measure from a 15 by 15 map. IsCross then compares two models measure by measure through the
 * Extention.IsCross helper, which looks only at each histogram's smallest and largest key.
 */
using Veldabex.Image;
using System;
using System.Collections.Generic;

namespace Veldabex.ImageVector
{
    [Serializable]
    public class CharVectorModel
    {
        #region 属性

        public SortedDictionary<int, int> P2_4subP2_3 { get; set; }
        public SortedDictionary<int, int> P1_4 { get; set; }
        public SortedDictionary<int, int> P2_4subP1_4 { get; set; }

        public SortedDictionary<int, int> P2_3 { get; set; }
        public SortedDictionary<int, int> P2_3minP3_4 { get; set; }
        public SortedDictionary<int, int> HasCircle { get; set; }

        public SortedDictionary<int, int> P1_2addP1_4addP3_4subP2_3 { get; set; }
        public SortedDictionary<int, int> P2_3minP1_2 { get; set; }
        public SortedDictionary<int, int> LargeCircle { get; set; }



        public SortedDictionary<int, int> P1 { get; set; }
        public SortedDictionary<int, int> P2 { get; set; }
        public SortedDictionary<int, int> P3 { get; set; }
        public SortedDictionary<int, int> P4 { get; set; }
        public SortedDictionary<int, int> LeftMaxRightXCount { get; set; }
        public SortedDictionary<int, int> TopRightMaxY { get; set; }
        public SortedDictionary<int, int> z2 { get; set; }
        public SortedDictionary<int, int> TopLeftVariance { get; set; }
        public SortedDictionary<int, int> MidelPartsCount { get; set; }
        public SortedDictionary<int, int> T { get; set; }

        #endregion

        /// <summary>
        /// 是否相交
        /// </summary>
        public bool IsCross(CharVectorModel model)
        {
            // Two models match only if every measure checked here overlaps. The && chain stops at
            // the first disjoint pair. A measure that is null or has no keys in either model makes
            // the call throw instead of returning false.
            return P2_4subP2_3.IsCross(model.P2_4subP2_3)
                && P1_4.IsCross(model.P1_4)
                && P2_4subP1_4.IsCross(model.P2_4subP1_4)
                && P2_3.IsCross(model.P2_3)
                && P2_3minP3_4.IsCross(model.P2_3minP3_4)
                && HasCircle.IsCross(model.HasCircle)
                && P1_2addP1_4addP3_4subP2_3.IsCross(model.P1_2addP1_4addP3_4subP2_3)
                && P2_3minP1_2.IsCross(model.P2_3minP1_2)
                && LargeCircle.IsCross(model.LargeCircle)
                && P1.IsCross(model.P1)
                && P2.IsCross(model.P2)
                && P3.IsCross(model.P3)
                && P4.IsCross(model.P4)
                && z2.IsCross(model.z2)
                && LeftMaxRightXCount.IsCross(model.LeftMaxRightXCount)
                && TopLeftVariance.IsCross(model.TopLeftVariance)
                && MidelPartsCount.IsCross(model.MidelPartsCount);
        }
    }
}
