/*
 * Reports whether a Revit connector set holds no connectors.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0916
    {
        internal static bool Invoke(ConnectorSet connectors) => connectors.IsEmpty;
    }
}
