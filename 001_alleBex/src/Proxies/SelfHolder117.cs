/*
 * Returns the part status ids that GetAllPartStatuses reports for a Revit
 * FabricationConfiguration, as a list of integers.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder117
    {
        internal static IList<int> Invoke(FabricationConfiguration configuration) => configuration.GetAllPartStatuses();
    }
}
