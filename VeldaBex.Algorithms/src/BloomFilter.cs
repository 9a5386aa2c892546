using System;
using System.Collections;

namespace VeldaBex.Algorithms
{
	/// <summary>
	/// 布隆过滤器（只增不减）
	/// </summary>
	internal class BloomFilter : IDisposable
	{
		private const int KEY_NUM = 3;
		private BitArray bitsA;
		private BitArray bitsB;

		/// <summary>
		/// Hash Index Key A
		/// </summary>
		private int[] hashKeysA;

		/// <summary>
		/// Hash Index Key B
		/// </summary>
		private int[] hashKeysB;

		/// <summary>
		/// The size of bit array
		/// </summary>
		private int length;

		/// <summary>
		/// The seed for hash
		/// </summary>
		private int seed;

		/// <summary>
		/// Initializes a new instance of the <see cref="BloomFilter"/> class.
		/// </summary>
		/// <param name="capacity">预计元素的数量</param>
		public BloomFilter(int capacity)
		{
			if (capacity < 0)
			{
				throw new ArgumentException("Capacity must be greater than 0");
			}
			if (capacity == 0)
			{
				length = 0;
				return;
			}

			// Each instance takes its own seed from its object hash code, so every filter in a
			// BloomFilter2 spreads the same string over different bits.
			seed = this.GetHashCode();
			hashKeysA = new int[KEY_NUM]; //生成哈希后的数组
			hashKeysB = new int[KEY_NUM]; //生成哈希后的数组

			//每个位数组需要的bit位数
			length = (int)(KEY_NUM * capacity * 5 / 0.7);

			// Length is three keys times capacity times 5 over 0.7, truncated; capacity 100 gives
			// 1500 / 0.7 = 2142 bits per array. The integer product is taken before dividing.
			bitsA = new BitArray(length, false);
			bitsB = new BitArray(length, false);
		}

		public int Size
		{
			get
			{
				return length;
			}
		}

		/// <summary>
		/// Generates the hashes.
		/// </summary>
		/// <param name="str">String.</param>
		private void GenerateHashes(string str)
		{
			int hash1 = seed, hash2 = seed;

			const int fnvPrime = 16777619;

			for (var i = 0; i < str.Length; i++)
			{
				int data = str[i];
				// Multiplying by 33 is done as a shift plus an add, and it is allowed to wrap on
				// overflow.
				hash1 = ((hash1 << 5) + hash1) + data;
				hash2 = unchecked((hash2 ^ data) * fnvPrime);
			}

			// Extra shift and xor rounds mix the FNV value so that its low bits, which the
			// remainder keeps, depend on the whole string.
			hash2 += hash2 << 13;
			hash2 ^= hash2 >> 7;
			hash2 += hash2 << 3;
			hash2 ^= hash2 >> 17;
			hash2 += hash2 << 5;

			// The remainder keeps the sign of the hash, so it is folded into the range 0 to length
			// - 1 before it is used as a bit index.
			hashKeysA[0] = Math.Abs(hash1 % length);
			hashKeysA[1] = Math.Abs((hash1 * 33 + hash2) % length);
			hashKeysA[2] = Math.Abs((hash1 + hash2 * 33) % length);

			hashKeysB[0] = Math.Abs(hash2 % length);
			hashKeysB[1] = Math.Abs((hash1 * 131 + hash2) % length);
			hashKeysB[2] = Math.Abs((hash1 + hash2 * 131) % length);
		}

		/// <summary>
		/// 将字符串标记到 bit 中
		/// </summary>
		/// <param name="str"></param>
		/// <returns>如果全部 bit 位都存在则返回 false，反之返回 true</returns>
		public bool Add(string str)
		{
			// With zero capacity, or a null or empty string, nothing is stored and the result is
			// false.
			if (length == 0 || string.IsNullOrEmpty(str))
			{
				return false;
			}

			bool result = false;

			//生成相应的Keys
			GenerateHashes(str);

			//开始添加
			foreach (int k in hashKeysA)
			{
				//如果发现false则修改为true
				if (!bitsA[k])
				{
					bitsA[k] = true;
					// The result is true as soon as any one of the six bits was newly set, so true
					// means the string was not fully present before.
					result = true;
				}
			}

			foreach (int k in hashKeysB)
			{
				//如果存在一个为false
				if (!bitsB[k])
				{
					bitsB[k] = true;
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// 判断字符串是否已经被使用过
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public bool Existed(string str)
		{
			if (length == 0 || string.IsNullOrEmpty(str))
			{
				return false;
			}

			//生成相应的Keys
			GenerateHashes(str);

			//开始判断
			var result = true;
			foreach (int k in hashKeysA)
			{
				//如果存在一个为false，则跳出
				if (!bitsA[k])
				{
					result = false;
					break;
				}
			}

			// Array B is checked only when all three bits in A are set.
			if (result)
			{
				foreach (int k in hashKeysB)
				{
					//如果存在一个为false
					if (!bitsB[k])
					{
						result = false;
						break;
					}
				}
			}

			//如果全部 bit 位都存在则返回 true，反之返回 false
			return result;
		}
		
		#region IDisposable

		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (bitsA != null)
				{
					bitsA = null;
				}
				if (bitsB != null)
				{
					bitsB = null;
				}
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
