/*
 * Reads an opaque collection's insulation width under two names.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DualHolder16
    {
        /// <summary>
        /// Get and Invoke return the same property.
        /// </summary>
        internal static double Get(OpaqueCollection collection) => collection.InsulationWidth;

        internal static double Invoke(OpaqueCollection collection) => collection.InsulationWidth;
    }
}
