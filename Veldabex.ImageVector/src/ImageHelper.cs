/*
 * Thins a 2D integer image, where positive cells are foreground, by sweeping it in place. In each
 * sweep every positive cell's eight neighbours are read through Get, which treats cells outside
 * the image as 0. WeakCheck classifies the cell from its neighbour count, an orthogonal-corner
 * test and the packed patterns in MatchDic, and the cell is replaced by 0, 1 or 2. Weak repeats
 * WeakStep until a sweep erases nothing. New values are written back at once, so the scan order
 * affects the result. The GetHas helpers list a cell's positive neighbours in fixed orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldabex.ImageVector
{
    /// <summary>
    /// 图形处理帮助函数（Targeted at Cellular Automatic algorithm）
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// 根据Cellular Automatic算法八联通定义的锚队列
        /// </summary>
        public static Dictionary<int, List<int>> MatchDic = new Dictionary<int, List<int>>
        {
            //查询表A，伴有3个锚
            {3, new List<int>{11100000,
101001,
10010100,
111,
11001000,
1010100,
10011,
101010,
1110000,
10010010,
1110,
1001001,
11010000,
10110,
1011,
1101000}},
            //查询表B，伴有4个锚
            {4, new List<int>{11101000,
11010100,
10111,
101011,
11110000,
10010110,
1111,
1101001,
11001001,
1110100,
10010011,
101110,
11001010,
1011100,
1010011,
111010,
1110010,
10011010,
1001110,
1011001}},
            //查询表C，伴有6个锚
            {6, new List<int>{111111,
11101011,
11111100,
11010111,
10011111,
1101111,
11111001,
11110110}}
        };

        /// <summary>
        /// 获取当前坐标位置的值，如果为超出范围则返回Const 0
        /// </summary>
        /// <param name="image">图像信息</param>
        /// <param name="x">x轴坐标</param>
        /// <param name="y">y轴坐标</param>
        /// <returns>返回当前坐标位置的值</returns>
        public static int Get(int[,] image, int x, int y)
        {
            // The bounds check covers both dimensions, so lookups at edges and corners read 0
            // instead of throwing; x indexes dimension 0 and y indexes dimension 1.
            return (x < 0 || x >= image.GetLength(0) || y < 0 || y >= image.GetLength(1)) ? 0 : image[x, y];
        }
        /// <summary>
        /// 获取当前坐标位置八领域的值（左上、右上、右下、左下、上、右、下、左）
        /// </summary>
        /// <param name="image">图像信息</param>
        /// <param name="x">x轴坐标</param>
        /// <param name="y">y轴坐标</param>
        /// <returns>返回八领域值数组</returns>
        public static int[] Get8(int[,] image, int x, int y)
        {
            // The index order is relied on by WeakCheck and ConvertToInt32: indices 0-3 are the
            // diagonals and 4-7 are the orthogonal neighbours.
            return new int[] {Get(image, x-1, y-1),
                              Get(image, x+1, y-1),
                              Get(image, x+1, y+1),
                              Get(image, x-1, y+1),
                              Get(image, x, y-1),
                              Get(image, x+1, y),
                              Get(image, x, y+1),
                              Get(image, x-1, y)};
        }
        /// <summary>
        /// 获取当前坐标位置八领域的有效坐标（左上、右上、右下、左下、上、右、下、左）
        /// </summary>
        /// <param name="image">图像信息</param>
        /// <param name="x">x轴坐标</param>
        /// <param name="y">y轴坐标</param>
        /// <returns>返回有效坐标集合</returns>
        internal static List<int[]> GetHas8(int[,] image, int x, int y)
        {
            // Only positive cells are added, so out-of-range neighbours never appear; an empty
            // list means the cell has no positive neighbours.
            var points = new List<int[]>();
            if (Get(image, x - 1, y - 1) > 0)
                points.Add(new int[] { x - 1, y - 1 });
            if (Get(image, x + 1, y - 1) > 0)
                points.Add(new int[] { x + 1, y - 1 });
            if (Get(image, x + 1, y + 1) > 0)
                points.Add(new int[] { x + 1, y + 1 });
            if (Get(image, x - 1, y + 1) > 0)
                points.Add(new int[] { x - 1, y + 1 });
            if (Get(image, x, y - 1) > 0)
                points.Add(new int[] { x, y - 1 });
            if (Get(image, x + 1, y) > 0)
                points.Add(new int[] { x + 1, y });
            if (Get(image, x, y + 1) > 0)
                points.Add(new int[] { x, y + 1 });
            if (Get(image, x - 1, y) > 0)
                points.Add(new int[] { x - 1, y });
            return points;
        }
        /// <summary>
        /// 获取当前坐标位置四领域的有效坐标（绕顺时针一周：上、右、下、左）
        /// </summary>
        /// <param name="image">图像信息</param>
        /// <param name="x">x轴坐标</param>
        /// <param name="y">y轴坐标</param>
        /// <returns>返回有效坐标集合</returns>
        internal static List<int[]> GetHas4(int[,] image, int x, int y)
        {
            var points = new List<int[]>();
            if (Get(image, x, y - 1) > 0)
                points.Add(new int[] { x, y - 1 });
            if (Get(image, x + 1, y) > 0)
                points.Add(new int[] { x + 1, y });
            if (Get(image, x, y + 1) > 0)
                points.Add(new int[] { x, y + 1 });
            if (Get(image, x - 1, y) > 0)
                points.Add(new int[] { x - 1, y });
            return points;
        }
        /// <summary>
        /// 获取当前坐标位置八领域中斜对的有效坐标（绕顺时针一周：左上、右上、右下、左下）
        /// </summary>
        /// <param name="image">图像信息</param>
        /// <param name="x">x轴坐标</param>
        /// <param name="y">y轴坐标</param>
        /// <returns>返回有效坐标集合</returns>
        internal static List<int[]> GetHas4X(int[,] image, int x, int y)
        {
            var points = new List<int[]>();
            if (Get(image, x - 1, y - 1) > 0)
                points.Add(new int[] { x - 1, y - 1 });
            if (Get(image, x + 1, y - 1) > 0)
                points.Add(new int[] { x + 1, y - 1 });
            if (Get(image, x + 1, y + 1) > 0)
                points.Add(new int[] { x + 1, y + 1 });
            if (Get(image, x - 1, y + 1) > 0)
                points.Add(new int[] { x - 1, y + 1 });
            return points;
        }

        /// <summary>
        /// 将八领域数组转换为二位无衅化整型
        /// </summary>
        /// <param name="p">八领域数组</param>
        /// <returns>八领域二位无衅化整型</returns>
        public static int ConvertToInt32(int[] p)
        {
            // Packs the neighbours as decimal digits in row-major order of the 3x3 block without
            // its centre (TL, T, TR, L, R, BL, B, BR). For example, TL, T and TR set gives
            // 10000000+1000000+100000 = 11100000. Leading empty positions vanish, so B and BR
            // alone give 11.
            return (p[0] > 0 ? 10000000 : 0) +
                    (p[4] > 0 ? 1000000 : 0) +
                    (p[1] > 0 ? 100000 : 0) +
                    (p[7] > 0 ? 10000 : 0) +
                    (p[5] > 0 ? 1000 : 0) +
                    (p[3] > 0 ? 100 : 0) +
                    (p[6] > 0 ? 10 : 0) +
                    (p[2] > 0 ? 1 : 0);
        }

        /// <summary>
        /// 弱化检测（或者锚点检测）一个八领域
        /// </summary>
        /// <param name="p">八领域</param>
        /// <returns>返回0剔除该八领域，否则保留</returns>
        public static int WeakCheck(int[] p)
        {
            // The return value becomes the cell's new value: 0 erases it, 1 keeps it, and 2 keeps
            // it as a cell with exactly one positive neighbour.
            switch (p.Where((i) => i > 0).Count())
            {
                case (0):
                    // A cell with no positive neighbours is erased.
                    return 0;
                case (1): //孤立点
                    return 2;
                case (2): //连接点
                    // Two orthogonally adjacent neighbours, such as p[4] (top) and p[5] (right),
                    // form a corner, and the cell is erased. Opposite pairs such as top and
                    // bottom, or any pair involving a diagonal, keep it.
                    if ((p[4] > 0 && p[5] > 0) || (p[5] > 0 && p[6] > 0) || (p[6] > 0 && p[7] > 0) || (p[7] > 0 && p[4] > 0))
                        return 0;
                    return 1;
                case (3):
                    // The tables are keyed by neighbour count, so a 3-neighbour pattern is
                    // compared only with 3-neighbour entries. For example, TL, T and TR pack to
                    // 11100000, which is in the table, so the cell is erased.
                    if (MatchDic[3].Contains(ConvertToInt32(p)))
                        return 0;
                    return 1;
                case (4):
                    if (MatchDic[4].Contains(ConvertToInt32(p)))
                        return 0;
                    return 1;
                case (6):
                    if (MatchDic[6].Contains(ConvertToInt32(p)))
                        return 0;
                    return 1;
                // Counts 5, 7 and 8 have no table, and the cell is kept.
                default:
                    return 1;
            }
        }

        /// <summary>
        /// CA算法细化，直至结束
        /// </summary>
        /// <param name="image">图形信息</param>
        public static void Weak(ref int[,] image)
        {
            int c = 0;
            do
            {
                // The loop ends: a sweep turns positive cells only into 0, 1 or 2 and never
                // revives a 0. Each nonzero count therefore shrinks the finite set of positive
                // cells.
                c = WeakStep(ref image);
            }
            while (c != 0);
        }

        /// <summary>
        /// CA算法，细化一个步骤，返回改变的点个数
        /// </summary>
        /// <param name="image">图形信息</param>
        /// <returns>返回值为0则细化完成</returns>
        public static int WeakStep(ref int[,] image)
        {
            int c = 0;
            for (int i = 0; i < image.GetLength(0); i++)
            {
                for (int j = 0; j < image.GetLength(1); j++)
                {
                    if (image[i, j] > 0)
                    {
                        // The value is written back immediately, so neighbours visited later in
                        // this sweep already see it. Cells set to 2 stay positive and are checked
                        // again in the next sweep.
                        image[i, j] = WeakCheck(ImageHelper.Get8(image, i, j));
                        // Only erasures are counted, so changes between 1 and 2 do not keep Weak
                        // looping.
                        if (image[i, j] == 0) c++;
                    }
                }
            }
            return c;
        }
    }
}
