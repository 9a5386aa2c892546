/*
 * Validated int wrapper for positions encoded as single bits: ten low powers of two, eight higher
 * ones, 0 as Unknown, and -1. The constructor rejects any other value. DisplayName turns the bit
 * into a localized left or right label through its base-2 exponent. PositionRank gives the rank
 * within its side from the value's index in validValues.
 */
using System;
using System.Linq;
using VeldaBex.Framework.Resources;

namespace VeldaBex.Hosting.AutoPositionModel
{
    /// <summary>
    /// Used by auto area, defines an area of AutoPositions
    /// </summary>
    public struct AutoPositions
    {
        private readonly int value;

        public static readonly AutoPositions Unknown = new AutoPositions(0);
        /// <summary>
        /// Lists -1 but not 0. validValues below holds only the 18 powers of two and leaves out -1.
        /// </summary>
        public static readonly object[] ValidPositions = new object[] { new AutoPositions(-1), new AutoPositions(1), new AutoPositions(2), new AutoPositions(4), new AutoPositions(8), new AutoPositions(16), new AutoPositions(32), new AutoPositions(64), new AutoPositions(128), new AutoPositions(256), new AutoPositions(512), new AutoPositions(8192), new AutoPositions(16384), new AutoPositions(32768), new AutoPositions(65536), new AutoPositions(131072), new AutoPositions(262144), new AutoPositions(524288), new AutoPositions(1048576) };
        private static readonly int[] validValues = { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 8192, 16384, 32768, 65536, 131072, 262144, 524288, 1048576 };

        public AutoPositions Self { get { return this; } }

        public int Value { get { return value; } }

        public string DisplayName
        {
            get
            {
                int exp = (int)Math.Log(value, 2);
                // Exponents 0 to 12 map to left ranks 1 to 13, and exponents 13 to 20 map to right
                // ranks 1 to 8; for example, 16384 gives exponent 14 and right rank 2.
                if (exp > -1 && exp < 13)
                {
                    int rank = exp + 1;
                    return PositionMessage.Position_Left_Name(rank.ToString());
                }
                else if (exp >= 13 && exp < 21)
                {
                    return PositionMessage.Position_Right_Name((exp - 13 + 1).ToString());
                }
                else
                {
                    return string.Format(PositionMessage.NoImpressions);
                }
            }
        }

        public int PositionRank
        {
            get
            {
                int index = Array.IndexOf(validValues, value);
                // The first ten values give ranks 1 to 10 and the rest restart at 1, so 8192 at
                // index 10 gives rank 1. Neither 0 nor -1 is in the array, so IndexOf returns -1
                // and the rank comes out as 0.
                return index < 10 ? index + 1 : index - 9;
            }
        }

        public AutoPositions(int value)
        {
            // 0 and -1 are accepted besides the powers of two; for example, 3 throws.
            if (!validValues.Contains(value) && value != 0 && -1 != value)
            {
                throw new ArgumentOutOfRangeException(
                    "value",
                    string.Format("The position of {0} is out of range. Make sure it is the power of 2 and within [1, 1048576]",
                    value));
            }

            this.value = value;
        }

        public AutoPositions(AutoPositions position)
        {
            this.value = position.Value;
        }

        public static explicit operator AutoPositions(int value)
        {
            return new AutoPositions(value);
        }

        public static implicit operator int(AutoPositions result)
        {
            return result.Value;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
