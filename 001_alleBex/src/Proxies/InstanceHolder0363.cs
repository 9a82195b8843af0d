using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class InstanceHolder0363
    {
        /// <summary>
        /// The same GUID is needed across sessions to read stored data again.
        /// </summary>
        internal static SchemaBuilder Invoke(Guid schemaGuid) => new SchemaBuilder(schemaGuid);
    }
}
