/*
 * Stores the given string in the static ApplicationBase.Value245686 member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SelfHolder852
    {
        internal static void Invoke(string value) => ApplicationBase.Value245686 = value;
    }
}
