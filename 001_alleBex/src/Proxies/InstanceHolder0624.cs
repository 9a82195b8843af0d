/*
 * Stores the given string in the static ApplicationBase.Value239368 property.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0624
    {
        internal static void Invoke(string value) => ApplicationBase.Value239368 = value;
    }
}
