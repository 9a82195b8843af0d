/*
 * Returns the current FabricationPart of an enumerator, which is valid only after MoveNext has
 * returned true.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1255
    {
        internal static FabricationPart Invoke(IEnumerator<FabricationPart> parts) => parts.Current;
    }
}
