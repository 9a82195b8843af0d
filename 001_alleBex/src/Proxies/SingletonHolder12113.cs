/*
 * Writes the given string into ApplicationBase.Value244277, replacing any earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder12113
    {
        internal static void Invoke(string value) => ApplicationBase.Value244277 = value;
    }
}
