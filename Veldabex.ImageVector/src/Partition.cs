using System;
using System.Collections.Generic;
using System.Linq;
using Veldabex.Image;
using P = Veldabex.Image.Coordinate;

namespace Veldabex.ImageVector
{
    /// <summary>
    /// 纸盒分割类
    /// </summary>
    public class Partition
    {
        /// <summary>
        /// 根据Model生成数据。如果Model过小会将区块放大到Model大小。如果Model比区块大就会抽样破损轮廓。
        /// </summary>
        /// <param name="ps"></param>
        /// <param name="modelsize"></param>
        /// <returns></returns>
        public static byte[]  TReSize(List<P> ps, int modelsize)
        {
            // The grid index is x * modelsize + y, so the output is stored column by column along
            // X. An empty list throws here, because Min has no elements to work on.
            var result = new byte[modelsize * modelsize];
            var minx = ps.Min(d => d.X);
            var miny = ps.Min(d => d.Y);
            // ax is grid cells per source pixel. A shape 200 pixels wide on a 50 grid gives 0.25.
            // A shape narrower than the grid gives a value of 1 or more.
            var ax = Convert.ToDouble(modelsize) / (ps.Max(d => d.X) - minx + 1);
            var ay = Convert.ToDouble(modelsize) / (ps.Max(d => d.Y) - miny + 1);
            // This path is used only when the shape is larger than the grid on both axes. If
            // either axis would need enlarging, ReSize handles it instead.
            if (ax < 1 && ay < 1)
            {   //直接轮廓定位
                foreach (var p in ps)
                {
                    var resx = (p.X - minx) * ax;
                    var resy = (p.Y - miny) * ay;
                    // The floor and ceiling of the scaled position are both marked so that thin
                    // strokes stay joined after shrinking. The ceiling is clamped because the last
                    // pixel can land past the grid. For example, offset 199 * 0.25 = 49.75, whose
                    // ceiling is 50, which is clamped to 49.
                    var ceilx = Math.Min((int)Math.Ceiling(resx), modelsize - 1);
                    var ceily = Math.Min((int)Math.Ceiling(resy), modelsize - 1);
                    var floorx = (int)Math.Floor(resx);
                    var floory = (int)Math.Floor(resy);
                    result[trans(ceilx, ceily, modelsize)] = 1;
                    result[trans(floorx, floory, modelsize)] = 1;
                    result[trans(floorx, ceily, modelsize)] = 1;
                    result[trans(ceilx, floory, modelsize)] = 1;
                }
                return result;
            }
            return ReSize(ps,modelsize);
        }

        public static byte[] ReSize(List<P> ps, int modelsize)
        {
            var result = new byte[modelsize * modelsize];
            var minx = ps.Min(d => d.X);
            var miny = ps.Min(d => d.Y);
            // ax is source pixels per grid cell, the inverse of the factor in TReSize. A 25 pixel
            // width on a 50 grid gives 0.5.
            var ax = (ps.Max(d => d.X) - minx + 1) / Convert.ToDouble(modelsize);
            var ay = (ps.Max(d => d.Y) - miny + 1) / Convert.ToDouble(modelsize);
            for (int X = 0; X < modelsize; X++)
            {
                for (int Y = 0; Y < modelsize; Y++)
                {
                    // Each grid cell samples both the rounded and the truncated source position.
                    // With ax = 0.5, cell 3 maps to 1.5, which gives 2 rounded and 1 truncated.
                    // The cell is set if any of the four combinations is a shape point.
                    int postx = (int)Math.Round(X * ax, 0, MidpointRounding.AwayFromZero) + minx;
                    int posty = (int)Math.Round(Y * ay, 0, MidpointRounding.AwayFromZero) + miny;
                    int postxf = (int)(X * ax) + minx;
                    int postyf = (int)(Y * ay) + miny;
                    // Contains compares by P equality, and this is a linear search of ps for every
                    // cell.
                    if (new HashSet<P>() { new P() { X = postx, Y = posty }, new P() { X = postxf, Y = postyf }, new P() { X = postxf, Y = posty }, new P() { X = postx, Y = postyf } }.Any(ps.Contains))
                        result[trans(X, Y, modelsize)] = 1;
                }
            }
            return result;

        }
        /// <summary>
        /// 数据标准化计算
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="modeSize"></param>
        /// <returns></returns>
        private static int trans(int x, int y, int modeSize)
        {
            // Both x and y must lie in [0, modeSize), or the index falls outside the array or
            // lands on the wrong column.
            return x * modeSize + y;
        }
        /// <summary>
        /// 将一个区域转换成模型数据（从左上直转，只用于切片）
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static byte[] ConvertR(List<P> p, int modeSize)
        {
            // There is no scaling here. The shape's width and height must each be at most
            // modeSize, or the index overflows.
            byte[] result = new byte[modeSize * modeSize];
            var startx = p.Min(i => i.X);
            var starty = p.Min(i => i.Y);
            foreach (var t in p)
            {

                result[trans(t.X - startx, t.Y - starty, modeSize)] = 1;
            }
            return result;
        }

