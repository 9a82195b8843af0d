using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    // The members of EnumerableExtensions that the hanger placement uses but no other piece
    // defines.
    internal static partial class EnumerableExtensions
    {
        /// <summary>
        /// The texts that hold something other than white space.
        /// </summary>
        public static IEnumerable<string> RemoveNullOrWhiteSpaceEntries(this IEnumerable<string> values) =>
            values.Where(value => !string.IsNullOrWhiteSpace(value));

        /// <summary>
        /// The two items of a pair as a sequence, first then second.
        /// </summary>
        public static IEnumerable<T> AsEnumerable<T>((T, T) pair)
        {
            yield return pair.Item1;
            yield return pair.Item2;
        }
    }
}
