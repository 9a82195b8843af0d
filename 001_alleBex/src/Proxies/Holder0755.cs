/*
 * Stores the given string in the static member ApplicationBase.Value243373.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder0755
    {
        internal static void Invoke(string value) => ApplicationBase.Value243373 = value;
    }
}