        #region 区块操作
        /// <summary>
        /// 过滤掉除了区块最大轮廓外的点
        /// </summary>
        /// <param name="map"></param>
        /// <returns></returns>
        public static int[,] Filter(int[,] map)
        {
            var ps = new List<P>();
            for (int i = 0; i < map.GetLength(0); i++)
            {
                for (int j = 0; j < map.GetLength(1); j++)
                {
                    if (map[i, j] > 0)
                        ps.Add(new P() { X = i, Y = j });
                }
            }
            var groups = new List<List<P>>();
            // This is a breadth-first flood over 8-connected neighbours. Each pass grows the
            // current shape by one ring of pixels until no remaining point touches it.
            while (ps.Count > 0)
            {
                List<P> lst = new List<P>();
                var fAll = new List<P>() { ps.First() }; //当前轮处理轮廓         
                ps.RemoveAt(0);
                bool flag = true; //是否继续搜索
                while (flag)
                {                  
                    var tAll = new List<P>(); //下一轮轮廓
                    foreach (var p in fAll)
                    { 
                        tAll.AddRange(new List<P>() { new P() {X=p.X-1,Y=p.Y-1},new P() {X=p.X,Y=p.Y-1 },
                            new P() {X=p.X-1,Y=p.Y }, new P() {X=p.X+1,Y=p.Y-1 },new P() {X=p.X+1,Y=p.Y+1},
                             new P() {X=p.X,Y=p.Y+1 },new P() {X=p.X+1,Y=p.Y },
                            new P() {X=p.X-1,Y=p.Y+1 }});

                    }
                    tAll = tAll.Distinct().Where(ps.Contains).ToList();   //下一轮搜索轮廓
                    flag = tAll.Count > 0;
                    ps.RemoveAll(tAll.Contains);    //剩余的点里删除掉本轮的点
                    lst.AddRange(fAll); //当前轮加入图形点列表
                    fAll = tAll;    //向下一轮下传
                }
                groups.Add(lst);   //整理完毕一个图形再开始
            }
            // An all-zero map throws here because First finds no group. Among shapes of equal size
            // the first one found is kept, since OrderByDescending is stable.
            var final = groups.OrderByDescending(i => i.Count).First();
            var result = new int[map.GetLength(0), map.GetLength(1)];
            foreach (var f in final)
            {
                result[f.X, f.Y] = 1;
            }
            return result;
        }

        /// <summary>
        /// 快速找到图形区块
        /// </summary>
        /// <param name="p"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static List<List<P>> FGetParts(List<P> p, int value)
        {
            var ps = p; //图形点集合
            var grps = new List<List<P>>(); //区块集合
            // The distinct X columns are sorted, and each jump of more than one column closes one
            // run. For X = {1,2,3,7,8}, lst becomes [1,3,7,8], which gives two parts.
            var fAll = ps.Select(i=>i.X).Distinct().OrderBy(i=>i).ToList();
            var lst = new List<int>() { fAll.First() };
            for (int i = 0; i < fAll.Count() - 1; i++)
            {
                if (fAll[i + 1] - fAll[i] > 1)
                {
                    lst.Add(fAll[i]);
                    lst.Add(fAll[i + 1]);
                }
            }
            lst.Add(fAll.Last());
            // Runs come out as start/end pairs, so value parts need exactly value * 2 entries. Any
            // other count falls back to the slower flood split.
            if (lst.Count != value * 2)
            {
                return GetParts(p, value);
            }
            for (int i = 0; i < value; i++)
            {
                grps.Add(p.Where(j => j.X >= lst[i * 2] && j.X <= lst[i * 2 + 1]).ToList());
            }
            return grps;
        }

