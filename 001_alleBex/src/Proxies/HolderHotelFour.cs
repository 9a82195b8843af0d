/*
 * Stores the given string in the static ApplicationBase.Value243260, visible to every reader of
 * that member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class HolderHotelFour
    {
        internal static void Invoke(string value) => ApplicationBase.Value243260 = value;
    }
}
