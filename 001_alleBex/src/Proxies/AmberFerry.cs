/*
 * Returns the no-title-block tag text from the add-in's resources.
 */
namespace alleBex
{
    internal static class AmberFerry
    {
        internal static string GetNoTitleBlockTag() => Properties.Resources.NoTitleBlockTag;
    }
}
