/*
 * Writes the shared static ApplicationBase.Value248711; the last write is what every reader sees.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder674
    {
        internal static void Invoke(string value) => ApplicationBase.Value248711 = value;
    }
}
