/*
 * Looks up a registered extensible storage schema by its GUID.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class Galley
    {
        internal static Schema Invoke(Guid schemaGuid) => Schema.Lookup(schemaGuid);
    }
}
