/*
 * Stores the given string in the static ApplicationBase.Value245234 member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfHolder0112
    {
        internal static void Invoke(string value) => ApplicationBase.Value245234 = value;
    }
}
