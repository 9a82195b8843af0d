/*
 * Creates a new, empty dictionary mapping fabrication color depth types to strings.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder843
    {
        internal static Dictionary<ColorDepthType, string> Get() => new Dictionary<ColorDepthType, string>();
    }
}
