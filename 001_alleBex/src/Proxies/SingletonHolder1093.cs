/*
 * Writes the given string into ApplicationBase.Value248000, replacing any earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder1093
    {
        internal static void Invoke(string value) => ApplicationBase.Value248000 = value;
    }
}
