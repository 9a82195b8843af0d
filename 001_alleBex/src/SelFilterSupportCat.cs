using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The categories the selection tools work on: the MEP runs, their fittings, accessories,
    /// terminals and equipment, and the fabrication parts.
    /// </summary>
    internal static class SelFilterSupportCat
    {
        /// <summary>
        /// A new set each time, so a caller can add its own categories to it.
        /// </summary>
        internal static HashSet<BuiltInCategory> SetSupportedCategories() => new HashSet<BuiltInCategory>
        {
            BuiltInCategory.OST_DuctCurves,
            BuiltInCategory.OST_DuctFitting,
            BuiltInCategory.OST_DuctAccessory,
            BuiltInCategory.OST_DuctTerminal,
            BuiltInCategory.OST_FlexDuctCurves,
            BuiltInCategory.OST_PipeCurves,
            BuiltInCategory.OST_PipeFitting,
            BuiltInCategory.OST_PipeAccessory,
            BuiltInCategory.OST_FlexPipeCurves,
            BuiltInCategory.OST_PlumbingFixtures,
            BuiltInCategory.OST_MechanicalEquipment,
            BuiltInCategory.OST_Sprinklers,
            BuiltInCategory.OST_CableTray,
            BuiltInCategory.OST_CableTrayFitting,
            BuiltInCategory.OST_Conduit,
            BuiltInCategory.OST_ConduitFitting,
            BuiltInCategory.OST_FabricationDuctwork,
            BuiltInCategory.OST_FabricationPipework,
            BuiltInCategory.OST_FabricationContainment,
            BuiltInCategory.OST_FabricationHangers
        };
    }
}
