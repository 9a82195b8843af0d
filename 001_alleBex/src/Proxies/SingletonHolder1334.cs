/*
 * Stores the given element id as the seismic hanger command's PreviousFamilyId, replacing the
 * value it held before.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1334
    {
        internal static void Invoke(SeismicHangerPlacementCommand command, ElementId sourceId) => command.PreviousFamilyId = sourceId;
    }
}
