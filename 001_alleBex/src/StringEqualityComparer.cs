/*
 * Supplies one shared string comparer that matches strings by exact ordinal character comparison
 * and takes hash codes from helper calls.
 */
using System.Collections.Generic;
namespace alleBex
{
    internal sealed class StringEqualityComparer : IEqualityComparer<string>
    {
        /// <summary>
        /// The private constructor keeps Instance as the only object of this type.
        /// </summary>
        private StringEqualityComparer() { }
        private static readonly StringEqualityComparer instance = new StringEqualityComparer();
        public static StringEqualityComparer Instance => instance;
        public bool Equals(string x, string y)
        {
            return string.Equals(x, y, System.StringComparison.Ordinal);
        }
        public int GetHashCode(string obj)
        {
            return SelfHolder1094.Get(Holder742.Get(obj));
        }
    }
}
