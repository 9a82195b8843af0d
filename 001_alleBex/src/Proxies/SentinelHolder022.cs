/*
 * Writes an extensible-storage entity onto an element with SetEntity, which Revit allows only
 * inside an open transaction.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class SentinelHolder022
    {
        internal static void Call(Element element, Entity entity) => element.SetEntity(entity);
    }
}
