/*
 * Places a family instance through Revit's creation document from a point, family type, host
 * element, level and structural type, and returns the new instance. Get and Invoke are identical.
 * Revit permits this only inside an open transaction, as it does for any model change.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace alleBex
{
    internal static class SingletonHolder10310
    {
        internal static FamilyInstance Get(Autodesk.Revit.Creation.Document creation, XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType) => creation.NewFamilyInstance(location, symbol, host, level, structuralType);

        internal static FamilyInstance Invoke(Autodesk.Revit.Creation.Document creation, XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType) => creation.NewFamilyInstance(location, symbol, host, level, structuralType);
    }
}
