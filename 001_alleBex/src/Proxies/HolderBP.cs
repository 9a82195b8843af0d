/*
 * Stores the given string in the static ApplicationBase.Value240870, visible to every reader of
 * that member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class HolderBP
    {
        internal static void Invoke(string value) => ApplicationBase.Value240870 = value;
    }
}
