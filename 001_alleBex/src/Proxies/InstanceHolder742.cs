/*
 * Writes the shared static ApplicationBase.Value247774; the last write is what every reader sees.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder742
    {
        internal static void Invoke(string value) => ApplicationBase.Value247774 = value;
    }
}
