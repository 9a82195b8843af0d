/*
 * Stores the given string in the static field ApplicationBase.Value240418.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Spruce
    {
        internal static void Invoke(string value) => ApplicationBase.Value240418 = value;
    }
}
