using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilyInstanceArrayHolder
    {
        // Passed where no location families are given; it is never assigned.
        internal static readonly FamilyInstance[] Instances;
    }
}
