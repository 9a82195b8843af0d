/*
 * Returns the BrimetoFormat string resource unchanged, without formatting it.
 */
namespace alleBex
{
    internal static class SingletonHolder00410
    {
        internal static string Invoke() => Talnelia.Points.Properties.Resources.BrimetoFormat;
    }
}
