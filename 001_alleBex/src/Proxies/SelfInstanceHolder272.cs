/*
 * Creates a new, empty dictionary mapping Revit NavisworksCoordinates values to strings. Each call
 * gives a separate instance.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class SelfInstanceHolder272
    {
        internal static Dictionary<NavisworksCoordinates, string> Get() => new Dictionary<NavisworksCoordinates, string>();
    }
}
