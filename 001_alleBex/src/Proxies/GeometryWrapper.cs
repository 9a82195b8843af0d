/*
 * Returns the NoSpoolElementsMessage string from the project's resources.
 */
namespace alleBex
{
    internal static class GeometryWrapper
    {
        internal static string Invoke() => Properties.Resources.NoSpoolElementsMessage;
    }
}
