/*
 * Returns the managed parameter info's Enabled flag.
 */
using alleBex.Mechanical.Revit.PropertiesPanel;

namespace alleBex
{
    internal static class Holder922
    {
        internal static bool Invoke(ManagedParameterInfo info) => info.Enabled;
    }
}
