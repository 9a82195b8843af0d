/*
 * Writes the shared static ApplicationBase.Value243712; the last write is what every reader sees.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder585
    {
        internal static void Invoke(string value) => ApplicationBase.Value243712 = value;
    }
}
