/*
 * Creates a new, empty map from page orientation types to text on each call.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder1094
    {
        internal static Dictionary<PageOrientationType, string> Get() => new Dictionary<PageOrientationType, string>();
    }
}
