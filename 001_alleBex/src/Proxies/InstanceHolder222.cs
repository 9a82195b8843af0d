/*
 * Returns the localized format string for the rotate button text.
 */
namespace alleBex
{
    internal static class InstanceHolder222
    {
        internal static string Call() => Properties.Resources.RotateButtonTextFormat;
    }
}
