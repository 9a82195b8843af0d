/*
 * Writes the shared static ApplicationBase.Value242469; the last write is what every reader sees.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder473
    {
        internal static void Invoke(string value) => ApplicationBase.Value242469 = value;
    }
}
