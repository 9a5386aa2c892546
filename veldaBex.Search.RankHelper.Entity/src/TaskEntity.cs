using System;
using System.Collections.Generic;

namespace veldaBex.Search.RankHelper.Entity
{
    /// <summary>
    /// 任务实体
    /// </summary>
    public class TaskEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// 任务名称
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// 关键词
        /// </summary>
        public List<KeywordEntity> Keywords { get; set; }

        /// <summary>
        /// 域名
        /// </summary>
        public List<DomainEntity> Domains { get; set; }

        /// <summary>
        /// 类型：线上版、搜索健康度
        /// </summary>
        public TaskEntityType Type { get; set; }

        /// <summary>
        /// 是否显示旧结果
        /// </summary>
        public bool? IsShow { get; set; }

        /// <summary>
        /// 任务状态 
        /// 和run status可能存在用户编辑源信息 而不开启任务的情况 此时如果run 则运行task启动 而非run status为ready 是无法运行的
        /// </summary>
        public TaskStatus TaskStatus { get; set; }

        /// <summary>
        /// 任务执行状态（运行，完成等）
        /// </summary>
        public TaskRunStatus RunStatus { get; set; }

        /// <summary>
        /// 任务本地位置
        /// </summary>
        public int TaskLocal { get; set; }

        /// <summary>
        /// 地区码
        /// </summary>
        public string TaskRegion { get; set; }

        /// <summary>
        /// 城市码
        /// </summary>
        public string TaskCity { get; set; }

        /// <summary>
        /// 区号
        /// </summary>
        public int TaskAreaCode { get; set; }

        /// <summary>
        /// 采集设备
        /// </summary>
        private int _device;
        /// <summary>
        /// Reads are clamped. Any stored value outside 1 to 2, including the default 0, is
        /// rewritten to 1 on read, so only 1 or 2 ever comes out. The setter stores whatever it is
        /// given, so the backing field can briefly hold other values. Code that inspects the field
        /// directly would see them.
        /// </summary>
        public int Device
        {
            get
            {
                if (_device < 1 || _device > 2)
                {
                    _device = 1;
                }
                return _device;
            }
            set
            {
                _device = value;
            }
        }

        /// <summary>
        /// 是否是循环任务
        /// </summary>
        public bool IsAutoRunTask { get; set; }

        /// <summary>
        /// 是否存储
        /// </summary>
        public bool IsAutoSave { get; set; }

        /// <summary>
        /// 存储路径
        /// </summary>
        public string AutoSavePath { get; set; }

        /// <summary>
        /// 存储选项
        /// </summary>
        public int AutoSaveType { get; set; }

        /// <summary>
        /// 计划排名实体
        /// </summary>
        public AutoRankSchedule RankSchedule { get; set; }

        /// <summary>
        /// 循环任务每次排名时间间隔
        /// </summary>
        public long? Interval { get; set; }

        /// <summary>
        /// 任务重试次数
        /// </summary>
        public int TimesToRun { get; set; }

        /// <summary>
        /// 登录账户ID
        /// </summary>
        public long AccountID { get; set; }

        /// <summary>
        /// 搜索引擎
        /// </summary>
        public EngineType SearchEngineType { get; set; }

        /// <summary>
        /// 下次采集时间
        /// </summary>
        public DateTime NextRunTime { get; set; }

        /// <summary>
        /// 统计
        /// </summary>
        public bool IsCount { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

    }

    /// <summary>
    /// This class is internal and has no members, so code outside this assembly cannot use it.
    /// </summary>
    internal class HealthTaskEntity
    {
    }
}
