/*
 * Writes the given string into a static field on the application base class.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder12914
    {
        internal static void Invoke(string value) => ApplicationBase.Value241209 = value;
    }
}
