/*
 * Casts a definition to InternalDefinition, giving null for any other kind.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InternalDefinitionCaster2
    {
        internal static InternalDefinition TryCast(Definition definition) => definition as InternalDefinition;
    }
}
