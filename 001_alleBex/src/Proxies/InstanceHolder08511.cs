/*
 * Stores the given string in the static ApplicationBase.Value244915 property.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder08511
    {
        internal static void Invoke(string value) => ApplicationBase.Value244915 = value;
    }
}
