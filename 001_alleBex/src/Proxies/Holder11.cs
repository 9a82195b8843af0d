/*
 * Builds a Revit filter that matches elements holding extensible storage of that schema.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class Holder11
    {
        internal static ExtensibleStorageFilter Invoke(Guid schemaGuid) => new ExtensibleStorageFilter(schemaGuid);
    }
}
