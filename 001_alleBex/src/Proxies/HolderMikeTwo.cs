/*
 * Looks up a named string in a ResourceManager for the given culture, falling back through parent
 * cultures and returning null when no resource matches.
 */
using System.Globalization;
using System.Resources;

namespace alleBex
{
    internal static class HolderMikeTwo
    {
        internal static string Call(ResourceManager resourceManager, string name, CultureInfo culture) => resourceManager.GetString(name, culture);
    }
}
