/*
 * Stores the given string in the static member ApplicationBase.Value243147.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder0934
    {
        internal static void Invoke(string value) => ApplicationBase.Value243147 = value;
    }
}
