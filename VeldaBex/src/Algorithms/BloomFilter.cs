/*
 * Keeps a probabilistic set of strings in two bit arrays, each probed at three positions derived
 * from two running hashes of the string's characters. Add sets those six bits and Existed reports
 * a match only when all six are set, so it can give false positives but not false negatives for
 * added strings. GenerateHashes writes the positions into the shared hashKeysA and hashKeysB
 * arrays, so each Add or Existed call refills them for its own string before reading them. A
 * capacity of zero gives a filter that adds and matches nothing.
 */
using System;
using System.Collections;

namespace VeldaBex.Algorithms
{
    internal class BloomFilter : IDisposable
    {
        private const int KEY_NUM = 3;
        private BitArray bitsA;
        private BitArray bitsB;
        private int[] hashKeysA;
        private int[] hashKeysB;
        private int length;
        private int seed;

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
            // The seed is this instance's default hash code, so separate instances generally map
            // the same string to different bit positions.
            seed = GetHashCode();
            hashKeysA = new int[KEY_NUM];
            hashKeysB = new int[KEY_NUM];
            // For capacity 100: 3 * 100 * 5 = 1500, divided by 0.7 gives 2142.857, truncated to
            // 2142 bits per array.
            length = (int)((KEY_NUM * capacity) * 5 / 0.7);
            bitsA = new BitArray(length, false);
            bitsB = new BitArray(length, false);
        }
        public int Size { get { return length; } }

        private void GenerateHashes(string str)
        {
            var hash1 = seed;
            var hash2 = seed;
            var prime = 16777619;

            for (int i = 0; i < str.Length; ++i)
            {
                var c = str[i];
                // Arithmetic here wraps on overflow in the default unchecked context, so the
                // hashes can go negative.
                hash1 += (hash1 << 5) + c;
                hash2 = (hash2 ^ c) * prime;
            }
            hash2 += hash2 << 13;
            hash2 ^= hash2 >> 7;
            hash2 += hash2 << 3;
            hash2 ^= hash2 >> 17;
            hash2 += hash2 << 5;

            // C# remainder keeps the sign of the dividend, so hash % length lies in (-length,
            // length) and Math.Abs brings it into [0, length).
            hashKeysA[0] = Math.Abs(hash1 % length);
            hashKeysA[1] = Math.Abs((hash1 * 33 + hash2) % length);
            hashKeysA[2] = Math.Abs((hash1 + hash2 * 33) % length);

            hashKeysB[0] = Math.Abs(hash2 % length);
            hashKeysB[1] = Math.Abs((hash1 * 131 + hash2) % length);
            hashKeysB[2] = Math.Abs((hash1 + hash2 * 131) % length);

        }

        public bool Add(string str)
        {
            // A zero-length filter or a null or empty string returns before hashing, so the empty
            // string is never stored or matched.
            if (length == 0 || string.IsNullOrEmpty(str))
            {
                return false;
            }
            bool isAdded = false;
            GenerateHashes(str);
            foreach (var key in hashKeysA)
            {
                if (!bitsA[key])
                {
                    bitsA[key] = true;
                    isAdded = true;
                }
            }

            foreach (var key in hashKeysB)
            {
                if (!bitsB[key])
                {
                    bitsB[key] = true;
                    isAdded = true;
                }
            }
            // False means all six bits were already set, either from an earlier Add of this string
            // or from other strings sharing the positions.
            return isAdded;
        }

        public bool Existed(string str)
        {
            if (length == 0 || string.IsNullOrEmpty(str))
            {
                return false;
            }
            GenerateHashes(str);
            bool isMatched = true;
            foreach (var key in hashKeysA)
            {
                if (!bitsA[key])
                {
                    isMatched = false;
                    break;
                }
            }
            // The second array is checked only when every bit in the first matched.
            if (isMatched)
            {
                foreach (var key in hashKeysB)
                {
                    if (!bitsB[key])
                    {
                        isMatched = false;
                        break;
                    }
                }
            }
            return isMatched;
        }

        /// <summary>
        /// length is left unchanged while the arrays are dropped, so Add and Existed must not be
        /// called after disposal.
        /// </summary>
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
    }
}
