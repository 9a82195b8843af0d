/*
 * Returns the name of a reflected member.
 */
using System.Reflection;

namespace alleBex
{
    internal static class Slot107
    {
        internal static string Call(MemberInfo member) => member.Name;
    }
}
