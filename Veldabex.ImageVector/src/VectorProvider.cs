/*
 * Turns a 225-byte, 15 by 15 map into a CharVectorModel. It picks four extreme set cells, measures
 * Partition.Dijkstra distances between them, and derives shape counts from the groups returned by
 * Partition.GetParts. Each derived number goes into its own new histogram through Plus, so each
 * histogram ends up with one key and a count of 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldabex.Image;
using P = Veldabex.Image.Coordinate;

namespace Veldabex.ImageVector
{
    public class VectorProvider
    {
        /// <summary>
        /// Counts occurrences. The key is the measured value and the value is how many times it was
        /// added.
        /// </summary>
        public static void Plus(SortedDictionary<int, int> dic, int e)
        {
            if (dic.ContainsKey(e))
            {
                dic[e] = dic[e] + 1;
            }
            else
            {
                dic.Add(e, 1);
            }
        }


        public static CharVectorModel Create(byte[] c0)
        {
            SortedDictionary<int, int> P2_4subP2_3 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> P1_4 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> P2_4subP1_4 = new SortedDictionary<int, int>();

            SortedDictionary<int, int> P2_3 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> P2_3minP3_4 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> HasCircle = new SortedDictionary<int, int>();
            SortedDictionary<int, int> P1_2addP1_4addP3_4subP2_3 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> P2_3minP1_2 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> LargeCircle = new SortedDictionary<int, int>();


            SortedDictionary<int, int> P1 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> P2 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> P3 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> P4 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> LeftMaxRightXCount = new SortedDictionary<int, int>();
            SortedDictionary<int, int> TopRightMaxY = new SortedDictionary<int, int>();
            SortedDictionary<int, int> z1 = new SortedDictionary<int, int>();
            SortedDictionary<int, int> TopLeftVariance = new SortedDictionary<int, int>();
            SortedDictionary<int, int> MidelPartsCount = new SortedDictionary<int, int>();

            int width = 15;
            int height = 15;

            int[,] map = new int[width, height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The bytes are laid out x-major: c0[17] lands at x=1, y=2. c0 needs at least
                    // 225 entries.
                    map[x, y] = c0[x * 15 + y];
                }
            }

            //距离
            {
                List<int[]> c = new List<int[]>();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if (map[x, y] > 0)
                        {
                            c.Add(new int[] { x, y });
                        }
                    }
                }
                // a sorts set cells by squared distance from (0,0), and b sorts them by squared
                // distance from (15,0). OrderBy is stable, so ties keep scan order (rows first).
                // For (3,0) and (0,3), both at 9, (3,0) comes first. If no cell is above 0, the
                // First calls below throw.
                var a = c.OrderBy(i => i[1] * i[1] + i[0] * i[0]).ToList();
                var b = c.OrderBy(i => i[1] * i[1] + (i[0] - 15) * (i[0] - 15)).ToList();

                // a1 and b1 are the set cells nearest to each reference point, and a2 and b2 are
                // the farthest.
                var a1 = a.First();
                var b1 = b.First();
                var a2 = a.Last();
                var b2 = b.Last();

                // The distances are divided by 10 in integer division, so 37 becomes 3. Pair names
                // follow the trailing comments.
                var c1 = Partition.Dijkstra(map, a1, b2, false) / 10; //a1-b2
                Plus(P1_4, c1);
                var c2 = Partition.Dijkstra(map, b1, a2, false) / 10; //b1-a2
                Plus(P2_3, c2);
                var c4 = Partition.Dijkstra(map, b2, a2, false) / 10; //b2-a2
                var c3 = Partition.Dijkstra(map, a1, b1, false) / 10; //a1-b1
                var c5 = Partition.Dijkstra(map, b1, b2, false) / 10; //b1-b2

                var parts = Partition.GetParts(map, 0);
                var circles = parts.GetCircles(map, 4);

                // These are differences and minima of the bucketed distances, for example c5=6 and
                // c1=4 give 2.
                var a1_4addP3_4 = c5 - c1;
                Plus(P2_4subP1_4, a1_4addP3_4);
                var a2_4 = c5 - c2;
                Plus(P2_4subP2_3, a2_4);
                var a3 = Math.Min(c2, c4);
                Plus(P2_3minP3_4, a3);

                // HasCircle counts interior groups of more than 4 points, and LargeCircle stores
                // the size of the largest such group, or 0 if there is none.
                var a4 = circles.Count;
                Plus(HasCircle, a4);

                var a5 = c3 + c1 + c4 - c2;
                Plus(P1_2addP1_4addP3_4subP2_3, a5);
                var a6 = Math.Min(c3, c2);
                Plus(P2_3minP1_2, a6);

                var a7 = circles.Count > 0 ? circles.First().Count : 0;
                Plus(LargeCircle, a7);


                // d1 through d4 are squared distances from a1, b1, a2 and b2 to their corners at 0
                // or 14. For example, a2=(12,13) gives d3=4+1=5.
                var d1 = a.First()[0] * a.First()[0] + a.First()[1] * a.First()[1];
                Plus(P1, d1);

                var d2 = (width - 1 - b.First()[0]) * (width - 1 - b.First()[0]) + b.First()[1] * b.First()[1];

                Plus(P2, d2);
                var d3 = (width - 1 - a2[0]) * (width - 1 - a2[0]) + (width - 1 - a2[1]) * (width - 1 - a2[1]);
                Plus(P3, d3);
                var d4 = b2[0] * b2[0] + (width - 1 - b2[1]) * (width - 1 - b2[1]);
                Plus(P4, d4);

                var left = parts.GetLeft(map, 0);
                var a8 = 0;
                if (left.Count > 0)
                {
                    // In the largest group touching column 0, this counts its points in its
                    // rightmost column. Three points at X=3 with none further right give 3.
                    int maxrightX = left.First().Max(i => i.X);
                    a8 = left.First().Count(i => i.X == maxrightX);
                }
                Plus(LeftMaxRightXCount, a8);

                var xuhao = -1;
                var topright = parts.GetTopRight(map, 0);
                if (topright.Count == 1)
                {
                    // This is computed only for exactly one group that spans the last column and
                    // row 0, using integer division. minX=9 and maxY=2 give (15-9)/3=2. Otherwise
                    // the value stays -1.
                    xuhao = (15 - topright[0].Min(i => i.X)) / (topright[0].Max(i => i.Y) + 1);
                }

                Plus(TopRightMaxY, xuhao);

                // z is -1 when a8 is 0, and 1 when a8 is 3 or more. For a8 of 1 or 2, z depends on
                // xuhao: a8=2 with xuhao=2 gives 1, while xuhao=-1 gives 0.
                int z = -1;
                switch (a8)
                {
                    case 0:
                        break;
                    case 1:
                        if (xuhao > 1 || xuhao == -1)
                            z = 0;
                        else
                            z = 1;
                        break;
                    case 2:
                        if (xuhao >= 3 || xuhao == -1)
                            z = 0;
                        else
                            z = 1;
                        break;
                    default:
                        z = 1;
                        break;
                }

                Plus(z1, z);


                var a9 = 0;
                if (left.Count > 0)
                {
                    // Among the left-touching groups, this takes the one whose highest point has
                    // the smallest Y, with ties going to the larger group. For rows 0 to 5 it
                    // records the largest X in that row, or -1 if the row is empty.
                    var top = left.OrderBy(i => i.Min(i1 => i1.Y)).First();
                    var arr = new int[6];
                    for (int k = 0; k < 6; k++)
                    {
                        arr[k] = top.Where(i => i.Y == k).DefaultIfEmpty(new P { X = -1 }).Max(i => i.X);
                    }

                    double avg = arr.Average();
                    // Aggregate with no seed starts from arr[0] itself rather than its squared
                    // deviation. The "- arr[0] + (arr[0]-avg)^2" swaps that in, giving the
                    // undivided sum of squared deviations, truncated to int. For {2,2,2,2,2,8},
                    // avg is 3: 2+1+1+1+1+25=31, then -2+1 gives 30.
                    a9 = (int)(arr.Select(i => (double)i).Aggregate((sum, value) => sum + (value - avg) * (value - avg)) - arr[0] + (arr[0] - avg) * (arr[0] - avg));
                }
                Plus(TopLeftVariance, a9);


                List<P> ve = new List<P>();
                for (int i = 0; i < width; i++)
                {
                    // Only cells equal to 1 in row 9 are collected, unlike the >0 test used
                    // earlier. The number of parts GetParts forms from them is recorded.
                    if (map[i, 9] == 1)
                        ve.Add(new P { X = i, Y = 9 });
                }
                var m = Partition.GetParts(ve).Count;
                Plus(MidelPartsCount, m);
            }
            // The local histogram z1 is stored in the z2 property.
            return new CharVectorModel
            {
                P2_4subP2_3 = P2_4subP2_3,
                P2_4subP1_4 = P2_4subP1_4,
                P1_4 = P1_4,
                P2_3 = P2_3,
                P2_3minP3_4 = P2_3minP3_4,
                HasCircle = HasCircle,
                P1_2addP1_4addP3_4subP2_3 = P1_2addP1_4addP3_4subP2_3,
                P2_3minP1_2 = P2_3minP1_2,
                LargeCircle = LargeCircle,
                P1 = P1,
                P2 = P2,
                P3 = P3,
                P4 = P4,
                LeftMaxRightXCount = LeftMaxRightXCount,
                TopRightMaxY = TopRightMaxY,
                z2 = z1,
                TopLeftVariance = TopLeftVariance,
                MidelPartsCount = MidelPartsCount
            };
        }





    }
}
