/*
 * Stores the given string into ApplicationBase's static Value238916.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder01111
    {
        internal static void Invoke(string value) => ApplicationBase.Value238916 = value;
    }
}
