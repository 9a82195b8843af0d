using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class InstanceHolder0424
    {
        /// <summary>
        /// Returns the entry's data type as is, with no conversion or check.
        /// </summary>
        internal static FabricationCustomDataType Invoke(CustomDataEntry entry) => entry.Type;
    }
}
