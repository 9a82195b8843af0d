using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder0275
    {
        /// <summary>
        /// Returns a new empty list each call; callers do not share it.
        /// </summary>
        internal static List<FabricationPart> Get() => new List<FabricationPart>();
    }
}
