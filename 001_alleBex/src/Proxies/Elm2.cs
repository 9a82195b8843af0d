/*
 * Writes a string into a static ApplicationBase value, so every later reader sees it.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Elm2
    {
        internal static void Invoke(string value) => ApplicationBase.Value243034 = value;
    }
}
