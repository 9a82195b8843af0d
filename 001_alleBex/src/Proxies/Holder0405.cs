/*
 * Returns the domain, such as piping or HVAC, that a Revit connector belongs to.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0405
    {
        internal static Domain Invoke(Connector connector) => connector.Domain;
    }
}
