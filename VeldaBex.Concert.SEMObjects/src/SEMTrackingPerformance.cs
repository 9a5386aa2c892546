using System;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// 用于返回在线推广统计转换数据和收入总量
    /// </summary>
    public class SEMTrackingPerformance
	{

		/// <summary>
		/// 获取或设置转换数
		/// </summary>
		public Int64 Count
		{
			// Counts are 64-bit and revenue is decimal, so totals do not overflow or pick up
			// rounding errors.
			get;set;
		}
		/// <summary>
		/// 获取或设置不同用户数量（通过Cookie来唯一标识用户）
		/// </summary>
		public Int64 UniqueUsers
		{
			get; set;
		}

		/// <summary>
		/// 获取或设置不同访问或登录会话数量
		/// </summary>
		public Int64 UniqueSessions
		{
			get;set;
		}


		/// <summary>
		/// 获取或设置总收入
		/// </summary>
		public decimal Revenue {
			get; set;
		}
	}
}
