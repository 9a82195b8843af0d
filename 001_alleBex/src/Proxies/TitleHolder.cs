/*
 * Returns the resource string Properties.Resources.FamilyLoadTitle, read again on each call.
 */
namespace alleBex
{
    internal static class TitleHolder
    {
        internal static string Get() => Properties.Resources.FamilyLoadTitle;
    }
}
