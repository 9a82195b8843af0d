/*
 * Writes the given string into ApplicationBase.Value248259, replacing any earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder10913
    {
        internal static void Invoke(string value) => ApplicationBase.Value248259 = value;
    }
}
