/*
 * Stores the given string in the static ApplicationBase.Value238803 member, replacing any earlier
 * value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfHolder31
    {
        internal static void Invoke(string value) => ApplicationBase.Value238803 = value;
    }
}
