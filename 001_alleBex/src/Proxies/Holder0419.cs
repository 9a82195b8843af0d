/*
 * Returns the SpoolManagerDisplayName string from the project resources.
 */
namespace alleBex
{
    internal static class Holder0419
    {
        internal static string Invoke() => Properties.Resources.SpoolManagerDisplayName;
    }
}
