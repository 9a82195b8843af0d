/*
 * Returns which kind of geometry a Revit Reference points to, from ElementReferenceType.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Ridge2
    {
        internal static ElementReferenceType Invoke(Reference reference) => reference.ElementReferenceType;
    }
}
