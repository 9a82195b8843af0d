using System;

namespace alleBex
{
    internal static class InstanceHolder0511
    {
        /// <summary>
        /// Formats with the current culture. An invalid format string throws FormatException.
        /// </summary>
        internal static string Invoke(ref DateTime value, string format) => value.ToString(format);
    }
}
