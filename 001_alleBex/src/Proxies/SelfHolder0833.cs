/*
 * Stores the given string in the static Value245799 member of ApplicationBase.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfHolder0833
    {
        internal static void Invoke(string value) => ApplicationBase.Value245799 = value;
    }
}
