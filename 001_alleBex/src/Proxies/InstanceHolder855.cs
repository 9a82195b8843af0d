/*
 * Writes the shared static ApplicationBase.Value247526; the last write is what every reader sees.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder855
    {
        internal static void Invoke(string value) => ApplicationBase.Value247526 = value;
    }
}
