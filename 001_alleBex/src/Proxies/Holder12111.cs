/*
 * Stores the given string in the static member ApplicationBase.Value239780.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Holder12111
    {
        internal static void Invoke(string value) => ApplicationBase.Value239780 = value;
    }
}
