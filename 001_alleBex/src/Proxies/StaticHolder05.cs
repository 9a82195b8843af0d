/*
 * Stores the given string in the static field ApplicationBase.Value247887.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class StaticHolder05
    {
        internal static void Invoke(string value) => ApplicationBase.Value247887 = value;
    }
}
