/*
 * Creates a new, empty dictionary that maps PartCutType values to strings.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class LumenSlot
    {
        /// <summary>
        /// Each call builds a separate dictionary, which the caller fills in.
        /// </summary>
        internal static Dictionary<Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType, string> Get() => new Dictionary<Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType, string>();
    }
}
