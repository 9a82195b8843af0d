/*
 * Gives the invariant culture, so formatting and parsing do not depend on the user's regional
 * settings; both methods return it.
 */
using System.Globalization;

namespace alleBex
{
    internal static class CultureProvider
    {
        internal static CultureInfo Invoke() => CultureInfo.InvariantCulture;

        internal static CultureInfo Call() => CultureInfo.InvariantCulture;
    }
}
