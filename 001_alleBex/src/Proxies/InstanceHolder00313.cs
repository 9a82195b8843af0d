/*
 * Returns the current thread's culture, as CultureInfo.CurrentCulture reports it.
 */
using System.Globalization;

namespace alleBex
{
    internal static class InstanceHolder00313
    {
        internal static CultureInfo Invoke() => CultureInfo.CurrentCulture;
    }
}
