using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdSetHolder
    {
        // Holds no set: a null id set stands for "no ids chosen".
        internal static readonly HashSet<ElementId> Instance;
    }
}
