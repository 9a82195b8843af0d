using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class InstanceHolder0398
    {
        /// <summary>
        /// Enumerable.Contains compares with the default string comparer, so matching is
        /// case-sensitive.
        /// </summary>
        internal static bool Invoke(IEnumerable<string> names, string name) => names.Contains(name);

        /// <summary>
        /// This does the same as Invoke. A null sequence throws ArgumentNullException.
        /// </summary>
        internal static bool Call(IEnumerable<string> names, string name) => names.Contains(name);
    }
}
