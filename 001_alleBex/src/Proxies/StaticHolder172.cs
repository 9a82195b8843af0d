/*
 * Writes the given string into the static ApplicationBase.Value244616, replacing its previous
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder172
    {
        internal static void Invoke(string value) => ApplicationBase.Value244616 = value;
    }
}
