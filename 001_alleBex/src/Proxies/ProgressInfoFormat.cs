/*
 * Returns the resource text GenerateSpoolViewsInfoFormat on each call.
 */
namespace alleBex
{
    internal static class ProgressInfoFormat
    {
        internal static string Invoke() => Properties.Resources.GenerateSpoolViewsInfoFormat;
    }
}
