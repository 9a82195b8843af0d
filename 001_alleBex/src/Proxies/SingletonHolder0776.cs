/*
 * Stores the given string in SystemFamilyPlacement.HelpLinkUrl, overwriting its earlier value.
 */
namespace alleBex
{
    internal static class SingletonHolder0776
    {
        internal static void Invoke(string value) => SystemFamilyPlacement.HelpLinkUrl = value;
    }
}
