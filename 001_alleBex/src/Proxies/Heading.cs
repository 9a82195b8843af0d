/*
 * Stores the given string in ApplicationBase's static Value247001 member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Heading
    {
        internal static void Invoke(string value) => ApplicationBase.Value247001 = value;
    }
}
