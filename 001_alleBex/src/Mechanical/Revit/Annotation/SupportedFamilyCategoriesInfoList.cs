/*
 * Maps each supported family category to the Revit built-in category of the elements it tags. The
 * map is one fixed dictionary, built once when the class is first used.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex.Mechanical.Revit.Annotation
{
    /// <summary>
    /// The Revit category of the elements each supported family category tags.
    /// </summary>
    internal static class SupportedFamilyCategoriesInfoList
    {
        /// <summary>
        /// Holds ten entries. Reading a category that is not listed through the indexer throws
        /// KeyNotFoundException, so TryGetValue suits values that may be missing.
        /// </summary>
        internal static Dictionary<SupportedFamilyCategories, BuiltInCategory> Categories { get; } = new Dictionary<SupportedFamilyCategories, BuiltInCategory>
        {
            { SupportedFamilyCategories.DuctAccessories, BuiltInCategory.OST_DuctAccessory },
            { SupportedFamilyCategories.PipeAccessories, BuiltInCategory.OST_PipeAccessory },
            { SupportedFamilyCategories.MEPFabricationDuctwork, BuiltInCategory.OST_FabricationDuctwork },
            { SupportedFamilyCategories.MEPFabricationPipework, BuiltInCategory.OST_FabricationPipework },
            { SupportedFamilyCategories.MEPFabricationHangers, BuiltInCategory.OST_FabricationHangers },
            { SupportedFamilyCategories.Duct, BuiltInCategory.OST_DuctCurves },
            { SupportedFamilyCategories.PipeSegment, BuiltInCategory.OST_PipeCurves },
            { SupportedFamilyCategories.CableTray, BuiltInCategory.OST_CableTray },
            { SupportedFamilyCategories.Conduit, BuiltInCategory.OST_Conduit },
            { SupportedFamilyCategories.DuctInsulation, BuiltInCategory.OST_DuctInsulations }
        };
    }
}
