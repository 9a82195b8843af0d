using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdLookupSlot
    {
        /// <summary>The value a name lookup is reset to, so that it is built again on its next use.</summary>
        internal static Dictionary<string, ElementId> ElementIdLookup => null;
    }
}
