/*
 * Activates a family symbol so that instances of it can be placed.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Gulch
    {
        internal static void Invoke(FamilySymbol symbol) => symbol.Activate();
    }
}
