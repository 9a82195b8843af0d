/*
 * Writes the given string into the static ApplicationBase.Value246682, replacing its previous
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder892
    {
        internal static void Invoke(string value) => ApplicationBase.Value246682 = value;
    }
}
