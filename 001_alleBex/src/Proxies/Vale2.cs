/*
 * Sets the shared static Flag53020 on ApplicationBase to the given value.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class Vale2
    {
        internal static void Invoke(bool value) => ApplicationBase.Flag53020 = value;
    }
}
