/*
 * Adds the part list of a spool under the spool's id. Dictionary.Add throws if that spool id is
 * already present.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder246
    {
        internal static void Invoke(Dictionary<ElementId, List<FabricationPart>> partsBySpool, ElementId spoolId, List<FabricationPart> parts) => partsBySpool.Add(spoolId, parts);
    }
}
