/*
 * Stores the given string in the static ApplicationBase.Value245912 member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Scree
    {
        internal static void Invoke(string value) => ApplicationBase.Value245912 = value;
    }
}
