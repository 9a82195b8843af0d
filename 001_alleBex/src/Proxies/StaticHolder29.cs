/*
 * Returns the NoConnectedElementsCaption string from the project's resources, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder29
    {
        internal static string Get() => Properties.Resources.NoConnectedElementsCaption;
    }
}
