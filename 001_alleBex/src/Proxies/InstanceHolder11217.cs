/*
 * False once the Revit connector object is no longer valid; Get and Invoke give the same result.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder11217
    {
        internal static bool Get(Connector connector) => connector.IsValidObject;

        internal static bool Invoke(Connector connector) => connector.IsValidObject;
    }
}
