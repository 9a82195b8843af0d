/*
 * Returns the service name from the data of a hanger specification.
 */
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class InstanceHolder1338
    {
        internal static string Invoke(HangerSpecificationData specification) => specification.ServiceName;
    }
}
