/*
 * Stores the given string in the static member ApplicationBase.Value245460.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder1139
    {
        internal static void Invoke(string value) => ApplicationBase.Value245460 = value;
    }
}
