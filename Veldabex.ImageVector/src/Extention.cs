/*
 * LINQ helpers over histograms and over lists of coordinate groups. One tests whether two key
 * ranges overlap; the others filter groups by where they touch the map border, keep groups larger
 * than a size limit, and sort them largest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldabex.Image;
using P = Veldabex.Image.Coordinate;

namespace Veldabex.ImageVector
{
    public static class Extention
    {
        public static bool IsCross(this SortedDictionary<int,int> t,SortedDictionary<int,int> s)
        {
            // SortedDictionary keeps its keys ascending, so First and Last give the smallest and
            // largest key, and this tests whether two closed ranges overlap. For example, keys
            // {2,5} and {5,9} give 5>=5 and 2<=9, so the result is true. An empty dictionary makes
            // First or Last throw.
            return t.Last().Key >= s.First().Key && t.First().Key <= s.Last().Key;
        }

        /// <summary>
        /// Keeps groups whose every point lies strictly inside the map, touching no edge row or
        /// column, and that have more than limit points.
        /// </summary>
        public static List<List<P>> GetCircles(this List<List<P>> g, int[,] map, int limit)
        {
            //圈子个数
            return g.Where(i => i.All(j => j.X > 0 && j.X < map.GetLength(0) - 1 && j.Y > 0 && j.Y < map.GetLength(1) - 1))
                .Where(i => i.Count > limit)
                .OrderByDescending(i => i.Count)
                .ToList();
        }


        public static List<List<P>> GetLeft(this List<List<P>> g, int[,] map, int limit)
        {
            return g.Where(i => i.Any(j => j.X == 0))
                .Where(i => i.Count > limit)
                .OrderByDescending(i => i.Count)
                .ToList();
        }

        public static List<List<P>> GetTopRight(this List<List<P>> g, int[,] map, int limit)
        {
            // A group qualifies only if it reaches both the last column and row 0.
            return g.Where(i => i.Any(j => j.X == map.GetLength(0) - 1) && i.Any(j => j.Y == 0))
                .Where(i => i.Count > limit)
                .OrderByDescending(i => i.Count)
                .ToList();
        }
    }
}
