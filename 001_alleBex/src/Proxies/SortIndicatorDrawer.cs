/*
 * Stores the given string in the static field ApplicationBase.Value243938.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SortIndicatorDrawer
    {
        internal static void Invoke(string value) => ApplicationBase.Value243938 = value;
    }
}
