/*
 * Stores the given string in the static ApplicationBase.Value246795 property.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder059
    {
        internal static void Invoke(string value) => ApplicationBase.Value246795 = value;
    }
}
