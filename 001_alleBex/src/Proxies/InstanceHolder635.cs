/*
 * Writes the shared static ApplicationBase.Value242695Second; the last write is what every reader
 * sees.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder635
    {
        internal static void Invoke(string value) => ApplicationBase.Value242695Second = value;
    }
}
