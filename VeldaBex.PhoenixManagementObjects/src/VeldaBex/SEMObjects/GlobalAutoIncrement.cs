using System.Threading;

namespace VeldaBex.SEMObjects
{
    /// <summary>
    /// A process-wide counter; each read gives the next number, so objects can take a value no
    /// other object has (PhoenixUser uses it as its hash code).
    /// </summary>
    public static class GlobalAutoIncrement
    {
        private static int current;

        public static int AutoIncrementInt
        {
            get { return Interlocked.Increment(ref current); }
        }
    }
}
