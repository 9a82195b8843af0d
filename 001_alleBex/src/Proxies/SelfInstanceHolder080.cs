/*
 * Stores the given string in the static ApplicationBase.Value239142 member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfInstanceHolder080
    {
        internal static void Invoke(string value) => ApplicationBase.Value239142 = value;
    }
}
