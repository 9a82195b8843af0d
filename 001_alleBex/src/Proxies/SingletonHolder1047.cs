/*
 * Writes the given string into ApplicationBase.Value240192, replacing any earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder1047
    {
        internal static void Invoke(string value) => ApplicationBase.Value240192 = value;
    }
}
