/*
 * Stores a string in ApplicationBase.Value247074, replacing its earlier value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Dock
    {
        internal static void Invoke(string value) => ApplicationBase.Value247074 = value;
    }
}
