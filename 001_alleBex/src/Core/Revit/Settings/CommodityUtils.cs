using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// The categories of the mechanical commodities (the runs of pipe, duct, conduit and cable tray
    /// with their fittings and accessories) whose elements the tools edit.
    /// </summary>
    internal static class CommodityUtils
    {
        private static readonly BuiltInCategory[] StandardCommodityCategories =
        {
            BuiltInCategory.OST_PipeCurves,
            BuiltInCategory.OST_PipeFitting,
            BuiltInCategory.OST_PipeAccessory,
            BuiltInCategory.OST_FlexPipeCurves,
            BuiltInCategory.OST_DuctCurves,
            BuiltInCategory.OST_DuctFitting,
            BuiltInCategory.OST_DuctAccessory,
            BuiltInCategory.OST_FlexDuctCurves,
            BuiltInCategory.OST_Conduit,
            BuiltInCategory.OST_ConduitFitting,
            BuiltInCategory.OST_CableTray,
            BuiltInCategory.OST_CableTrayFitting,
        };

        private static readonly BuiltInCategory[] FabricationCommodityCategories =
        {
            BuiltInCategory.OST_FabricationPipework,
            BuiltInCategory.OST_FabricationDuctwork,
            BuiltInCategory.OST_FabricationContainment,
        };

        /// <summary>
        /// The commodity categories open to editing: Revit's standard MEP categories when standard
        /// editing is allowed, the fabrication part categories (whose items come from the user's
        /// fabrication schedules) when that editing is allowed.
        /// </summary>
        public static IEnumerable<BuiltInCategory> GetEditableCommodityCategories(bool isStandardEditingAllowed, bool isUserScheduleEditingAllowed)
        {
            List<BuiltInCategory> categories = new List<BuiltInCategory>();
            if (isStandardEditingAllowed)
            {
                categories.AddRange(StandardCommodityCategories);
            }
            if (isUserScheduleEditingAllowed)
            {
                categories.AddRange(FabricationCommodityCategories);
            }
            return categories;
        }
    }
}
