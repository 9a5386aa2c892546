using System;

namespace VeldaBex.Concert.SEMObjects
{
    /// <summary>
    /// 用于返回指定转换的统计转换数据和收入总量
    /// </summary>
    public class SEMConversionStats {
		/// <summary>
		/// The id identifies which conversion these totals belong to.
		/// </summary>
		public SEMConversionStats() { }

		/// <summary>
		/// 获取或设置Id
		/// </summary>
		public Int64 ConversionId {
			get;set;
		}

		/// <summary>
        /// 获取或设置转换数
		/// </summary>
		public Int64 Count
		{
			get;set;
		}

		/// <summary>
		/// 获取或设置总收入
		/// </summary>
		public decimal Revenue {
			get;set;
		}
	}
}
