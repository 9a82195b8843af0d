/*
 * Returns the parts list stored for a spool id. An id that is not in the dictionary throws
 * KeyNotFoundException.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolder02810
    {
        internal static List<FabricationPart> Invoke(Dictionary<ElementId, List<FabricationPart>> partsBySpool, ElementId spoolId) => partsBySpool[spoolId];
    }
}
