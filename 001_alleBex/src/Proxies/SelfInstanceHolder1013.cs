/*
 * Stores the given string in the static ApplicationBase.Value238376 member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder1013
    {
        internal static void Invoke(string value) => ApplicationBase.Value238376 = value;
    }
}
