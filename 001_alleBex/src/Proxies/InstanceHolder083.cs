/*
 * Stores the given string in the static ApplicationBase.Value244729 property.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder083
    {
        internal static void Invoke(string value) => ApplicationBase.Value244729 = value;
    }
}
