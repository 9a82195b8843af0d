/*
 * Returns the LocationBreakdownButtonText string from the project resources.
 */
namespace alleBex
{
    internal static class SingletonHolder94
    {
        internal static string Get() => Properties.Resources.LocationBreakdownButtonText;
    }
}
