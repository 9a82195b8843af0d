/*
 * Returns the PointManagerButtonText resource string from Properties.Resources.
 */
namespace alleBex
{
    internal static class Holder1273
    {
        internal static string Invoke() => Properties.Resources.PointManagerButtonText;
    }
}
