/*
 * Returns the ManagedParameters array of the given data itself, so changes through it reach the
 * data.
 */
using alleBex.Mechanical.Revit.PropertiesPanel;

namespace alleBex
{
    internal static class UpsilonAnchor
    {
        internal static ManagedParameterInfo[] Invoke(ManageProjectParameterData data) => data.ManagedParameters;
    }
}
