/*
 * Stores the given string in the static ApplicationBase.Value248824 property.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0582
    {
        internal static void Invoke(string value) => ApplicationBase.Value248824 = value;
    }
}
