/*
 * Stores the given string in the static member ApplicationBase.Value240644.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder1245
    {
        internal static void Invoke(string value) => ApplicationBase.Value240644 = value;
    }
}
