/*
 * Returns a family instance typed as Element, as a reference to the same object.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1293
    {
        internal static Element Invoke(FamilyInstance instance) => instance;
    }
}