        /// <summary>
        /// 分块
        /// </summary>
        /// <param name="p"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static List<List<P>> GetParts(List<P> p, int value)
        {
            // ps is the caller's list, not a copy. Every point grouped here is removed from p.
            var ps = p;    //图形点集合
            var grps = new List<List<P>>();    //区块集合
            var minx = p.Min(i => i.X);
            // Integer division is used, so step is the X span split into value bands, rounded
            // down.
            var step = (p.Max(i => i.X) - minx) / value;
            while (ps.Count > 0)
            {
                var lst = new List<P>() { ps.First() };    //当前图形点列表
                var fAll = new List<P>() { ps.First() };    //当前轮处理轮廓
                ps.Remove(ps.First());
                var flag = true; //是否继续搜索
                // Only points within 20 columns either side of the band for the next part are
                // considered. This band is chosen by how many groups already exist.
                var values = new HashSet<P>(ps.Where((i) => i.X >= minx + grps.Count * step - 20 && i.X <= minx + (grps.Count + 1) * step + 20));
                while (flag)
                {
                    // The bitwise OR of the two distances equals 1 only when both are 0 or 1 and
                    // not both 0. This makes it the 8-neighbour test.
                    fAll = values.Where(i => fAll.Any(j => (Math.Abs(i.X - j.X) | Math.Abs(i.Y - j.Y)) == 1)).ToList();
                    flag = fAll.Any();
                    var inP = new HashSet<P>(fAll);
                    values.RemoveWhere(inP.Contains);
                    lst.AddRange(fAll); //当前轮加入图形点列表
                }
                // Points that lay outside the window stay in ps and start later groups.
                ps.RemoveAll(new HashSet<P>(lst).Contains);
                grps.Add(lst);   //整理完毕一个图形再开始
            }
            return grps;
        }

        public static List<List<P>> GetParts(int[,] map, int value)
        {
            var p = new List<P>();
            for (int i = 0; i < map.GetLength(0); i++)
            {
                for (int j = 0; j < map.GetLength(1); j++)
                {
                    if (map[i, j] == value)
                        p.Add(new P() { X = i, Y = j });
                }
            }

            // The number of parts is always 4 here, whatever the map holds.
            return FGetParts(p, 4);
        }
        public static List<List<P>> GetParts(List<P> map)
        {
            // A copy is taken so that the caller's list is left intact, unlike GetParts(List<P>,
            // int).
            var ps = map.ToList();    //图形点集合
            var groups = new List<List<P>>();    //区块集合
            while (ps.Count > 0)
            {
                List<P> lst = new List<P>();    //当前图形点列表
                List<P> fAll = new List<P>() { ps.First() };    //当前轮处理轮廓
                ps.RemoveAt(0);
                bool flag = true; //是否继续搜索
                while (flag)
                {
                    List<P> tAll = new List<P>();   //下一轮轮廓
                    foreach (P p in fAll)
                    {
                        // Only the 4 side neighbours are used, so pixels touching only at a corner
                        // end up in separate groups.
                        tAll.AddRange(new List<P>()
                        {
                            new P(){X=p.X,Y=p.Y-1},
                            new P(){X=p.X-1,Y=p.Y },
                            new P(){X=p.X,Y=p.Y+1},
                            new P(){X=p.X+1,Y=p.Y },
                        });
                    }
                    tAll = tAll.Distinct().Where(ps.Contains).ToList();   //下一轮搜索轮廓
                    flag = tAll.Count > 0;
                    ps.RemoveAll(tAll.Contains);    //剩余的点里删除掉本轮的点
                    lst.AddRange(fAll); //当前轮加入图形点列表
                    fAll = tAll;    //向下一轮下传
                }
                groups.Add(lst);   //整理完毕一个图形再开始
            }
            return groups;
        }


        public static List<int[]> Get8(List<int[]> way, int[,] map)
        {
            var result = new List<int[]>();
            foreach (var i in way)
            {
                foreach (var t in ImageHelper.GetHas8(map, i[0], i[1]))
                {
                    // int[] compares by reference, so duplicates are checked by coordinates.
                    // Neighbours that are already in way are skipped.
                    if (
                    !result.Any(p => p[0] == t[0] && p[1] == t[1])
                        && !way.Any(p => p[0] == t[0] && p[1] == t[1]))
                    {
                        result.Add(t);
                    }
                }
            }
            return result;
        }

        #endregion

        #region 四参数
        public static HashSet<int[]> Get4(List<int[]> way, int[,] map)
        {
            var result = new System.Collections.Generic.HashSet<int[]>();
            foreach (var i in way)
            {
                var area = ImageHelper.GetHas4(map, i[0], i[1]);
                foreach (var t in area)
                {
                    // For the same reason, the HashSet does not remove equal coordinates by
                    // itself. This check does that.
                    if (
                    !result.Any(p => p[0] == t[0] && p[1] == t[1])
                        && !way.Any(p => p[0] == t[0] && p[1] == t[1]))
                    {
                        result.Add(t);
                    }
                }
            }
            return result;
        }
        public static HashSet<int[]> Get4X(List<int[]> way, int[,] map)
        {
            var result = new System.Collections.Generic.HashSet<int[]>();
            foreach (var i in way)
            {
                var area = ImageHelper.GetHas4X(map, i[0], i[1]);
                foreach (var t in area)
                {
                    if (
                    !result.Any(p => p[0] == t[0] && p[1] == t[1])
                        && !way.Any(p => p[0] == t[0] && p[1] == t[1]))
                    {
                        result.Add(t);
                    }
                }
            }
            return result;
        }
        #endregion

