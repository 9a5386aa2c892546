using System;
using System.Collections.Generic;

namespace VeldaBex.Algorithms
{
	/// <summary>
	/// 布隆过滤器（只增不减）
	/// 优化：由n个BloomFilter组合而成，只有全部过滤器都判定存在时才视为存在
	/// </summary>
	public class BloomFilter2 : IDisposable
	{
		private List<BloomFilter> filters;

		/// <summary>
		/// Initializes a new instance of the <see cref="BloomFilter2"/> class.
		/// </summary>
		/// <param name="capacity">Capacity.</param>
		/// <remarks>
		/// The default filters count is 3
		/// </remarks>
		public BloomFilter2(int capacity) : this(capacity, 3)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BloomFilter2"/> class.
		/// </summary>
		/// <param name="capacity">Capacity.</param>
		/// <param name="filtersCount">Filters count.</param>
		public BloomFilter2(int capacity, int filtersCount)
		{
			// At least two filters are needed, because presence is decided by every filter
			// agreeing.
			if (filtersCount < 2)
			{
				throw new ArgumentException("FiltersCount must be greater than 1");
			}
			filters = new List<BloomFilter>();

			for (int i = 0; i < filtersCount; i++)
			{
				filters.Add(new BloomFilter(capacity));
			}
		}

		/// <summary>
		/// 将Url字符串添加进过滤器
		/// </summary>
		/// <param name="str"></param>
		/// <returns>如果该Url已存在则返回false，否则返回true</returns>
		public bool Add(string str)
		{
			// The result is true if any filter set a new bit. A string counts as already present
			// only when no filter changed.
			bool result = false;
			foreach (var bf in filters)
			{
				if(bf.Add(str))
				{
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// 获取指定的Url字符串是否已存在
		/// </summary>
		/// <param name="str"></param>
		/// <returns>存在返回true不存在返回false</returns>
		public bool Existed(string str)
		{
			// The check stops at the first filter that reports absence. An empty filter list would
			// report every string as present.
			bool result = true;
			foreach (var bf in filters)
			{
				if (!bf.Existed(str))
				{
					result = false;
					break;
				}
			}
			return result;
		}

		#region IDisposable

		private void Dispose(bool disposing)
		{
			if (disposing && filters != null)
			{
				foreach (var bf in filters)
				{
					bf.Dispose();
				}
				// The filters are cleared after disposal, so later calls see no filters.
				filters.Clear();
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
