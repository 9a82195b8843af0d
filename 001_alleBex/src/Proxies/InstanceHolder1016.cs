/*
 * Assigns the given text to the static ApplicationBase.Value244503 member.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder1016
    {
        internal static void Invoke(string value) => ApplicationBase.Value244503 = value;
    }
}
