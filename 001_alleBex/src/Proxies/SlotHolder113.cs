/*
 * Stores the given string in the static field ApplicationBase.Value248598.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SlotHolder113
    {
        internal static void Invoke(string value) => ApplicationBase.Value248598 = value;
    }
}
