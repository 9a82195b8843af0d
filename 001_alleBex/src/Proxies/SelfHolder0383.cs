/*
 * Returns the static ConnectorTypesWithoutOrigin set of ConnectorType values from
 * RevitExtensions2.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0383
    {
        internal static HashSet<ConnectorType> Get() => RevitExtensions2.ConnectorTypesWithoutOrigin;
    }
}
