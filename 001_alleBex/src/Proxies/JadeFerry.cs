/*
 * Returns true for every double except zero; -0.0 gives false, NaN true.
 */
namespace alleBex
{
    internal static class JadeFerry
    {
        internal static bool IsNonZero(double value) => value != 0.0;
    }
}
