/*
 * Returns the ElementSelectionButtonText string resource unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder0495
    {
        internal static string Get() => Properties.Resources.ElementSelectionButtonText;
    }
}
