/*
 * Stores the given string in the static ApplicationBase.Value241096, visible to every reader of
 * that member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class HolderBergamot
    {
        internal static void Invoke(string value) => ApplicationBase.Value241096 = value;
    }
}
