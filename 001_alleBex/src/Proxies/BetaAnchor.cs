/*
 * Returns the RotateNoCenterPointFormat text from the add-in's resources.
 */
namespace alleBex
{
    internal static class BetaAnchor
    {
        internal static string Call() => Properties.Resources.RotateNoCenterPointFormat;
    }
}
