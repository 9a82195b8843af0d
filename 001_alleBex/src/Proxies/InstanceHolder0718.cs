/*
 * Returns the TitleBlockFamilyNotFoundFormat string from Properties.Resources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0718
    {
        internal static string Invoke() => Properties.Resources.TitleBlockFamilyNotFoundFormat;
    }
}
