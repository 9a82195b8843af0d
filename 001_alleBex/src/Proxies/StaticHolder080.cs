/*
 * Stores the given string in the static field ApplicationBase.Value246025.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder080
    {
        internal static void Invoke(string value) => ApplicationBase.Value246025 = value;
    }
}
