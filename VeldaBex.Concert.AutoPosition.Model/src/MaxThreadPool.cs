/*
 * Tracks how many tasks are running and splits a total thread budget, 50 unless Set changes it,
 * among them to give MaxThread. Add and Reduce change the count under one lock and recompute the
 * cap right away.
 */
namespace VeldaBex.Concert.AutoPosition.Model
{
    /// <summary>
    /// 最大线程
    /// 当前任务数不能大于_maxTask
    /// </summary>
    public static class MaxThreadPool
    {
        /// <summary>
        /// 存储当前机器运行的任务
        /// </summary>
        static int _maxTask = 0;
        /// <summary>
        /// 存储当前任务的最大线程
        /// </summary>
        static int _maxThread = 0;
        /// <summary>
        /// 获取当前任务最大线程数量
        /// </summary>
        public static int MaxThread
        {
            get { return _maxThread; }
        }
        /// <summary>
        /// 设置
        /// </summary>
        static int MAXTHREAD = 50;
        /// <summary>
        /// 设置当前任务的最大线程数
        /// </summary>
        private static void SetMaxThread()
        {
            lock (sync)
            {
                if (_maxTask == 1)
                {
                    // With one task the cap is half the budget, 25 by default; Max keeps it at 1
                    // when the budget is 1.
                    _maxThread = System.Math.Max(1, MAXTHREAD / 2);
                }
                else if (_maxTask == 0)
                {
                    _maxThread = 0;
                }
                else if (_maxTask > MAXTHREAD)
                {
                    // Past the budget, integer division would give 0, so each task still gets one
                    // thread; 60 tasks with a budget of 50 get 1 each.
                    _maxThread = 1;
                }
                else
                {
                    // The budget is split evenly and rounded down: 3 tasks with 50 give 16 each.
                    _maxThread = MAXTHREAD / _maxTask;
                }
            }
        }
        /// <summary>
        /// 人工设置最大线程数
        /// </summary>
        /// <param name="value">线程数</param>
        public static void Set(int value)
        {
            // The new budget changes MaxThread only at the next Add or Reduce, where the cap is
            // recomputed.
            MAXTHREAD = value;
        }
        /// <summary>
        /// 获取线程互斥Key
        /// </summary>
        static readonly object sync = new object();
        /// <summary>
        /// 添加任务
        /// </summary>
        public static void Add()
        {
            lock (sync)
            {
                if (_maxTask < 0)
                {
                    _maxTask = 0;
                }
                _maxTask++;
                SetMaxThread();
            }
        }
        /// <summary>
        /// 减少任务
        /// </summary>
        public static void Reduce()
        {
            lock (sync)
            {
                // The count floors at zero, so an extra Reduce cannot drive it negative.
                if (_maxTask <= 0)
                {
                    _maxTask = 0;
                }
                else
                {
                    _maxTask--;
                }
                SetMaxThread();
            }
        }
    }
}
