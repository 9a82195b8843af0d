/*
 * Fetches the MEP connector info of a Revit connector. Invoke, Call and GetInfo make the identical
 * call and can replace one another.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0562
    {
        internal static MEPConnectorInfo Invoke(Connector connector) => connector.GetMEPConnectorInfo();

        internal static MEPConnectorInfo Call(Connector connector) => connector.GetMEPConnectorInfo();

        internal static MEPConnectorInfo GetInfo(Connector connector) => connector.GetMEPConnectorInfo();
    }
}
