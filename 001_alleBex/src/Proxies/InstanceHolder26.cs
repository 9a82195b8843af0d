/*
 * Creates an empty dictionary that maps raster quality types to strings.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder26
    {
        internal static Dictionary<RasterQualityType, string> Get() => new Dictionary<RasterQualityType, string>();
    }
}
