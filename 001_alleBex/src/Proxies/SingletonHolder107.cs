/*
 * Writes the given string into ApplicationBase.Value242142, replacing any earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder107
    {
        internal static void Invoke(string value) => ApplicationBase.Value242142 = value;
    }
}
