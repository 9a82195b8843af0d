/*
 * Stores a string in the static ApplicationBase.Value241613 field.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class MarkerSeven
    {
        internal static void Invoke(string value) => ApplicationBase.Value241613 = value;
    }
}