        #region 辅助算法
        /// <summary>
        /// 这两个矩形有相交返回相交面积
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        /// <returns></returns>
        public static int SubArea(int[] p1, int[] p2, int[] p3, int[] p4)
        {
            //x方向 min(x2x3)-max(x1x4)  y方向 min(y2y3)-max(y1y4)
            return (Math.Min(p3[1], p4[1]) - Math.Max(p1[1], p2[1])) * (Math.Min(p3[0], p2[0]) - Math.Max(p1[0], p4[0]));
        }

        /// <summary>
        /// The result is truncated toward zero. (0,0) to (3,4) gives 5, and (0,0) to (1,1) gives 1.
        /// </summary>
        public static int Distance(int[] start, int[] end)
        {
            return (int)Math.Sqrt((end[1] - start[1]) * (end[1] - start[1]) + (end[0] - start[0]) * (end[0] - start[0]));
        }
        #endregion

        #region 路径算法
        /// <summary>
        /// 寻找两点之间的最短距离
        /// </summary>
        /// <param name="image"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static int Dijkstra(int[,] image, int[] start, int[] end, bool debug = false)
        {
            // The search writes costs into the map, so it works on a clone and the caller's image
            // stays unchanged.
            var map = image.Clone() as int[,];
            int x = map.GetLength(0);
            int y = map.GetLength(1);
            //生成地图
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    // After this loop 1 marks an open cell and 0 a blocked one. Any value above 1
                    // is a cost written by the search.
                    if (map[i, j] > 1)
                        map[i, j] = 1;
                }
            }

            var current = new List<int[]>() { start };
            int haveNoSeach = 0;
            do
            {
                haveNoSeach = 0;
                //两参数夹逼
                foreach (var intse in Get4(current, map))
                {
                    if (map[intse[0], intse[1]] == 1)
                    {
                        // A side step costs 9 more than the cheapest neighbouring front cell
                        // within distance squared 2. The +1 from the open marker stays in the
                        // total.
                        map[intse[0], intse[1]] += current.Where(i => (i[0] - intse[0]) * (i[0] - intse[0]) + (i[1] - intse[1]) * (i[1] - intse[1]) <= 2).Select(i => map[i[0], i[1]]).Min() + 9;
                        haveNoSeach++;
                    }
                    if (intse[0] == end[0] && intse[1] == end[1])
                    {
                        return map[intse[0], intse[1]];
                    }
                }
                //梯度算法驱动
                foreach (var intse in Get4X(current, map))
                {
                    if (map[intse[0], intse[1]] == 1)
                    {
                        // A diagonal step costs 14, so diagonals cost more than side moves.
                        map[intse[0], intse[1]] += current.Where(i => (i[0] - intse[0]) * (i[0] - intse[0]) + (i[1] - intse[1]) * (i[1] - intse[1]) <= 2).Select(i => map[i[0], i[1]]).Min() + 14;
                        haveNoSeach++;
                        if (intse[0] == end[0] && intse[1] == end[1])
                        {
                            return map[intse[0], intse[1]];
                        }
                    }
                }

                // Front cells are zeroed after expanding so that the next rescan picks up only the
                // newly costed cells. The end cell is kept so its cost survives.
                foreach (var point in current)
                {   //排除数字1较高值
                    if (point[0] != end[0] || point[1] != end[1])
                        map[point[0], point[1]] = 0;
                }

                current = new List<int[]>();
                for (int i = 0; i < x; i++)
                {
                    for (int j = 0; j < y; j++)
                    {
                        if (map[i, j] > 1 && (i != end[0] || j != end[1]))
                        {
                            current.Add(new int[] { i, j });
                        }
                    }
                }
                if (debug)
                {
                    //DeBug Show
                    for (int j = 0; j < y; j++)
                    {
                        for (int i = 0; i < x; i++)
                        {
                            Console.Write(map[i, j]);
                        }
                        Console.WriteLine();
                    }
                    // In debug mode every round waits for console input.
                    Console.ReadLine();
                }
            }
            while (haveNoSeach != 0);
            // This is reached when no cell was reached in a round, so the end was never hit. It
            // returns the largest cost left in the map.
            return map.Cast<int>().Max();
        }
        #endregion
    }
}
