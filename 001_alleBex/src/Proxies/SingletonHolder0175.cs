/*
 * Places a face-based family instance on the referenced face at the given location. The instance
 * is oriented by the reference direction, using Revit's creation document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0175
    {
        internal static FamilyInstance Invoke(Autodesk.Revit.Creation.Document creation, Reference reference, XYZ location, XYZ referenceDirection, FamilySymbol symbol) => creation.NewFamilyInstance(reference, location, referenceDirection, symbol);
    }
}
