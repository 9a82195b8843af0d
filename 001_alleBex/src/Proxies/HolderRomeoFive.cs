/*
 * Creates an extensible-storage Entity built on the given Schema, with no field values set yet.
 */
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class HolderRomeoFive
    {
        internal static Entity Invoke(Schema schema) => new Entity(schema);
    }
}
