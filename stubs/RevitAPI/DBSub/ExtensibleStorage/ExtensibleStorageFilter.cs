// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>Passes the elements that hold an entity of the schema.</summary>
    public class ExtensibleStorageFilter : ElementQuickFilter
    {
        private readonly Guid schemaGuid;

        public ExtensibleStorageFilter(Guid schemaGuid)
        {
            this.schemaGuid = schemaGuid;
        }

        protected override bool Passes(Element element) => EntityStore.SchemaGuids(element).Contains(schemaGuid);
    }
}
