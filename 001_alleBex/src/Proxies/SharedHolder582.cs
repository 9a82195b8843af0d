/*
 * Stores value in the static ApplicationBase.Value245347, replacing any previous value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SharedHolder582
    {
        internal static void Invoke(string value) => ApplicationBase.Value245347 = value;
    }
}
