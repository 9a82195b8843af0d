namespace alleBex
{
    // The members of StorageHelpers that its first-commit code uses but does not define.
    internal static partial class StorageHelpers
    {
        /// <summary>
        /// Adds the fields of a schema to its builder before the schema is finished.
        /// </summary>
        public delegate void SchemaBuilderAction(Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder schemaBuilder);
    }
}
