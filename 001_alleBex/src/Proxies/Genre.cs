/*
 * Stores the given string in ApplicationBase's static Value241322 member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Genre
    {
        internal static void Invoke(string value) => ApplicationBase.Value241322 = value;
    }
}
