/*
 * Casts an element to ViewFamilyType with as, giving null otherwise.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewFamilyTypeCaster
    {
        internal static ViewFamilyType Cast(Element element) => element as ViewFamilyType;
    }
}
