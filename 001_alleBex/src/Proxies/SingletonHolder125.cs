/*
 * Reads the GUID that identifies an extensible storage schema.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class SingletonHolder125
    {
        internal static Guid Call(Schema schema) => schema.GUID;
    }
}
